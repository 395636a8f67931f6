// Stand-in for the Unity engine's PlayerPrefs store. Values live in memory; when FilePath is set
// (a stand-in-only member, set by the example) they are read from that file at first use and
// written to it by Save, one "type<TAB>key<TAB>value" line each.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        /// <summary>Stand-in only: the file the store is read from and saved to; none when null.</summary>
        public static string FilePath;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (FilePath != null && File.Exists(FilePath))
                    {
                        foreach (string[] f in File.ReadAllLines(FilePath).Select(l => l.Split('\t')))
                        {
                            string v = Unescape(f[2]);
                            values[Unescape(f[1])] = f[0] == "i" ? int.Parse(v) : f[0] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
                        }
                    }
                }
                return values;
            }
        }

        static T Get<T>(string key, T absent)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is T ? (T)v : absent;
        }

        public static void SetString(string key, string value) { Values[key] = value; }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void SetFloat(string key, float value) { Values[key] = value; }
        public static string GetString(string key) { return Get(key, string.Empty); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static void DeleteKey(string key) { Values.Remove(key); }
        public static void DeleteAll() { Values.Clear(); }

        public static void Save()
        {
            // With no FilePath nothing is written and the values live only in memory, unlike
            // Unity, whose Save writes them to the platform's preference storage.
            if (FilePath == null) return;
            File.WriteAllLines(FilePath, Values.Select(p =>
                (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Escape(p.Key) + "\t" +
                Escape(p.Value is float ? ((float)p.Value).ToString("R", CultureInfo.InvariantCulture) : p.Value.ToString())));
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\') { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return b.ToString();
        }
    }
}
