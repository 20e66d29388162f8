/*
 * Process-wide settings held as strings: the kWh price, currency code and language code copied
 * from the settings file, plus one language line per supported language.
 */
using Newtonsoft.Json;

namespace Filamenteros.Back
{
    public static class Globals
    {
        public static string kwhPrice { set; get; }
        public static string currency { set; get; }
        public static string language { set; get; }

        /// <summary>
        /// Each language property holds a whole line whose semicolon-separated fields are read by
        /// index.
        /// </summary>
        public static string englishLanguage { set; get; }
        public static string czechLanguage { set; get; }
        public static string russianLanguage { set; get; }
        public static string frenchLanguage { set; get; }
        public static string spanishLanguage { set; get; }
        public static string polishLanguage { set; get; }
        public static string germanLanguage { set; get; }
        public static string swedishLanguage { set; get; }
        public static string norseLanguage { set; get; }
    }
}
