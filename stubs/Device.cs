// Stand-in for the Unity engine's API: the device's tilt, saved preferences and opening addresses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        /// <summary>
        /// The device's tilt, which the host sets.
        /// </summary>
        public static Vector3 acceleration;
    }

    /// <summary>
    /// Values kept in a plain text file, one "key TAB value" line each, written at every change.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string path = "PlayerPrefs.txt";

        private static Dictionary<string, string> values;

        /// <summary>
        /// The file the values are kept in; setting it reads that file afresh.
        /// </summary>
        public static string FilePath
        {
            get => path;
            set
            {
                path = value;
                values = null;
            }
        }

        private static Dictionary<string, string> Values => values ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static int GetInt(string key) => Values.TryGetValue(key, out string value) ? int.Parse(value) : 0;

        public static string GetString(string key) => Values.TryGetValue(key, out string value) ? value : "";

        public static void SetInt(string key, int value) => SetString(key, value.ToString());

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            File.WriteAllLines(path, Values.Select(pair => pair.Key + "\t" + pair.Value));
        }
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("opens " + url);
    }
}
