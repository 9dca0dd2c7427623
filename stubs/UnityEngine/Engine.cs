// Stand-in for part of the Unity engine, written for this project: the player loop that the Host
// drives (frames of game time, the scripts' lifecycle, scene loads, pointer input) and its API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> roots = new List<GameObject>(), assets = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>(), invokes = new List<Coroutine>();
        internal static readonly List<Object> doomed = new List<Object>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static string scene = "", nextScene;
        internal static bool building;
        internal static long frame;

        /// <summary>Game seconds since Reset.</summary>
        public static double Time { get; private set; }

        /// <summary>Where Debug.Log, print, LogError and caught script exceptions go.</summary>
        public static Action<string> Log = Console.WriteLine;

        /// <summary>Creates the objects of the named scene while it loads.</summary>
        public static Action<string> SceneBuilder;

        /// <summary>Live scene root objects in order (DontDestroyOnLoad ones too).</summary>
        public static IEnumerable<GameObject> Roots => roots.ToArray();

        /// <summary>A fresh process state, PlayerPrefs kept in prefsPath.</summary>
        public static void Reset(string prefsPath)
        {
            foreach (GameObject go in roots.Concat(assets).ToList())
            {
                Kill(go);
            }
            roots.Clear();
            assets.Clear();
            behaviours.Clear();
            routines.Clear();
            invokes.Clear();
            doomed.Clear();
            Resources.assets.Clear();
            DG.Tweening.DOTween.Clear();
            frame = 0;
            Time = 0;
            building = false;
            scene = "";
            nextScene = null;
            Input.Clear();
            Input.mousePosition = Vector3.zero;
            Random.Seed();
            PlayerPrefs.Load(prefsPath);
        }

        /// <summary>Runs the [RuntimeInitializeOnLoadMethod] methods of the assemblies, then one frame.</summary>
        public static void Boot(params Assembly[] assemblies)
        {
            foreach (Type type in assemblies.SelectMany(a => a.GetTypes()))
            {
                foreach (MethodInfo m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute)))
                    {
                        Safe(() => m.Invoke(null, null));
                    }
                }
            }
            Frame();
        }

        public static void Frame()
        {
            // Every frame here is exactly 0.02 s of game time, 50 per second, so after 50 frames
            // Time is 1.0. In Unity the frame time varies with the frame rate.
            Time = ++frame / 50.0;
            behaviours.RemoveAll(b => b.destroyed);
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.started && b.awoken && b.enabled && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            // Only Start and Update run each frame in this stub. Unity also calls FixedUpdate and
            // LateUpdate, and these are never called here.
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && b.enabled && b.gameObject.activeInHierarchy)
                {
                    Call(b, "Update");
                }
            }
            foreach (Coroutine r in routines.ToArray())
            {
                if (Due(r))
                {
                    Step(r);
                }
            }
            routines.RemoveAll(r => r.done);
            foreach (Coroutine i in invokes.Where(Due).OrderBy(i => i.time).ToList())
            {
                invokes.Remove(i);
                if (!i.owner.destroyed)
                {
                    MethodInfo m = Method(i.owner.GetType(), i.name);
                    if (m == null)
                    {
                        Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.name + " couldn't be called.");
                    }
                    else
                    {
                        Safe(() => m.Invoke(i.owner, null));
                    }
                }
            }
            DG.Tweening.DOTween.Step(FrameTime);
            foreach (Object o in doomed.ToArray())
            {
                DestroyNow(o);
            }
            doomed.Clear();
            if (nextScene != null)
            {
                string name = nextScene;
                nextScene = null;
                Load(name);
            }
            Input.Clear();
        }

        /// <summary>Frames until seconds of game time passed (rounded to frames).</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--)
            {
                Frame();
            }
        }

        /// <summary>The first object active in hierarchy named path, or the last of a path "A/B/C" of direct children.</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            foreach (GameObject root in roots.ToArray())
            {
                GameObject found = Find(root, parts);
                if (found is not null)
                {
                    return found;
                }
            }
            return null;
        }

        private static GameObject Find(GameObject go, string[] parts)
        {
            if (!go.activeInHierarchy)
            {
                return null;
            }
            Transform t = go.transform;
            for (int i = parts.Length - 1; t is not null && t.name == parts[i]; i--, t = t.parent)
            {
                if (i == 0)
                {
                    return go;
                }
            }
            foreach (Transform child in go.transform.children)
            {
                GameObject found = Find(child.gameObject, parts);
                if (found is not null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Makes a just-made root object a prefab: out of the scene, never woken or found.</summary>
        public static GameObject Asset(GameObject go)
        {
            roots.Remove(go);
            go.asset = true;
            assets.Add(go);
            return go;
        }

        public static bool Click(GameObject go)
        {
            if (!Target(go))
            {
                return false;
            }
            Input.mousePosition = go.transform.position;
            var e = new PointerEventData { pointerEnter = go };
            Send<IPointerDownHandler>(go, h => h.OnPointerDown(e));
            Send<IPointerUpHandler>(go, h => h.OnPointerUp(e));
            Send<IPointerClickHandler>(go, h => h.OnPointerClick(e));
            Input.mouseUp = true;
            return true;
        }

        public static bool Enter(GameObject go)
        {
            if (!Target(go))
            {
                return false;
            }
            Input.mousePosition = go.transform.position;
            var e = new PointerEventData { pointerEnter = go };
            Send<IPointerEnterHandler>(go, h => h.OnPointerEnter(e));
            return true;
        }

        public static bool Drag(GameObject from, GameObject to)
        {
            if (!Target(from))
            {
                return false;
            }
            Input.mousePosition = from.transform.position;
            var e = new PointerEventData { pointerEnter = from };
            // BeginDrag follows PointerDown at once. Unity's EventSystem starts a drag only after
            // the pointer has moved past its drag threshold.
            Send<IPointerDownHandler>(from, h => h.OnPointerDown(e));
            Send<IBeginDragHandler>(from, h => h.OnBeginDrag(e));
            Send<IDragHandler>(from, h => h.OnDrag(e));
            if (to)
            {
                Input.mousePosition = to.transform.position;
            }
            bool over = Target(to);
            e.pointerEnter = over ? to : null;
            if (over)
            {
                Send<IPointerEnterHandler>(to, h => h.OnPointerEnter(e));
            }
            Send<IDragHandler>(from, h => h.OnDrag(e));
            Send<IEndDragHandler>(from, h => h.OnEndDrag(e));
            Send<IPointerUpHandler>(from, h => h.OnPointerUp(e));
            Input.mouseUp = true;
            return true;
        }

        /// <summary>Input.GetKeyDown(key) is true during the next Frame().</summary>
        public static void KeyDown(KeyCode key) => Input.keys.Add(key);

        private static bool Target(GameObject go)
        {
            // The hit test only asks for an active object with an enabled Graphic whose
            // raycastTarget is set. Unlike Unity's GraphicRaycaster, it ignores the pointer
            // position, the object's rect and anything drawn in front of it.
            return go && go.activeInHierarchy && go.components.Exists(c => c is Graphic g && g.enabled && g.raycastTarget);
        }

        // To the enabled handlers on the object, or else on its first ancestor that has some.
        private static void Send<T>(GameObject go, Action<T> handle)
        {
            for (Transform t = go.transform; t is not null; t = t.parent)
            {
                List<T> handlers = t.gameObject.components.Where(c => c is T && (c is not Behaviour b || b.enabled)).Cast<T>().ToList();
                if (handlers.Count > 0)
                {
                    foreach (T h in handlers)
                    {
                        Safe(() => handle(h));
                    }
                    return;
                }
            }
        }

        internal static void Safe(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                LogException(e);
            }
        }

        private static void LogException(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            Log?.Invoke("Exception: " + e.GetType().Name + ": " + e.Message);
        }

        /// <summary>A parameterless instance method by name on the type or a base type, any visibility.</summary>
        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null; t = t.BaseType)
                {
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(type, name)] = m;
            }
            return m;
        }

        private static void Call(Component c, string name)
        {
            MethodInfo m = Method(c.GetType(), name);
            if (m != null)
            {
                Safe(() => m.Invoke(c, null));
            }
        }

        internal static void Changed(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (now && !was && !building)
            {
                Wake(go);
            }
            else if (was && !now)
            {
                Sleep(go);
            }
        }

        // Awake (once) then OnEnable on the components, depth-first.
        private static void Wake(GameObject go)
        {
            if (go.activeInHierarchy)
            {
                foreach (Component c in go.components.ToArray())
                {
                    WakeComponent(c);
                }
                foreach (Transform child in go.transform.children.ToArray())
                {
                    Wake(child.gameObject);
                }
            }
        }

        internal static void WakeComponent(Component c)
        {
            if (!c.gameObject.activeInHierarchy || c.destroyed)
            {
                return;
            }
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake");
            }
            if (c is Behaviour b && b.enabled && !b.on && !b.destroyed && b.gameObject.activeInHierarchy)
            {
                b.on = true;
                Call(b, "OnEnable");
            }
        }

        // The object left the active hierarchy: its coroutines and its active children's stop.
        private static void Sleep(GameObject go)
        {
            // Components are only marked off here and OnDisable is not called. Unity calls
            // OnDisable when an object leaves the active hierarchy.
            foreach (Component c in go.components)
            {
                c.on = false;
            }
            foreach (Coroutine r in routines)
            {
                if (ReferenceEquals(r.owner.gameObject, go))
                {
                    r.done = true;
                }
            }
            foreach (Transform child in go.transform.children)
            {
                if (child.gameObject.active)
                {
                    Sleep(child.gameObject);
                }
            }
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var r = new Coroutine { owner = owner, routine = routine, name = name };
            routines.Add(r);
            Step(r);
            return r;
        }

        private static bool Due(Coroutine r) => !r.done && frame >= r.frame && Time >= r.time - 1e-4;

        // One step: yield null (or any value) resumes next frame, WaitForSeconds after its game time.
        private static void Step(Coroutine r)
        {
            try
            {
                bool more = !r.owner.destroyed && r.routine.MoveNext();
                if (!more || r.done)
                {
                    r.done = true;
                    return;
                }
                r.frame = frame + 1;
                // Only WaitForSeconds delays a coroutine. Any other yielded value, including
                // another Coroutine or WaitForEndOfFrame, resumes it on the next frame, whereas
                // Unity waits for a yielded coroutine to finish.
                r.time = r.routine.Current is WaitForSeconds w ? Time + w.seconds : 0;
            }
            catch (Exception e)
            {
                r.done = true;
                LogException(e);
            }
        }

        private static void DestroyNow(Object o)
        {
            if (o.destroyed)
            {
                return;
            }
            if (o is GameObject go)
            {
                Transform parent = go.transform.parent;
                if (parent is null)
                {
                    roots.Remove(go);
                }
                else
                {
                    parent.children.Remove(go.transform);
                }
                Kill(go);
            }
            else if (o is Component c)
            {
                if (c is not Transform)
                {
                    c.destroyed = true;
                    c.gameObject?.components.Remove(c);
                }
            }
            else
            {
                o.destroyed = true;
            }
        }

        private static void Kill(GameObject go)
        {
            // Destroyed objects and their components are only flagged, and OnDisable and OnDestroy
            // are never called, unlike Unity, which calls both on active objects it destroys.
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children)
            {
                Kill(child.gameObject);
            }
        }

        private static void Load(string name)
        {
            foreach (GameObject root in roots.ToArray())
            {
                if (!root.keep)
                {
                    DestroyNow(root);
                }
            }
            scene = name;
            building = true;
            Safe(() => SceneBuilder?.Invoke(name));
            building = false;
            foreach (GameObject root in roots.ToArray())
            {
                Wake(root);
            }
        }

        // A copy of the object (or of a component's object) with its children and components; references
        // to objects inside the copied tree point at the copies.
        internal static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (!source)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var made = new List<Component>();
            bool wasBuilding = building;
            building = true;
            GameObject copy = Copy(source, map, made);
            copy.name = source.name + "(Clone)";
            foreach (Component c in made)
            {
                for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(c);
                        object mapped = Remap(value, map);
                        if (!ReferenceEquals(value, mapped))
                        {
                            f.SetValue(c, mapped);
                        }
                    }
                }
            }
            if (parent is null || worldPositionStays)
            {
                copy.transform.localPosition = source.transform.position;
            }
            if (parent is not null)
            {
                copy.transform.SetParent(parent, worldPositionStays);
            }
            building = wasBuilding;
            if (!building)
            {
                Wake(copy);
            }
            return (T)map[original];
        }

        private static GameObject Copy(GameObject source, Dictionary<object, object> map, List<Component> made)
        {
            var go = new GameObject(source.name) { active = source.active, tag = source.tag };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.rotation = source.transform.rotation;
            foreach (Component c in source.components)
            {
                if (c is not Transform)
                {
                    var k = (Component)c.Copy();
                    k.gameObject = go;
                    k.destroyed = k.awoken = k.started = k.on = false;
                    go.components.Add(k);
                    if (k is MonoBehaviour b)
                    {
                        behaviours.Add(b);
                    }
                    map[c] = k;
                    made.Add(k);
                }
            }
            foreach (Transform child in source.transform.children)
            {
                Copy(child.gameObject, map, made).transform.SetParent(go.transform, false);
            }
            return go;
        }

        // Objects inside the copy map to their copies; arrays and lists are copied with mapped elements.
        private static object Remap(object value, Dictionary<object, object> map)
        {
            if (value is Object)
            {
                return map.TryGetValue(value, out object copy) ? copy : value;
            }
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            // Any other value, such as an instance of a serializable class held in a field, stays
            // the same object that the original holds. Unity instead copies serialized nested
            // objects when it instantiates.
            return value;
        }
    }
}
