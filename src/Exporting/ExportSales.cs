/*
 * Writes the sales JSON file as a semicolon-separated CSV named SellingExportCSV.csv in an Exports
 * subfolder of the data folder, one row per sale numbered from 1 in list order, overwriting any
 * earlier export. When the sales file is 5 bytes or shorter, it instead clears the console, prints
 * a centred banner with a red notice and waits three seconds. Globals.language picks the line
 * whose first field forms the banner's second title.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Filamenteros.Back;
using Filamenteros.Images;
using Filamenteros.Showing;
using Newtonsoft.Json;

namespace Filamenteros.Exporting
{
    public class ExportSales
    {
        public void exportSales()
        {
            // With a language code outside "1" to "9" the placeholder stays, and splitting it
            // yields a single field, so the banner shows the placeholder word itself.
            string lang = "string";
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

            if(Globals.currency == "1")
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

            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var dataPath = Path.Combine(folderPath, "FilamenterosApp");

            string path = Path.Combine(dataPath, "dataSelling.txt");
            int selID = 1;

            FileInfo fI = new FileInfo(path);

            // A missing sales file makes FileInfo.Length throw FileNotFoundException; a file
            // holding only [] is 2 bytes and reaches the banner branch instead.
            if (fI.Length > 5)
            {
                var sales = new List<SellingImage>();
                sales = JsonConvert.DeserializeObject<List<SellingImage>>(File.ReadAllText(path));

                // A missing Exports folder throws DirectoryNotFoundException; the using block
                // closes the writer, which flushes the rows.
                using (var sw = new StreamWriter(Path.Combine(Path.Combine(dataPath, "Exports"), "SellingExportCSV.csv")))
                {
                    // The header names ten columns and, like every row, ends with a semicolon,
                    // leaving an empty last field.
                    sw.WriteLine("id;name;usedSpool;grams;soldTime;electricityCost;costToPrint;profitOnOne;profitOnAll;sellingPrice;");
                    foreach (SellingImage sI in sales)
                    {
                        // Values go out as stored, unrounded and with no currency symbol;
                        // costToPrint is a decimal formatted in the current culture, and the other
                        // fields are the strings from the file.
                        sw.WriteLine($"{selID};{sI.name};{sI.spoolName};{sI.grams};{sI.soldTimes};{sI.electricityCost};{sI.costToPrint};{sI.profitOne};{sI.profitAll};{sI.sellingPrice};");
                        selID += 1;
                    }
                }
            }
            else
            {
                Console.Clear();
                Console.OutputEncoding = System.Text.Encoding.UTF8;

                var title = $"--- Filamenteros ---";
                // Example: an 80-column window and a 20-character title give (80 - 20) / 2 = 30
                // leading spaces; integer division drops any odd remainder.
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
