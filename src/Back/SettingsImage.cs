/*
 * Shape of each settings-file record; the setters and readGlobals use only the first list entry.
 */
namespace Filamenteros.Back
{
    public class SettingsImage
    {
        public string kwhPrice { get; set; }
        public string currency { get; set; }
        public string language { get; set; }
    }
}
