/*
 * Shows a numbered language menu whose entry names are read from the active language line, then
 * saves the typed choice as the language code in the first entry of the JSON settings file. The
 * active line is chosen from Globals by the current code, so setupGlobals.readGlobals must already
 * have loaded the language lines. Globals.language itself is not changed here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Filamenteros.Back;
using Newtonsoft.Json;

namespace Filamenteros.Back
{
    public class SetLanguage
    {
        public void setLanguage()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var dataPath = Path.Combine(folderPath, "FilamenterosApp");

            string path = Path.Combine(dataPath, "userSettings.txt");

            var settings = new List<SettingsImage>();
            settings = JsonConvert.DeserializeObject<List<SettingsImage>>(File.ReadAllText(path));

            // A code outside "1" to "9" keeps this placeholder, which has no semicolons, so the
            // Split indexing below throws IndexOutOfRangeException.
            string lang = "string";

            if (Globals.language == "1")
            {
                lang = Globals.englishLanguage;
            }
            else if (Globals.language == "2")
            {
                lang = Globals.czechLanguage;
            }
            else if (Globals.language == "3")
            {
                lang = Globals.russianLanguage;
            }
            else if (Globals.language == "4")
            {
                lang = Globals.frenchLanguage;
            }
            else if (Globals.language == "5")
            {
                lang = Globals.spanishLanguage;
            }
            else if (Globals.language == "6")
            {
                lang = Globals.polishLanguage;
            }
            else if (Globals.language == "7")
            {
                lang = Globals.germanLanguage;
            }
            else if (Globals.language == "8")
            {
                lang = Globals.swedishLanguage;
            }
            else if (Globals.language == "9")
            {
                lang = Globals.norseLanguage;
            }

            // Each menu label is one field of the semicolon-split line, so the line needs at least
            // 119 fields (indices 0 to 118).
            Console.WriteLine("1." + lang.Split(';')[110]);
            Console.WriteLine("2." + lang.Split(';')[111]);
            Console.WriteLine("3." + lang.Split(';')[112]);
            Console.WriteLine("4." + lang.Split(';')[113]);
            Console.WriteLine("5." + lang.Split(';')[114]);
            Console.WriteLine("6." + lang.Split(';')[115]);
            Console.WriteLine("7." + lang.Split(';')[116]);
            Console.WriteLine("8." + lang.Split(';')[117]);
            Console.WriteLine("9." + lang.Split(';')[118]);
            Console.WriteLine();
            Console.Write("Select your language: ");
            String languageChoice = Console.ReadLine();

            // The raw answer is stored without being checked against the menu.
            settings[0].language = languageChoice;

            var newJSON = JsonConvert.SerializeObject(settings);
            File.WriteAllText(path, newJSON);

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("Language updated..");
            Console.ForegroundColor = ConsoleColor.White;
            Thread.Sleep(500);
        }
    }
}
