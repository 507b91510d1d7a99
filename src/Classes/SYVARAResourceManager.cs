/*
 * Reads a JSON list of Resource entries once in the constructor and keeps a key-to-text map for
 * the one language chosen then. GetString reads from that map. The file path is relative to the
 * working directory, so construction throws if the file is absent.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Rennefen.Classes
{
    public class SYVARAResourceManager
    {
        public SYVARAResourceManager(string Language = "ar")
        {
            // Load resources from json 
            var jsonString = File.ReadAllText(@"Localization\LKResources.json");
            var resourcesArr = JsonSerializer.Deserialize<List<Resource>>(jsonString);
            _Resources = new Dictionary<string, string>();
            foreach (var o in resourcesArr)
            {
                // On duplicate keys the first entry wins, and later ones are skipped so that Add
                // does not throw.
                if (!_Resources.ContainsKey(o.key))
                    _Resources.Add(o.key, o.GetValueByLang(Language));
            }
            _Language = Language;
        }

        private readonly string _Language;
        public string Language => _Language;

        private Dictionary<string, string> _Resources;
        private Dictionary<string, string> Resources => _Resources;

        /// <summary>
        /// An unknown key returns the key itself, so a missing translation shows the key instead of
        /// failing.
        /// </summary>
        public string GetString(string key)
        {
            if (!Resources.ContainsKey(key))
                return key;
            return Resources[key];
        }
    }
}
