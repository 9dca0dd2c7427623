// Stand-in for part of the Unity engine, written for this project: UnityEngine.Object (a destroyed
// object equals null), Destroy, DontDestroyOnLoad and Instantiate.
namespace UnityEngine
{
    public class Object
    {
        private string ownName;
        internal bool destroyed;

        public virtual string name
        {
            get => ownName;
            set => ownName = value;
        }

        internal Object Copy() => (Object)MemberwiseClone();

        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public override bool Equals(object other) => other is Object o && this == o;

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj)
            {
                Engine.doomed.Add(obj);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go)
            {
                // This sets keep on any object, root or child, unlike Unity, which applies
                // DontDestroyOnLoad only to root GameObjects and warns otherwise.
                go.keep = true;
            }
        }

        public static T Instantiate<T>(T original) where T : Object => Engine.Instantiate(original, null, true);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Engine.Instantiate(original, parent, false);

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return Engine.Instantiate(original, parent, worldPositionStays);
        }
    }
}
