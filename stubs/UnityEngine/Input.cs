// Stand-in for part of the Unity engine, written for this project: Input, fed by the Engine's pointer
// and key calls for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        D
    }

    public static class Input
    {
        internal static bool mouseUp;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        internal static void Clear()
        {
            mouseUp = false;
            keys.Clear();
        }
    }
}
