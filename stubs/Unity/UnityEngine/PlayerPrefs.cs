// Stand-in for the Unity engine (UnityEngine.PlayerPrefs): kept in PlayerData/PlayerPrefs.txt, one key a line
// ("kind key value", key and value escaped), written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly object gate = new object();
        static Dictionary<string, KeyValuePair<char, string>> values;

        static string FilePath
        {
            get { return Path.Combine(PlayerData.Folder(""), "PlayerPrefs.txt"); }
        }

        static Dictionary<string, KeyValuePair<char, string>> Values
        {
            get
            {
                if (values != null)
                    return values;
                values = new Dictionary<string, KeyValuePair<char, string>>();
                if (File.Exists(FilePath))
                {
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        string[] parts = line.Split(' ');
                        if (parts.Length == 3 && parts[0].Length == 1)
                            values[Uri.UnescapeDataString(parts[1])] = new KeyValuePair<char, string>(parts[0][0], Uri.UnescapeDataString(parts[2]));
                    }
                }
                return values;
            }
        }

        static void Set(string key, char kind, string value)
        {
            lock (gate)
            {
                Values[key] = new KeyValuePair<char, string>(kind, value);
                // Unity keeps changes in memory until Save or a normal quit, while here each
                // change goes straight to the file, so Save only rewrites it.
                Write();
            }
        }

        static string Get(string key, char kind)
        {
            lock (gate)
            {
                KeyValuePair<char, string> v;
                return Values.TryGetValue(key, out v) && v.Key == kind ? v.Value : null;
            }
        }

        static void Write()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, KeyValuePair<char, string>> e in Values)
                sb.Append(e.Value.Key).Append(' ').Append(Uri.EscapeDataString(e.Key)).Append(' ').Append(Uri.EscapeDataString(e.Value.Value)).Append('\n');
            File.WriteAllText(FilePath, sb.ToString());
        }

        public static void SetInt(string key, int value)
        {
            Set(key, 'i', value.ToString(CultureInfo.InvariantCulture));
        }

        public static int GetInt(string key, int defaultValue)
        {
            string v = Get(key, 'i');
            return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string v = Get(key, 'f');
            return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static void SetString(string key, string value)
        {
            Set(key, 's', value ?? "");
        }

        public static string GetString(string key, string defaultValue)
        {
            return Get(key, 's') ?? defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static bool HasKey(string key)
        {
            lock (gate)
                return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            lock (gate)
            {
                if (Values.Remove(key))
                    Write();
            }
        }

        public static void DeleteAll()
        {
            lock (gate)
            {
                Values.Clear();
                Write();
            }
        }

        public static void Save()
        {
            lock (gate)
                Write();
        }
    }
}
