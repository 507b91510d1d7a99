/*
 * Holds one localization entry, a key with two translations, and picks the text for a language
 * code.
 */
namespace Rennefen.Classes
{
    public class Resource
    {
        string _key;
        string _ar;
        string _en;
        public string key {
            get { return _key; }
            set { _key = value; }
        }
        public string ar {
            get { return _ar; }
            set { _ar = value; }
        }
        public string en {
            get { return _en; }
            set { _en = value; }
        }
        /// <summary>
        /// Matching is exact and case-sensitive: "ar" returns ar, "en" returns en, and any other
        /// code such as "AR" or null falls back to the key.
        /// </summary>
        public string GetValueByLang(string lang) {
            if (lang == "ar")
            {
                return ar;
            }
            else if (lang == "en") {
                return en;
            }
            return key;
        }
    }
}
