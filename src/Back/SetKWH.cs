/*
 * Reads a kWh price from the console, normalises it through decimal parsing and saves it as a
 * string in the first entry of the JSON settings file, rewriting the whole file; Globals.kwhPrice
 * is not changed here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Filamenteros.Back;
using Newtonsoft.Json;

namespace Filamenteros.Back
{
    public class SetKWH
    {
        public void setKWH()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var dataPath = Path.Combine(folderPath, "FilamenterosApp");

            string path = Path.Combine(dataPath, "userSettings.txt");

            var settings = new List<SettingsImage>();
            settings = JsonConvert.DeserializeObject<List<SettingsImage>>(File.ReadAllText(path));

            Console.Write("Set kWh price (example: 0,12): ");
            // Parsing and ToString both follow the current culture's separators, and non-numeric
            // input throws FormatException before the file is written.
            String price = Decimal.Parse(Console.ReadLine()).ToString();

            settings[0].kwhPrice = price;

            var newJSON = JsonConvert.SerializeObject(settings);               
            File.WriteAllText(path, newJSON);

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine("Price for kWh updated..");
            Console.ForegroundColor = ConsoleColor.White;
            Thread.Sleep(500);
        }
    }
}
