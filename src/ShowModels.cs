/*
 * Prints the model records as a six-column table, with a currency symbol after each cost. It picks
 * the heading table and the symbol from the language and currency codes in Globals. It then reads
 * dataModels.txt and dataSpools.txt from the FilamenterosApp folder and deserializes both as JSON
 * lists. Each model becomes one numbered row: name, time, the "(g)" value, cost rounded to two
 * places, and the filament field. Only the size of the models file decides between the table and
 * the red message.
 */
using Filamenteros.Back;
using System;
using System.Collections.Generic;
using System.IO;

namespace Filamenteros
{ 
    public class ShowModels
    {
        public void showModels()
        {
            // Same mapping as the main menu; the headings read fields 75 to 79, so the chosen
            // table needs at least 80 fields.
            string language = "string";
            if (Globals.language == "1")
            {
                language = Globals.englishLanguage;
            }
            else if (Globals.language == "2")
            {
                language = Globals.czechLanguage;
            }
            else if (Globals.language == "3")
            {
                language = Globals.russianLanguage;
            }
            else if (Globals.language == "4")
            {
                language = Globals.frenchLanguage;
            }
            else if (Globals.language == "5")
            {
                language = Globals.spanishLanguage;
            }
            else if (Globals.language == "6")
            {
                language = Globals.polishLanguage;
            }
            else if (Globals.language == "7")
            {
                language = Globals.germanLanguage;
            }
            else if (Globals.language == "8")
            {
                language = Globals.swedishLanguage;
            }
            else if (Globals.language == "9")
            {
                language = Globals.norseLanguage;
            }
            // Codes "1" to "9" each select a symbol, and codes 7 and 8 both give "$". The symbol
            // is only printed after the cost, so it never changes an amount.
            string currency = "string";
            if (Globals.currency == "1")
            {
                currency = "£";
            }
            else if (Globals.currency == "2")
            {
                currency = "Kč";
            }
            else if (Globals.currency == "3")
            {
                currency = "₽";
            }
            else if (Globals.currency == "4")
            {
                currency = "€";
            }
            else if (Globals.currency == "5")
            {
                currency = "zł";
            }
            else if (Globals.currency == "6")
            {
                currency = "kr";
            }
            else if (Globals.currency == "7")
            {
                currency = "$";
            }
            else if (Globals.currency == "8")
            {
                currency = "$";
            }
            else if (Globals.currency == "9")
            {
                currency = "¥";
            }

            // Both data files are expected in the same FilamenterosApp folder under the user's
            // Personal folder.
            string appFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string appFolderPath = Path.Combine(appFolder, "FilamenterosApp");
            string pathModels = Path.Combine(appFolderPath, "dataModels.txt");
            string pathSpools = Path.Combine(appFolderPath, "dataSpools.txt");

            int index = 1;

            FileInfo fI = new FileInfo(pathModels);
            // The models file must be over 5 bytes; the spool list is read but not needed here.
            if (fI.Length > 5)
            {
                var modelList = new List<ModelImage>();
                var spoolList = new List<SpoolImage>();

                modelList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ModelImage>>(System.IO.File.ReadAllText(pathModels));
                // This is read on the same branch as the models. Whenever dataModels.txt is over 5
                // bytes, dataSpools.txt must also exist and hold valid JSON, or the whole listing
                // throws.
                spoolList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SpoolImage>>(System.IO.File.ReadAllText(pathSpools));

                Console.WriteLine();

                // The header columns are 5, 25, 17, 14, 14 and 20 wide for ID and fields 75 to 79.
                // The row cells below are sized to put their bars in the same places.
                Console.Write(string.Format("{0, -5}", " ID"));
                Console.Write("|");
                Console.Write(string.Format("{0, -25}", language.Split(';')[75]));
                Console.Write("|");
                Console.Write(string.Format("{0, -17}", language.Split(';')[76]));
                Console.Write("|");
                Console.Write(string.Format("{0, -14}", language.Split(';')[77]));
                Console.Write("|");
                Console.Write(string.Format("{0, -14}", language.Split(';')[78]));
                Console.Write("|");
                Console.WriteLine(string.Format("{0, -20}", language.Split(';')[79]));

                Console.WriteLine("----------------------------------------------------------------------------------------------------");
                foreach (var item in modelList)
                {
                    // Each cell is a space, the padded value and a suffix. Name gives 1+23+1 = 25
                    // and time 1+15+1 = 17. The "(g) " cell is 1+9+4 = 14, and cost is 1+9+1+1+2 =
                    // 14 with a one-character symbol. A two-character symbol such as "Kč" makes
                    // the cost cell 15 wide. Math.Round(item.Cost, 2) turns 12.3456 into 12.35.
                    Console.WriteLine(" " + string.Format("{0, -3}", index) + " | " + string.Format("{0,-23}", item.Name) + " | " + string.Format("{0, -15}", item.Time) + " | " + string.Format("{0, -9}", item.Consumption) + "(g) | " + string.Format("{0, -9}", Math.Round(item.Cost, 2)) + "(" + currency + ") | " + string.Format("{0, -20}", item.FilamentUsed));
                    index++;
                }
            }
            else
            {
                // Shown whenever dataModels.txt is 5 bytes or smaller; dataSpools.txt is not read
                // on this branch.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(" -> Nothing to show or wrong data format");
                Console.ForegroundColor = ConsoleColor.White;
            }
        }
    }
}
