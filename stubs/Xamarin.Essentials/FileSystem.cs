// Stand-in for Xamarin.Essentials' FileSystem, Preferences and SecureStorage (the served package
// throws on this runtime). The app's data lives under one app-data folder, which the environment
// variable DALNOZA_APPDATA moves; preferences and secure storage are each kept in a JSON file there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public const string AppDataVariable = "DALNOZA_APPDATA";

        public static string AppDataDirectory
        {
            get
            {
                var path = Environment.GetEnvironmentVariable(AppDataVariable);
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "DalnoZa");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// The cache folder sits inside the app-data folder here, unlike the library's separate
        /// platform cache directory.
        /// </summary>
        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(AppDataDirectory, "cache")).FullName;
    }

    /// <summary>
    /// A key-value file that is read on every call, so every instance sees what another wrote.
    /// </summary>
    sealed class KeyValueFile
    {
        readonly string _name;
        readonly object _lock = new object();

        public KeyValueFile(string name) => _name = name;

        string Path => System.IO.Path.Combine(FileSystem.AppDataDirectory, _name);

        public string Get(string key)
        {
            lock (_lock)
                return Read().TryGetValue(key, out var value) ? value : null;
        }

        public bool Contains(string key)
        {
            lock (_lock)
                return Read().ContainsKey(key);
        }

        public void Change(Action<Dictionary<string, string>> change)
        {
            lock (_lock)
            {
                var values = Read();
                change(values);
                var path = Path;
                File.WriteAllText(path + ".tmp", JsonSerializer.Serialize(values));
                File.Move(path + ".tmp", path, true);
            }
        }

        Dictionary<string, string> Read()
        {
            var path = Path;
            return File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
                : new Dictionary<string, string>();
        }
    }

    public static class Preferences
    {
        static readonly KeyValueFile Store = new KeyValueFile("preferences.json");

        public static bool ContainsKey(string key) => Store.Contains(key);

        public static string Get(string key, string defaultValue) => Store.Get(key) ?? defaultValue;

        public static int Get(string key, int defaultValue) => int.TryParse(Store.Get(key), out var value) ? value : defaultValue;

        public static bool Get(string key, bool defaultValue) => bool.TryParse(Store.Get(key), out var value) ? value : defaultValue;

        public static void Set(string key, string value) => Store.Change(v => v[key] = value);

        public static void Set(string key, int value) => Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture));

        public static void Set(string key, bool value) => Set(key, value.ToString());

        public static void Remove(string key) => Store.Change(v => v.Remove(key));

        public static void Clear() => Store.Change(v => v.Clear());
    }

    public static class SecureStorage
    {
        /// <summary>
        /// Values sit unencrypted in this JSON file, whereas the library encrypts them with a key
        /// kept in the Android keystore.
        /// </summary>
        static readonly KeyValueFile Store = new KeyValueFile("securestorage.json");

        public static Task<string> GetAsync(string key) => Task.FromResult(Store.Get(key));

        public static Task SetAsync(string key, string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            Store.Change(v => v[key] = value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            var removed = false;
            Store.Change(v => removed = v.Remove(key));
            return removed;
        }

        public static void RemoveAll() => Store.Change(v => v.Clear());
    }
}
