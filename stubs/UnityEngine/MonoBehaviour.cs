// Stand-in for part of the Unity engine, written for this project: MonoBehaviour with coroutines and
// Invoke on game time, Coroutine and WaitForSeconds.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        /// <summary>Runs to the first yield at once; stops when the GameObject is deactivated or destroyed.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine, null);

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Engine.Method(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Engine.StartRoutine(this, (IEnumerator)m.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine r in Engine.routines)
            {
                if (ReferenceEquals(r.owner, this) && r.name == methodName)
                {
                    r.done = true;
                }
            }
        }

        /// <summary>Calls the method of that name (any visibility) after time seconds of game time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Coroutine { owner = this, name = methodName, frame = Engine.frame + 1, time = Engine.Time + time });
        }
    }

    /// <summary>A running coroutine (or a pending Invoke): due at frame and game time.</summary>
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal bool done;
        internal long frame;
        internal double time;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
