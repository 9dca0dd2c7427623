// Stand-in for part of the Unity engine, written for this project: Debug, Application, Resources,
// Camera, assets (Sprite, AudioClip, TextAsset, ScriptableObject), AudioSource, CanvasGroup and the
// attributes the scripts carry.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Engine.Log?.Invoke(message?.ToString());

        /// <summary>
        /// The error reaches Engine.Log as plain text with an "Error: " prefix, not as a separate
        /// severity as in Unity; when Log is unset, both calls drop the message.
        /// </summary>
        public static void LogError(object message) => Engine.Log?.Invoke("Error: " + message);
    }

    public enum SystemLanguage
    {
        Chinese,
        ChineseSimplified,
        ChineseTraditional,
        English,
        Japanese,
        Korean,
        Unknown
    }

    public static class Application
    {
        /// <summary>From the process's UI culture.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string name = CultureInfo.CurrentUICulture.Name;
                // Any culture other than zh, ja, ko or en gives Unknown here, because this enum
                // has only these languages; Unity's SystemLanguage names many more.
                switch (name.Split('-')[0])
                {
                    case "zh":
                        if (name.StartsWith("zh-Hans") || name == "zh-CN" || name == "zh-SG")
                        {
                            return SystemLanguage.ChineseSimplified;
                        }
                        if (name.StartsWith("zh-Hant") || name == "zh-TW" || name == "zh-HK" || name == "zh-MO")
                        {
                            return SystemLanguage.ChineseTraditional;
                        }
                        return SystemLanguage.Chinese;
                    case "ja":
                        return SystemLanguage.Japanese;
                    case "ko":
                        return SystemLanguage.Korean;
                    case "en":
                        return SystemLanguage.English;
                }
                return SystemLanguage.Unknown;
            }
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>Registers what Load returns for path (the Host's part).</summary>
        public static void Add(string path, Object asset) => assets[path] = asset;

        public static T Load<T>(string path) where T : Object => assets.TryGetValue(path, out Object asset) ? asset as T : null;
    }

    /// <summary>Screen and world coordinates are the same here.</summary>
    public class Camera
    {
        /// <summary>
        /// This property is always the same instance and never null, unlike Unity, where it is the
        /// first enabled camera tagged MainCamera or null.
        /// </summary>
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class ScriptableObject : Object
    {
    }

    /// <summary>Plays nothing.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        public void Play()
        {
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
        public bool interactable = true, blocksRaycasts = true;
    }

    public enum RuntimeInitializeLoadType
    {
        BeforeSceneLoad
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspectorAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeFieldAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
