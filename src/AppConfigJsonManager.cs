using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Rennefen
{
    // The program's JSON settings file (e-mail and language settings), beside the program.
    internal static class AppConfigJsonManager
    {
        internal static string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppConfig.json");

        /// <summary>
        /// A missing file reads as an empty set of settings, so the first SetSetting call creates
        /// the file.
        /// </summary>
        private static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
                return new Dictionary<string, string>();
            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath));
        }

        internal static string GetSetting(string key)
        {
            // A key that was never set reads as an empty string, never null.
            return Load().TryGetValue(key, out string value) ? value : "";
        }

        internal static void SetSetting(string key, string value)
        {
            // The whole file is reread before each write, so every other key already in it is
            // written back unchanged.
            Dictionary<string, string> settings = Load();
            settings[key] = value;
            File.WriteAllText(FilePath, JsonSerializer.Serialize(settings, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
