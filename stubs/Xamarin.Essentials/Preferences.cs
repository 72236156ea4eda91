// Stand-in for Xamarin.Essentials FileSystem and Preferences: the app's private storage is the folder
// DEVICE_DATA (default ~/.droneassist-device), read when used; it is the app data directory and holds
// the preferences as a JSON file. Setting a preference to null removes it.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("DEVICE_DATA");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".droneassist-device");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }

    public static class Preferences
    {
        static readonly object Gate = new object();

        static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "preferences.json");

        static JObject Read() => File.Exists(FilePath) ? JObject.Parse(File.ReadAllText(FilePath)) : new JObject();

        static T Get<T>(string key, T defaultValue)
        {
            lock (Gate)
            {
                var value = Read()[key];
                return value == null ? defaultValue : value.ToObject<T>();
            }
        }

        static void Set(string key, JToken value)
        {
            lock (Gate)
            {
                var values = Read();
                if (value == null)
                    values.Remove(key);
                else
                    values[key] = value;
                File.WriteAllText(FilePath, values.ToString());
            }
        }

        public static string Get(string key, string defaultValue) => Get<string>(key, defaultValue);
        public static bool Get(string key, bool defaultValue) => Get<bool>(key, defaultValue);
        public static int Get(string key, int defaultValue) => Get<int>(key, defaultValue);
        // Stored as DateTime.ToBinary, as on the phone, so the kind (UTC or local) comes back too.
        public static DateTime Get(string key, DateTime defaultValue) => DateTime.FromBinary(Get<long>(key, defaultValue.ToBinary()));

        public static void Set(string key, string value) => Set(key, value == null ? null : (JToken)value);
        public static void Set(string key, bool value) => Set(key, (JToken)value);
        public static void Set(string key, int value) => Set(key, (JToken)value);
        public static void Set(string key, DateTime value) => Set(key, (JToken)value.ToBinary());
    }
}
