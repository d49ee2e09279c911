// Stand-in for the Unity engine: a plain replacement that runs the project's scripts without Unity.
// PlayerPrefs kept in a plain text file in the app's data folder, one key a line.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, (string type, string value)> prefs;
        static string loadedFrom;

        /// <summary>The file: each line is key, type and value, separated by tabs.</summary>
        public static string path => Path.Combine(Application.persistentDataPath, "playerprefs.txt");

        static Dictionary<string, (string type, string value)> Prefs
        {
            get
            {
                if (prefs != null && loadedFrom == path) return prefs;
                loadedFrom = path;
                prefs = new Dictionary<string, (string, string)>();
                if (File.Exists(path))
                    foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                        prefs[f[0]] = (f[1], f[2]);
                return prefs;
            }
        }

        public static bool HasKey(string key) => Prefs.ContainsKey(key);

        public static int GetInt(string key) => Prefs.TryGetValue(key, out var p) && p.type == "int" ? int.Parse(p.value) : 0;

        public static void SetInt(string key, int value) => Prefs[key] = ("int", value.ToString());

        public static string GetString(string key) => Prefs.TryGetValue(key, out var p) && p.type == "string" ? p.value : "";

        public static void SetString(string key, string value) => Prefs[key] = ("string", value ?? "");

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, Prefs.Select(p => p.Key + "\t" + p.Value.type + "\t" + p.Value.value));
        }
    }
}
