/*
 * Prints the inventory records as a table. It picks the column headings from the text table
 * selected by Globals.language and reads dataInventory.txt from the FilamenterosApp folder. That
 * file is deserialized with Newtonsoft.Json as a list of InventoryImage, and each record becomes
 * one numbered row. A file of 5 bytes or less gets a red message instead. The method only writes
 * and returns; Program adds the pause after it.
 */
using Filamenteros.Back;
using System;
using System.Collections.Generic;
using System.IO;

namespace Filamenteros
{ 
    public class ShowInventory
    {
        public void showInventory()
        {
            // Uses the same code-to-table mapping as the main menu. The headings below read fields
            // 80 and 81, so the chosen table needs at least 82 fields.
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
            string appFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The path is Personal\FilamenterosApp\dataInventory.txt.
            string pathInventory = Path.Combine(Path.Combine(appFolder, "FilamenterosApp"), "dataInventory.txt");

            // Row numbers start at 1 and count positions in the deserialized list; they are not
            // read from the records.
            int index = 1;
            FileInfo fI = new FileInfo(pathInventory);
            // FileInfo.Length throws FileNotFoundException when the file is absent, so the file
            // must exist before this runs. The size test also treats an empty JSON list "[]" (2
            // bytes) as nothing to show.
            if (fI.Length > 5)
            {
                var inventoryList = new List<InventoryImage>();

                // This result replaces the empty list created above. Malformed JSON makes
                // DeserializeObject throw instead of reaching the red message, which covers only
                // the size test.
                inventoryList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<InventoryImage>>(System.IO.File.ReadAllText(pathInventory));

                Console.WriteLine();

                // Each row field is padded two less than its header column, because a space is
                // written on each side of it. So " " + 3 + " " fills the 5-wide ID column and " "
                // + 38 + " " the 40-wide item column, and the bars line up.
                Console.Write(string.Format("{0, -5}", " ID"));
                Console.Write("|");
                Console.Write(string.Format("{0, -40}", language.Split(';')[80]));
                Console.Write("|");
                Console.WriteLine(string.Format("{0, -8}", language.Split(';')[81]));

                Console.WriteLine("-------------------------------------------------------");
                foreach (var item in inventoryList)
                {
                    // The count gets an "x" suffix, so 3 prints as "3x". Padding never truncates,
                    // so an index above 999 or an item longer than 38 characters widens its cell
                    // and pushes the bars right.
                    Console.WriteLine(" " + string.Format("{0, -3}", index) + " | " + string.Format("{0,-38}", item.Item) + " | " + string.Format("{0, -15}", item.Count + "x"));
                    index++;
                }
            }
            else
            {
                // The message is fixed English text, whatever table was chosen, and the color is
                // set back to White afterwards.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(" -> Nothing to show or wrong data format");
                Console.ForegroundColor = ConsoleColor.White;
            }
        }
    }
}
