/*
 * Prints the saved sale records as a console table in two variants that share the same setup and
 * row layout. Each method resolves the language string and currency symbol from Globals and reads
 * dataSelling.txt when it holds more than five bytes. It then writes a header row, a rule and one
 * row per record with a 1-based id. showSelling adds a line naming the currency before the table
 * and a legend after it explaining each abbreviated column header. showSellingWithout prints only
 * the table and a trailing blank line. When the file is too short, both print the same red
 * message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Filamenteros.Back;
using Filamenteros.Images;
using Newtonsoft.Json;

namespace Filamenteros.Showing
{
    public class ShowSelling
    {
        /// <summary>
        /// Full view: currency line, table and legend. Language and currency fall back to the
        /// literal "string" when Globals holds a code outside "1" to "9"; currency codes "7" and
        /// "8" both map to "$".
        /// </summary>
        public void showSelling()
        {
            var languageText = "string";
            var currencyCut = "string";
            if(Globals.language == "1")
            {
                languageText = Globals.englishLanguage;
            }
            else if(Globals.language == "2")
            {
                languageText = Globals.czechLanguage;
            }
            else if(Globals.language == "3")
            {
                languageText = Globals.russianLanguage;
            }
            else if(Globals.language == "4")
            {
                languageText = Globals.frenchLanguage;
            }
            else if(Globals.language == "5")
            {
                languageText = Globals.spanishLanguage;
            }
            else if(Globals.language == "6")
            {
                languageText = Globals.polishLanguage;
            }
            else if(Globals.language == "7")
            {
                languageText = Globals.germanLanguage;
            }
            else if(Globals.language == "8")
            {
                languageText = Globals.swedishLanguage;
            }
            else if(Globals.language == "9")
            {
                languageText = Globals.norseLanguage;
            }
            if(Globals.currency == "1")
            {
                currencyCut = "£";
            }
            else if(Globals.currency == "2")
            {
                currencyCut = "Kč";
            }
            else if(Globals.currency == "3")
            {
                currencyCut = "₽";
            }
            else if(Globals.currency == "4")
            {
                currencyCut = "€";
            }
            else if(Globals.currency == "5")
            {
                currencyCut = "zł";
            }
            else if(Globals.currency == "6")
            {
                currencyCut = "kr";
            }
            else if(Globals.currency == "7")
            {
                currencyCut = "$";
            }
            else if(Globals.currency == "8")
            {
                currencyCut = "$";
            }
            else if(Globals.currency == "9")
            {
                currencyCut = "¥";
            }
            // Same data file as the selling section of the full export, so both read the same
            // records.
            string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string appFolderPath = Path.Combine (documentsPath, "FilamenterosApp");
            string sellingPath = Path.Combine(appFolderPath, "dataSelling.txt");
            // Row numbers start at 1 and are display positions only; they are not stored in the
            // records.
            int entryCounter = 1;
            FileInfo fileInfo = new FileInfo(sellingPath);
            // FileInfo.Length throws when dataSelling.txt is missing; a bare "[]" is 2 bytes and
            // takes the else branch.
            if(fileInfo.Length > 5)
            {
                List<SellingImage> userSelling = new List<SellingImage>();
                // Every record in the file is shown, in the order the file lists them.
                userSelling = JsonConvert.DeserializeObject<List<SellingImage>>(File.ReadAllText(sellingPath));
                Console.WriteLine();
                // The rows carry no currency tag, so this line is the only place the currency
                // appears in this view.
                Console.WriteLine("All prices are shown as " + currencyCut);
                Console.WriteLine();
                Console.Write(string.Format("{0, -5}", " ID"));
                Console.Write("|");
                // Only the first two labels come from the language string, at positions 101 and
                // 102; the remaining headers are fixed abbreviations explained by the legend
                // below.
                Console.Write(string.Format("{0, -23}", languageText.Split(';')[101]));
                Console.Write("|");
                Console.Write(string.Format("{0, -28}", languageText.Split(';')[102]));
                Console.Write("|");
                Console.Write(string.Format("{0, -10}", " Cons."));
                Console.Write("|");
                Console.Write(string.Format("{0, -5}", " *ST"));
                Console.Write("|");
                Console.Write(string.Format("{0, -8}", " *EC"));
                Console.Write("|");
                Console.Write(string.Format("{0, -12}", " *CTP"));
                Console.Write("|");
                Console.Write(string.Format("{0, -12}", " *POP"));
                Console.Write("|");
                Console.Write(string.Format("{0, -12}", " *POA"));
                Console.Write("|");
                Console.WriteLine(string.Format("{0, -12}", " *SP"));
                // The rule is a fixed dash line, so it does not follow changes to the column
                // widths above.
                Console.WriteLine("------------------------------------------------------------------------------------------------------------------------------------");
                foreach (var b in userSelling)
                {
                    // Each cell is padded two characters narrower than its header, because the " |
                    // " separators add a space on each side. For example, the name is padded to 21
                    // and plus two spaces fills the 23-wide header, and " " + id(3) + " " fills
                    // the 5-wide ID header. A value longer than its padding pushes every later
                    // column right.
                    Console.WriteLine(" " + string.Format("{0, -3}", entryCounter) + " | " + string.Format("{0,-21}", b.name) + " | " + string.Format("{0, -26}", b.spoolName) + " | " + string.Format("{0, -5}", b.grams) + "(g) | " + string.Format("{0, -3 }", b.soldTimes) + " | " + string.Format("{0, -6}", b.electricityCost) + " | " + string.Format("{0, -10}", b.costToPrint) + " | " + string.Format("{0, -10}", b.profitOne) + " | " + string.Format("{0, -10}", b.profitAll) + " | " + string.Format("{0, -10}", b.sellingPrice));
                    Console.ForegroundColor = ConsoleColor.White;
                    entryCounter++;
                }
                Console.WriteLine();
                Console.WriteLine("------------------------------------------------------------------------------------------------------------------------------------");
                Console.WriteLine();
                // Legend: each abbreviation is padded to ten characters and followed by its
                // explanation from positions 103 to 109 of the language string, in the same order
                // as the header columns.
                Console.Write(string.Format("{0, -10}", "*Cons."));
                Console.WriteLine(languageText.Split(';')[103]);
                Console.Write(string.Format("{0, -10}", "*ST."));
                Console.WriteLine(languageText.Split(';')[104]);
                Console.Write(string.Format("{0, -10}", "*EC."));
                Console.WriteLine(languageText.Split(';')[105]);
                Console.Write(string.Format("{0, -10}", "*CTP."));
                Console.WriteLine(languageText.Split(';')[106]);
                Console.Write(string.Format("{0, -10}", "*POP."));
                Console.WriteLine(languageText.Split(';')[107]);
                Console.Write(string.Format("{0, -10}", "*POA."));
                Console.WriteLine(languageText.Split(';')[108]);
                Console.Write(string.Format("{0, -10}", "*SP."));
                Console.WriteLine(languageText.Split(';')[109]);
                Console.WriteLine();
            }
            else
            {
                // Reached for a file of five bytes or fewer; the colour is restored to white so
                // later output is unaffected.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(" -> Nothing to show or wrong data format");
                Console.ForegroundColor = ConsoleColor.White;
            }
        }

        /// <summary>
        /// Table-only variant: same lookups, file check, header and rows as showSelling, without
        /// the currency line or the legend.
        /// </summary>
        public void showSellingWithout()
        {
            var languageText = "string";
            var currencyCut = "string";
            if(Globals.language == "1")
            {
                languageText = Globals.englishLanguage;
            }
            else if(Globals.language == "2")
            {
                languageText = Globals.czechLanguage;
            }
            else if(Globals.language == "3")
            {
                languageText = Globals.russianLanguage;
            }
            else if(Globals.language == "4")
            {
                languageText = Globals.frenchLanguage;
            }
            else if(Globals.language == "5")
            {
                languageText = Globals.spanishLanguage;
            }
            else if(Globals.language == "6")
            {
                languageText = Globals.polishLanguage;
            }
            else if(Globals.language == "7")
            {
                languageText = Globals.germanLanguage;
            }
            else if(Globals.language == "8")
            {
                languageText = Globals.swedishLanguage;
            }
            else if(Globals.language == "9")
            {
                languageText = Globals.norseLanguage;
            }
            if(Globals.currency == "1")
            {
                currencyCut = "£";
            }
            else if(Globals.currency == "2")
            {
                currencyCut = "Kč";
            }
            else if(Globals.currency == "3")
            {
                currencyCut = "₽";
            }
            else if(Globals.currency == "4")
            {
                currencyCut = "€";
            }
            else if(Globals.currency == "5")
            {
                currencyCut = "zł";
            }
            else if(Globals.currency == "6")
            {
                currencyCut = "kr";
            }
            else if(Globals.currency == "7")
            {
                currencyCut = "$";
            }
            else if(Globals.currency == "8")
            {
                currencyCut = "$";
            }
            else if(Globals.currency == "9")
            {
                currencyCut = "¥";
            }
            string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string appFolderPath = Path.Combine (documentsPath, "FilamenterosApp");
            string sellingPath = Path.Combine(appFolderPath, "dataSelling.txt");
            int entryCounter = 1;
            FileInfo fileInfo = new FileInfo(sellingPath);
            // Same threshold as showSelling: FileInfo.Length throws on a missing file, and five
            // bytes or fewer prints the red message.
            if(fileInfo.Length > 5)
            {
                List<SellingImage> userSelling = new List<SellingImage>();
                userSelling = JsonConvert.DeserializeObject<List<SellingImage>>(File.ReadAllText(sellingPath));
                Console.WriteLine();
                Console.Write(string.Format("{0, -5}", " ID"));
                Console.Write("|");
                // Header labels 101 and 102 come from the language string; the other headers are
                // fixed abbreviations, left unexplained here because this variant prints no
                // legend.
                Console.Write(string.Format("{0, -23}", languageText.Split(';')[101]));
                Console.Write("|");
                Console.Write(string.Format("{0, -28}", languageText.Split(';')[102]));
                Console.Write("|");
                Console.Write(string.Format("{0, -10}", " Cons."));
                Console.Write("|");
                Console.Write(string.Format("{0, -5}", " *ST"));
                Console.Write("|");
                Console.Write(string.Format("{0, -8}", " *EC"));
                Console.Write("|");
                Console.Write(string.Format("{0, -12}", " *CTP"));
                Console.Write("|");
                Console.Write(string.Format("{0, -12}", " *POP"));
                Console.Write("|");
                Console.Write(string.Format("{0, -12}", " *POA"));
                Console.Write("|");
                Console.WriteLine(string.Format("{0, -12}", " *SP"));
                Console.WriteLine("------------------------------------------------------------------------------------------------------------------------------------");
                foreach (var b in userSelling)
                {
                    // Same padding as showSelling, so both views line up under identical headers;
                    // e.g. soldTimes padded to 3 plus a space on each side fills the 5-wide *ST
                    // header.
                    Console.WriteLine(" " + string.Format("{0, -3}", entryCounter) + " | " + string.Format("{0,-21}", b.name) + " | " + string.Format("{0, -26}", b.spoolName) + " | " + string.Format("{0, -5}", b.grams) + "(g) | " + string.Format("{0, -3 }", b.soldTimes) + " | " + string.Format("{0, -6}", b.electricityCost) + " | " + string.Format("{0, -10}", b.costToPrint) + " | " + string.Format("{0, -10}", b.profitOne) + " | " + string.Format("{0, -10}", b.profitAll) + " | " + string.Format("{0, -10}", b.sellingPrice));
                    Console.ForegroundColor = ConsoleColor.White;
                    entryCounter++;
                }
                // Trailing blank line separates the table from whatever the caller prints next.
                Console.WriteLine();
            }
            else
            {
                // Same red message as showSelling, with the colour reset to white afterwards.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(" -> Nothing to show or wrong data format");
                Console.ForegroundColor = ConsoleColor.White;
            }
        }
    }
}
