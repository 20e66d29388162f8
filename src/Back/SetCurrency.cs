/*
 * Shows a numbered currency menu, stores the typed answer as the currency code in the first entry
 * of the JSON settings file, and rewrites the whole file. The menu number itself is saved, and the
 * export classes map it back to a symbol. Globals.currency is not changed here;
 * setupGlobals.readGlobals copies the file into Globals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Filamenteros.Back;
using Newtonsoft.Json;

namespace Filamenteros.Back
{
    public class SetCurrency
    {
        public void setCurrency()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var dataPath = Path.Combine(folderPath, "FilamenterosApp");

            string path = Path.Combine(dataPath, "userSettings.txt");

            var settings = new List<SettingsImage>();
            // File.ReadAllText throws if the settings file is missing, and an empty JSON array
            // makes settings[0] throw.
            settings = JsonConvert.DeserializeObject<List<SettingsImage>>(File.ReadAllText(path));

            Console.WriteLine("1. GBP / £");
            Console.WriteLine("2. CZK / Kč");
            Console.WriteLine("3. RUB / ₽");
            Console.WriteLine("4. EUR / €");
            Console.WriteLine("5. PLN / zł");
            Console.WriteLine("6. SWE / kr");
            Console.WriteLine("7. USD / $");
            Console.WriteLine("8. CAD / $");
            Console.WriteLine("9. JPN / ¥");
            Console.WriteLine();
            Console.Write("Select your currency: ");
            String currencyChoice = Console.ReadLine();

            // Any text is stored as is, including an empty or out-of-range answer.
            settings[0].currency = currencyChoice;

            var newJSON = JsonConvert.SerializeObject(settings);
            File.WriteAllText(path, newJSON);

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("Currency updated..");
            Console.ForegroundColor = ConsoleColor.White;
            Thread.Sleep(500);
        }
    }
}
