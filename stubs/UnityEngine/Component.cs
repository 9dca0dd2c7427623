// Stand-in for part of the Unity engine, written for this project: UnityEngine.Component and Behaviour.
namespace UnityEngine
{
    public class Component : Object
    {
        internal bool awoken, started, on;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject?.transform;

        /// <summary>The GameObject's name; a component made with new and no GameObject keeps its own.</summary>
        public override string name
        {
            get => gameObject is null ? base.name : gameObject.name;
            set
            {
                if (gameObject is null)
                {
                    base.name = value;
                }
                else
                {
                    gameObject.name = value;
                }
            }
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        /// <summary>Set true on an active object: OnEnable runs.</summary>
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (!value)
                {
                    on = false;
                }
                else if (!Engine.building && gameObject is not null && gameObject.activeInHierarchy)
                {
                    Engine.WakeComponent(this);
                }
            }
        }
    }
}
