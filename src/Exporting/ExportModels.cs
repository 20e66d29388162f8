/*
 * Writes the models JSON file as a semicolon-separated CSV in an Exports subfolder of the data
 * folder, one row per model numbered from 1, overwriting any earlier export. The currency code
 * from Globals becomes a symbol appended to the cost column. When the models file is 5 bytes or
 * shorter, it instead clears the console, prints a centred banner and a red notice, and pauses for
 * three seconds. The language line is used only for that banner.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Filamenteros.Back;
using Filamenteros.Showing;
using Newtonsoft.Json;

namespace Filamenteros.Exporting
{
    public class ExportModels
    {
        public void exportModels()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var dataPath = Path.Combine(folderPath, "FilamenterosApp");

            string lang = "string";
            // An unmatched currency code leaves this placeholder, which is then written after
            // every cost.
            string currencyString = "string";

            if(Globals.language == "1")
            {
                lang = Globals.englishLanguage;
            }
            else if(Globals.language == "2")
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
                // Codes 7 and 8 map to the same symbol, so the CSV cannot tell them apart.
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

            string path = Path.Combine(dataPath, "dataModels.txt");
            int modelID = 1;

            // FileInfo.Length throws FileNotFoundException when the models file is missing; a file
            // holding only [] is 2 bytes and takes the else branch.
            FileInfo fI = new FileInfo(path);

            if(fI.Length > 5)
            {
                var models = new List<ModelImage>();
                models = JsonConvert.DeserializeObject<List<ModelImage>>(File.ReadAllText(path));

                // The StreamWriter writes UTF-8 without a byte order mark, overwrites an existing
                // export and throws DirectoryNotFoundException if Exports does not exist;
                // disposing it flushes the rows.
                using (var sw = new StreamWriter(Path.Combine(Path.Combine(dataPath, "Exports"), "ModelsExportCSV.csv")))
                {
                    // Every line ends with a semicolon, so each has an empty final field after the
                    // six named columns.
                    sw.WriteLine("id;name;time;weight;printCost;filamentUsed;");
                    foreach (ModelImage mI in models)
                    {
                        // Math.Round on a decimal rounds halves to even, e.g. 1.245 becomes 1.24;
                        // the number is formatted in the current culture, and a comma separator
                        // stays inside its field.
                        sw.WriteLine($"{modelID};{mI.Name};{mI.Time};{mI.Consumption};{Math.Round(mI.Cost, 2)} ({currencyString});{mI.FilamentUsed};");
                        modelID += 1;
                    }
                }
            }
            else
            {
                Console.Clear();
                Console.OutputEncoding = System.Text.Encoding.UTF8;

                var title = $"--- Filamenteros ---";
                // Padding is (WindowWidth - length) / 2 spaces, e.g. an 80-column window and a
                // 20-character title give 30 spaces; a title wider than the window makes the count
                // negative, and the string constructor throws.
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
                
                System.Threading.Thread.Sleep(3000);
            }
        }
    }
}
