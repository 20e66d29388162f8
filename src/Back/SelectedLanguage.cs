/*
 * Whatever Globals.language holds, selectedLang returns null, so callers receive no list.
 */
using System.Collections.Generic;

namespace Filamenteros.Back
{
    public class SelectedLanguage
    {
        public List<string> selectedLang()
        {
            if(Globals.language == "1")
            {
            }

            return null;
        }
    }
}
