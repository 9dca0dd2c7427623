// Stand-in for part of the Unity engine, written for this project: PlayerPrefs, written to the file
// given to Engine.Reset on every change, one "key\ti\tvalue" or "key\ts\tvalue" line each.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, (bool isInt, string value)> prefs = new Dictionary<string, (bool, string)>();
        private static string path;

        public static IEnumerable<KeyValuePair<string, string>> All => prefs.Select(p => new KeyValuePair<string, string>(p.Key, p.Value.value)).ToList();

        internal static void Load(string file)
        {
            path = file;
            prefs.Clear();
            if (file != null && File.Exists(file))
            {
                foreach (string[] p in File.ReadAllLines(file).Select(line => line.Split('\t')).Where(p => p.Length == 3))
                {
                    prefs[Regex.Unescape(p[0])] = (p[1] == "i", Regex.Unescape(p[2]));
                }
            }
        }

        public static bool HasKey(string key) => prefs.ContainsKey(key);

        /// <summary>defaultValue when missing or a string.</summary>
        public static int GetInt(string key, int defaultValue = 0)
        {
            return prefs.TryGetValue(key, out var v) && v.isInt ? int.Parse(v.value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return prefs.TryGetValue(key, out var v) && !v.isInt ? v.value : defaultValue;
        }

        public static void SetInt(string key, int value) => Set(key, true, value.ToString(CultureInfo.InvariantCulture));

        public static void SetString(string key, string value) => Set(key, false, value ?? "");

        public static void DeleteAll()
        {
            prefs.Clear();
            Save();
        }

        public static void Save()
        {
            if (path != null)
            {
                File.WriteAllLines(path, prefs.Select(p => Escape(p.Key) + (p.Value.isInt ? "\ti\t" : "\ts\t") + Escape(p.Value.value)));
            }
        }

        /// <summary>
        /// Every set rewrites the whole file at once, unlike Unity, which keeps changes in memory
        /// until Save or quit.
        /// </summary>
        private static void Set(string key, bool isInt, string value)
        {
            prefs[key] = (isInt, value);
            Save();
        }

        private static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t");
    }
}
