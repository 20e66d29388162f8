/*
 * Loads the settings file and nine language files into Globals, which SetLanguage, EditSelling and
 * the exports read. The first JSON settings entry supplies the kWh price, currency code and
 * language code. Each language file sits in a Languages subfolder of the data folder and is read
 * line by line into its own global. Every loop overwrites the same property, so only the last line
 * of each file is kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Filamenteros.Back;
using Newtonsoft.Json;

namespace Filamenteros.Back
{
    public class setupGlobals
    {
        public void readGlobals()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var dataPath = Path.Combine(folderPath, "FilamenterosApp");

            string path = Path.Combine(dataPath, "userSettings.txt");

            var settings = new List<SettingsImage>();
            // A missing settings file makes File.ReadAllText throw, and an empty JSON array makes
            // settings[0] throw ArgumentOutOfRangeException before any global is set.
            settings = JsonConvert.DeserializeObject<List<SettingsImage>>(File.ReadAllText(path));

            // Values are copied as strings without checks, so a language code outside "1" to "9"
            // is kept and later matches no branch in the readers.
            Globals.kwhPrice = settings[0].kwhPrice;
            Globals.currency = settings[0].currency;
            Globals.language = settings[0].language;

            string czechPath = Path.Combine(Path.Combine(dataPath, "Languages"), "Czech.txt");
            string englishPath = Path.Combine(Path.Combine(dataPath, "Languages"), "English.txt");
            string russianPath = Path.Combine(Path.Combine(dataPath, "Languages"), "Russian.txt");
            string frenchPath = Path.Combine(Path.Combine(dataPath, "Languages"), "French.txt");
            string spanishPath = Path.Combine(Path.Combine(dataPath, "Languages"), "Spanish.txt");
            string polishPath = Path.Combine(Path.Combine(dataPath, "Languages"), "Polish.txt");
            string germanPath = Path.Combine(Path.Combine(dataPath, "Languages"), "German.txt");
            string swedishPath = Path.Combine(Path.Combine(dataPath, "Languages"), "Swedish.txt");
            string norsePath = Path.Combine(Path.Combine(dataPath, "Languages"), "Norse.txt");

            // A missing language file throws FileNotFoundException from the StreamReader
            // constructor and stops the load, leaving globals set earlier in place; an empty file
            // leaves its global unchanged.
            using (StreamReader sr = new StreamReader(czechPath))
            {
                while (!sr.EndOfStream)
                {
                    // For a file with lines A then B, the loop assigns A and then B, so the global
                    // ends as B; a language file therefore needs all its fields on its final line.
                    Globals.czechLanguage = sr.ReadLine();
                }
            }

            using (StreamReader sr = new StreamReader(englishPath))
            {
                while (!sr.EndOfStream)
                {
                    Globals.englishLanguage = sr.ReadLine();
                }
            }

            using (StreamReader sr = new StreamReader(russianPath))
            {
                while (!sr.EndOfStream)
                {
                    Globals.russianLanguage = sr.ReadLine();
                }
            }

            using (StreamReader sr = new StreamReader(frenchPath))
            {
                while (!sr.EndOfStream)
                {
                    Globals.frenchLanguage = sr.ReadLine();
                }
            }

            using (StreamReader sr = new StreamReader(spanishPath))
            {
                while (!sr.EndOfStream)
                {
                    Globals.spanishLanguage = sr.ReadLine();
                }
            }

            using (StreamReader sr = new StreamReader(polishPath))
            {
                while (!sr.EndOfStream)
                {
                    Globals.polishLanguage = sr.ReadLine();
                }
            }

            using (StreamReader sr = new StreamReader(germanPath))
            {
                while (!sr.EndOfStream)
                {
                    Globals.germanLanguage = sr.ReadLine();
                }
            }

            using (StreamReader sr = new StreamReader(swedishPath))
            {
                while (!sr.EndOfStream)
                {
                    Globals.swedishLanguage = sr.ReadLine();
                }
            }

            using (StreamReader sr = new StreamReader(norsePath))
            {
                while (!sr.EndOfStream)
                {
                    Globals.norseLanguage = sr.ReadLine();
                }
            }
        }
    }
}
