// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in PersistentData/PlayerPrefs.json beside the running program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        // The player quits: the scripts get OnApplicationQuit, then PlayerPrefs are written.
        public static void Quit()
        {
            // Unlike Unity, where Quit closes the player, nothing here ends the process: after the
            // quit message is sent and the prefs are written, control returns to the caller.
            EngineLoop.SendApplicationQuit();
            PlayerPrefs.SaveIfDirty();
        }
    }

    // Values are written to the file on Save(), at the end of each EngineLoop.Step call and when the process exits.
    public static class PlayerPrefs
    {
        private sealed class Entry
        {
            public string Type { get; set; }
            public string Value { get; set; }
        }

        private static readonly object s_Lock = new object();
        private static Dictionary<string, Entry> s_Values;
        private static bool s_Dirty;

        // The folder is made on first use.
        private static string FilePath
        {
            get
            {
                string dir = Path.Combine(AppContext.BaseDirectory, "PersistentData");
                Directory.CreateDirectory(dir);
                return Path.Combine(dir, "PlayerPrefs.json");
            }
        }

        private static Dictionary<string, Entry> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, Entry>();
                try
                {
                    if (File.Exists(FilePath))
                        s_Values = JsonSerializer.Deserialize<Dictionary<string, Entry>>(File.ReadAllText(FilePath)) ?? s_Values;
                }
                catch (Exception e)
                {
                    Debug.Log("PlayerPrefs: could not read " + FilePath + ": " + e.Message);
                }
                AppDomain.CurrentDomain.ProcessExit += (s, a) => SaveIfDirty();
                return s_Values;
            }
        }

        private static void Set(string key, string type, string value)
        {
            lock (s_Lock)
            {
                Values[key] = new Entry { Type = type, Value = value };
                s_Dirty = true;
            }
        }

        // A missing key, or one set as the other type, reads as the default.
        private static bool TryGet(string key, string type, out string value)
        {
            lock (s_Lock)
            {
                value = null;
                if (key == null || !Values.TryGetValue(key, out Entry e) || e.Type != type) return false;
                value = e.Value;
                return true;
            }
        }

        public static void SetInt(string key, int value) => Set(key, "int", value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, "string", value ?? "");

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) =>
            TryGet(key, "int", out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static float GetFloat(string key) => TryGet(key, "float", out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0f;

        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => TryGet(key, "string", out string v) ? v : defaultValue;

        public static bool HasKey(string key)
        {
            lock (s_Lock) return key != null && Values.ContainsKey(key);
        }

        public static void Save()
        {
            lock (s_Lock)
            {
                File.WriteAllText(FilePath, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
                s_Dirty = false;
            }
        }

        internal static void SaveIfDirty()
        {
            lock (s_Lock)
            {
                if (!s_Dirty) return;
                try
                {
                    Save();
                }
                catch (Exception e)
                {
                    Debug.Log("PlayerPrefs: could not write " + FilePath + ": " + e.Message);
                }
            }
        }
    }
}
