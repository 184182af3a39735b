// Stand-in for UnityEngine.PlayerPrefs: kept in a file under Application.persistentDataPath, so a
// second start sees the first one's values.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, string> Values()
        {
            if (loadedFrom == FilePath) return values;
            loadedFrom = FilePath;
            values.Clear();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            return values;
        }

        public static bool HasKey(string key) { return Values().ContainsKey(key); }

        public static string GetString(string key) { return Values().TryGetValue(key, out string v) ? v : ""; }

        public static int GetInt(string key) { return int.TryParse(GetString(key), out int v) ? v : 0; }

        public static void SetString(string key, string value)
        {
            Values()[key] = value;
            // Every SetString rewrites the whole file at once; Unity keeps changes in memory and
            // writes them on Save or when the application quits.
            Directory.CreateDirectory(Application.persistentDataPath);
            var lines = new List<string>();
            foreach (var pair in values) lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(FilePath, lines);
        }
    }
}
