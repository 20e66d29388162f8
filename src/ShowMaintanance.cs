/*
 * Lists the maintenance records as a numbered table with an action column and a priority column.
 * Headings come from fields 86 and 87 of the text table chosen by Globals.language. The records
 * come from dataMaintanance.txt in the FilamenterosApp folder, deserialized with Newtonsoft.Json
 * as a list of MaintananceImage. A file of 5 bytes or less produces a red message instead of the
 * table.
 */
using Filamenteros.Back;
using System;
using System.Collections.Generic;
using System.IO;

namespace Filamenteros
{ 
    public class ShowMaintanance
    {
        public void showMaintanance()
        {
            // Same mapping as the main menu; reading fields 86 and 87 requires a table with at
            // least 88 fields.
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
            // This file sits in the same FilamenterosApp folder as the other data files, under the
            // user's Personal folder.
            string pathMaintanance = Path.Combine(Path.Combine(appFolder, "FilamenterosApp"), "dataMaintanance.txt");

            int index = 1;

            FileInfo fI = new FileInfo(pathMaintanance);
            // Length throws FileNotFoundException if the file is missing. Anything from 0 to 5
            // bytes, such as an empty list "[]", takes the red-message branch.
            if (fI.Length > 5)
            {
                var maintananceImageList = new List<MaintananceImage>();

                maintananceImageList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MaintananceImage>>(System.IO.File.ReadAllText(pathMaintanance));

                Console.WriteLine();

                // The ID header is padded to 5 and the action header to 30. Each row writes " " +
                // 3 + " " and " " + 28 + " ", so its bars fall under the header bars.
                Console.Write(string.Format("{0, -5}", " ID"));
                Console.Write("|");
                Console.Write(string.Format("{0, -30}", language.Split(';')[86]));
                Console.Write("|");
                Console.WriteLine(string.Format("{0, -35}", language.Split(';')[87]));

                Console.WriteLine("-------------------------------------------------");
                foreach (var item in maintananceImageList)
                {
                    // Priority is the last column, so its padding of 10 against a 35-wide header
                    // only adds trailing spaces and moves no bar.
                    Console.WriteLine(" " + string.Format("{0, -3}", index) + " | " + string.Format("{0,-28}", item.action) + " | " + string.Format("{0, -10}", item.priority));
                    index++;
                }
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(" -> Nothing to show or wrong data format");
                Console.ForegroundColor = ConsoleColor.White;
            }
        }
    }
}
