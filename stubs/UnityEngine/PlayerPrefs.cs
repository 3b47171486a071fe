// Stands in for Unity's PlayerPrefs: whole numbers by key, kept in a text file (key=value lines)
// so that a second run sees what the first saved.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, int> values;

        // The file, PlayerPrefs.txt in the working folder unless the host or a test names another
        public static string path
        {
            get { return file ?? "PlayerPrefs.txt"; }
            set
            {
                file = value;
                values = null;
            }
        }

        static Dictionary<string, int> Values()
        {
            if (values == null)
                values = File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();
            return values;
        }

        public static bool HasKey(string key)
        {
            return Values().ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            return Values().TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
