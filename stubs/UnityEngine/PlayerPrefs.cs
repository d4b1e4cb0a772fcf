// Stand-in for UnityEngine.PlayerPrefs: float values kept in PlayerPrefs.txt in the working folder,
// written on Save and read back on first use.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, float> values;

        private static Dictionary<string, float> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
            : new Dictionary<string, float>();

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static float GetFloat(string key) => Values.TryGetValue(key, out var value) ? value : 0;

        public static void SetFloat(string key, float value) => Values[key] = value;

        /// <summary>
        /// Values not saved are lost here, while Unity also writes its prefs when the application
        /// quits.
        /// </summary>
        public static void Save() => File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));

        internal static void Clear() => values = null;
    }
}
