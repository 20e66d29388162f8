/*
 * Writes the spools JSON file as a semicolon-separated CSV named SpoolExportCSV.csv in an Exports
 * subfolder of the data folder, one row per spool numbered from 1, replacing any earlier export.
 * The currency code from Globals picks a symbol appended to the cost, and both temperatures get a
 * degree suffix. A spools file of 5 bytes or less leads instead to a centred banner, a red notice
 * and a three-second pause, the only place the language line is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Filamenteros.Back;
using Filamenteros.Showing;
using Newtonsoft.Json;

namespace Filamenteros.Exporting
{
    public class ExportSpools
    {
        public void exportSpoolCSV()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var dataPath = Path.Combine(folderPath, "FilamenterosApp");

            string lang = "string";
            // An unmatched currency code leaves this placeholder in every cost cell.
            string currencyString = "string";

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

            if (Globals.currency == "1")
            {
                currencyString = "£";
            }
            else if (Globals.currency == "2")
            {
                currencyString = "Kč";
            }
            else if (Globals.currency == "3")
            {
                currencyString = "₽";
            }
            else if (Globals.currency == "4")
            {
                currencyString = "€";
            }
            else if (Globals.currency == "5")
            {
                currencyString = "zł";
            }
            else if (Globals.currency == "6")
            {
                currencyString = "kr";
            }
            else if (Globals.currency == "7")
            {
                currencyString = "$";
            }
            else if (Globals.currency == "8")
            {
                currencyString = "$";
            }
            else if (Globals.currency == "9")
            {
                currencyString = "¥";
            }

            string path = Path.Combine(dataPath, "dataSpools.txt");
            int spoolID = 1;

            // FileInfo.Length throws FileNotFoundException if the spools file is missing; a file
            // with only [] has 2 bytes and shows the notice instead.
            FileInfo fI = new FileInfo(path);

            if (fI.Length > 5)
            {
                var spools = new List<SpoolImage>();
                spools = JsonConvert.DeserializeObject<List<SpoolImage>>(File.ReadAllText(path));

                // StreamWriter's default UTF-8 encoding without a byte order mark carries the
                // currency and degree symbols; the Exports folder must already exist, or
                // DirectoryNotFoundException is thrown.
                using (var sw = new StreamWriter(Path.Combine(Path.Combine(dataPath, "Exports"), "SpoolExportCSV.csv")))
                {
                    // The name column is filled from Brand and weight from WeightNow; every line
                    // ends in a semicolon, leaving an empty last field.
                    sw.WriteLine("id;name;color;weight;spoolCost;material;bedtemp;nozzletemp;");
                    foreach (SpoolImage spI in spools)
                    {
                        // Cost is written unrounded, unlike the models export, in the current
                        // culture's number format.
                        sw.WriteLine($"{spoolID};{spI.Brand};{spI.Color};{spI.WeightNow};{spI.Cost} ({currencyString});{spI.Material};{spI.BedTemp} °C;{spI.NozzleTemp} °C;");
                        spoolID += 1;
                    }
                }
            }
            else
            {
                Console.Clear();
                Console.OutputEncoding = System.Text.Encoding.UTF8;

                var title = $"--- Filamenteros ---";
                Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                Console.WriteLine(title);

                var title2 = $"{lang.Split(';')[0]}";
                Console.Write(new string(' ', (Console.WindowWidth - title2.Length) / 2));
                Console.WriteLine(title2);

                var title3 = "©BradaTia";
                Console.Write(new string(' ', (Console.WindowWidth - title3.Length) / 2));
                Console.WriteLine(title3);

                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(" -> Nothing to export, missing data");
                Console.ForegroundColor = ConsoleColor.White;

                // The pause keeps the notice visible before control returns to the caller.
                System.Threading.Thread.Sleep(3000);
            }
        }
    }
}
