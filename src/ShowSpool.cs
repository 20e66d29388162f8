/*
 * Prints the saved spools as a console table with a coloured remaining-percentage column.
 * showSpool resolves the language string and currency symbol from Globals, reads dataSpools.txt
 * and builds header labels by position from the semicolon-separated language string. It writes one
 * row per spool, calling calculateRemaining with the row's 1-based number. That method reads and
 * deserializes the file again, finds the matching spool and sets the console foreground colour
 * before returning the percentage. The colour therefore applies to the whole row, and showSpool
 * resets it to white afterwards.
 */
using Filamenteros.Back;
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Filamenteros
{
    public class ShowSpool
    {
        public void showSpool()
        {
            // Both fall back to the literal "string" when the matching Globals code is outside "1"
            // to "9"; currency codes "7" and "8" both give "$".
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
            // Resolves to <Documents>/FilamenterosApp.
            string appFolderPath = Path.Combine (documentsPath, "FilamenterosApp");
            string spoolsPath = Path.Combine(appFolderPath, "dataSpools.txt");
            int entryCounter = 1;
            FileInfo fileInfo = new FileInfo(spoolsPath);
            // FileInfo.Length throws if dataSpools.txt is missing; five bytes or fewer, such as a
            // bare "[]", is treated as nothing to show.
            if(fileInfo.Length > 5)
            {
                List<SpoolImage> userSpools = new List<SpoolImage>();
                userSpools = JsonConvert.DeserializeObject<List<SpoolImage>>(File.ReadAllText(spoolsPath));
                Console.WriteLine();
                Console.Write(string.Format("{0, -5}", " ID"));
                Console.Write("|");
                // Labels are picked by index from the language string split on ';', so every
                // language string must keep its entries at these positions; each Split call
                // re-splits the whole string.
                Console.Write(string.Format("{0, -15}", " " + languageText.Split(';')[39]));
                Console.Write("|");
                Console.Write(string.Format("{0, -19}", " " + languageText.Split(';')[40]));
                Console.Write("|");
                Console.Write(string.Format("{0, -25}", " " + languageText.Split(';')[43]));
                Console.Write("|");
                Console.Write(string.Format("{0, -13}", " " + languageText.Split(';')[41]));
                Console.Write("|");
                Console.Write(string.Format("{0, -10}", " " + languageText.Split(';')[46]));
                Console.Write("|");
                Console.Write(string.Format("{0, -12}", " " + languageText.Split(';')[45]));
                Console.Write("|");
                Console.Write(string.Format("{0, -14}", " " + languageText.Split(';')[44]));
                Console.Write("|");
                Console.WriteLine(string.Format("{0, -12}", languageText.Split(';')[61] + " %"));
                Console.WriteLine("--------------------------------------------------------------------------------------------------------------------------------------");
                foreach (var b in userSpools)
                {
                    // calculateRemaining runs while this argument string is being built, so the
                    // colour it sets is already in effect when WriteLine prints the row; the white
                    // reset after the call keeps the next output uncoloured.
                    Console.WriteLine(" " + string.Format("{0, -3}", entryCounter) + " | " + string.Format("{0,-13}", b.Brand) + " | " + string.Format("{0, -17}", b.Color) + " | " + string.Format("{0, -20}", b.WeightNow) + "(g) | " + string.Format("{0, -8}", b.Cost) + "(" + currencyCut + ") | " + string.Format("{0, -8 }", b.Material) + " | " + string.Format("{0, -8}", b.BedTemp) + "°C | " + string.Format("{0, -10}", b.NozzleTemp) + "°C | " + string.Format("{0, -10}", calculateRemaining(entryCounter).ToString() + "%"));
                    Console.ForegroundColor = ConsoleColor.White;
                    entryCounter++;
                }
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(" -> Nothing to show or wrong data format");
                Console.ForegroundColor = ConsoleColor.White;
            }
        }

        /// <summary>
        /// Returns the percentage of the original weight still on the spool at 1-based position
        /// entryCounter and sets the console colour: green at 65 or more, yellow from 35 up to 65,
        /// red below 35. It re-reads the file on each call. If the position is past the end, it
        /// returns 0 and leaves the colour unchanged.
        /// </summary>
        private decimal calculateRemaining(int entryCounter)
        {
            string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string appFolderPath = Path.Combine (documentsPath, "FilamenterosApp");
            string spoolsPath = Path.Combine(appFolderPath, "dataSpools.txt");
            decimal remaining;
            int entryCounterHere = 1;

            List<SpoolImage> userSpools = new List<SpoolImage>();
            userSpools = JsonConvert.DeserializeObject<List<SpoolImage>>(File.ReadAllText(spoolsPath));
            
            // Walks the list with its own counter so positions match the numbering showSpool uses
            // for rows.
            foreach (var b in userSpools)
            {
                if(entryCounter == entryCounterHere)
                {
                    // The decimal cast keeps the fraction, where integer division would give 0
                    // whenever WeightNow is below Weight. Example: WeightNow 650 of Weight 1000
                    // gives 65.0, which is green; 349 of 1000 gives 34.9, which is red. A Weight
                    // of zero throws DivideByZeroException.
                    remaining = Math.Round(((decimal)b.WeightNow / b.Weight) * 100, 1);
                    if (remaining >= 65)
                    {
                        Console.ForegroundColor = ConsoleColor.Green;
                        return remaining;
                    }
                    else if(remaining >= 35 && remaining < 65)
                    {
                        Console.ForegroundColor = ConsoleColor.Yellow;
                        return remaining;
                    }
                    else
                    {
                        Console.ForegroundColor = ConsoleColor.Red;
                        return remaining;
                    }
                    
                }
                entryCounterHere++;
            }
            return 0.0m;
        }
    }
}
