// Stand-in for the Unity engine's PlayerPrefs: kept in memory, saved to the file the host names (or none).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(System.StringComparer.Ordinal);
        /// <summary>The file Save writes and Load reads; null keeps the values in memory only.</summary>
        static string path;

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0); }
        public static float GetFloat(string key, float defaultValue) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }

        /// <summary>Every key with its value, one "key = value" a line, sorted.</summary>
        public static IEnumerable<string> Lines()
        {
            return values.Select(p => p.Key + " = " + string.Format(CultureInfo.InvariantCulture, "{0}", p.Value));
        }

        public static void Save()
        {
            // Save writes nothing until Load has named a file, where Unity always writes to its
            // platform store.
            if (path == null) return;
            File.WriteAllLines(path, values.Select(p => p.Key + "\t" + (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t"
                + string.Format(CultureInfo.InvariantCulture, "{0}", p.Value).Replace("\\", "\\\\").Replace("\n", "\\n")));
        }

        public static void Load(string file)
        {
            path = file;
            values.Clear();
            if (file == null || !File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split('\t');
                if (f.Length < 3) continue;
                string text = string.Join("\t", f.Skip(2)).Replace("\\n", "\n").Replace("\\\\", "\\");
                if (f[1] == "i") values[f[0]] = int.Parse(text, CultureInfo.InvariantCulture);
                else if (f[1] == "f") values[f[0]] = float.Parse(text, CultureInfo.InvariantCulture);
                else values[f[0]] = text;
            }
        }
    }
}
