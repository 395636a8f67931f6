// Stand-in for PlayerPrefsX, an outside helper that stores arrays in PlayerPrefs. Each array is
// kept as one PlayerPrefs string: numbers comma-separated (invariant culture, floats round-trip),
// strings each as "length:text" so any text, empty ones included, comes back as it went in. An
// absent key gives an empty array.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetIntArray(string key, int[] value) { PlayerPrefs.SetString(key, string.Join(",", value)); }
    public static void SetFloatArray(string key, float[] value) { PlayerPrefs.SetString(key, string.Join(",", value.Select(f => f.ToString("R", CultureInfo.InvariantCulture)))); }
    public static void SetStringArray(string key, string[] value) { PlayerPrefs.SetString(key, string.Concat(value.Select(s => s.Length + ":" + s))); }

    public static int[] GetIntArray(string key) { return Numbers(key).Select(int.Parse).ToArray(); }
    public static float[] GetFloatArray(string key) { return Numbers(key).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray(); }

    public static string[] GetStringArray(string key)
    {
        string stored = PlayerPrefs.GetString(key);
        List<string> result = new List<string>();
        for (int i = 0; i < stored.Length;)
        {
            int colon = stored.IndexOf(':', i);
            int length = int.Parse(stored.Substring(i, colon - i));
            result.Add(stored.Substring(colon + 1, length));
            i = colon + 1 + length;
        }
        return result.ToArray();
    }

    static string[] Numbers(string key)
    {
        string stored = PlayerPrefs.GetString(key);
        return stored == string.Empty ? new string[0] : stored.Split(',');
    }
}
