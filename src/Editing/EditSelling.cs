/*
 * Edits one sale in the sales JSON file from console input, recomputes its cost to print and
 * profits, and rewrites the whole file. It prints the sales list through ShowSelling and asks for
 * a 1-based sale number. It then reads new values, where an empty answer keeps the stored field
 * and the name DeleteLine removes the record instead. Cost to print is rescaled from the old grams
 * to the new grams while its electricity part stays fixed. Prompts come from fixed fields of the
 * language line chosen by Globals.language.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Filamenteros.Back;
using Filamenteros.Images;
using Filamenteros.Showing;
using Newtonsoft.Json;

namespace Filamenteros.Editing
{
    public class EditSelling
    {
        /// <summary>
        /// These public fields keep the answers from the last call, so they stay set on the
        /// instance after editSelling returns.
        /// </summary>
        public string name;
        public string spoolUsed;
        public string Cons;
        public string ST;
        public string EC;
        public string CTP;
        public string POP;
        public string POA;
        public string SP;
        /// <summary>
        /// Grams stored on the record before the edit, used as the divisor when the filament cost
        /// is rescaled.
        /// </summary>
        public string ogCons;

        public decimal kwh = 0.12M;
        public decimal wattage = 240;
        public void editSelling()
        {
            // An unmatched language code keeps this placeholder, and indexing its split fields
            // throws IndexOutOfRangeException at the first localized prompt.
            string lang = "string";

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

            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var dataPath = Path.Combine(folderPath, "FilamenterosApp");

            string path = Path.Combine(dataPath, "dataSelling.txt");

            var sales = new List<SellingImage>();
            // The sales, spools and models files are all read here, and a missing one throws
            // before the list is shown.
            sales = JsonConvert.DeserializeObject<List<SellingImage>>(File.ReadAllText(path));

            string pathSpool = Path.Combine(dataPath, "dataSpools.txt");
            string pathModels = Path.Combine(dataPath, "dataModels.txt");

            var spools = new List<SpoolImage>();
            spools = JsonConvert.DeserializeObject<List<SpoolImage>>(File.ReadAllText(pathSpool));

            var models = new List<ModelImage>();
            models = JsonConvert.DeserializeObject<List<ModelImage>>(File.ReadAllText(pathModels));

            ShowSelling sh = new ShowSelling();

            sh.showSellingWithout();

            // Example: a sales file holding only [] is 2 bytes, so it takes the else branch.
            FileInfo fI = new FileInfo(path);

            // A sales file of 5 bytes or less blocks editing.
            if (fI.Length > 5)
            {
                Console.WriteLine("");
                Console.Write($"{lang.Split(';')[82]}: ");
                string saleToEdit = Console.ReadLine();
                Console.WriteLine();

                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.WriteLine($"{lang.Split(';')[49]}");
                Console.WriteLine($"{lang.Split(';')[50]}");
                Console.ForegroundColor = ConsoleColor.White;
                Console.WriteLine();

                // Positions are matched as text, so only an exact answer like "3" selects the
                // third sale; " 3", "03" or an unknown number matches nothing, and the method
                // returns without writing the file.
                for (int i = 1; i <= sales.Count; i++)
                {
                    if (i.ToString() == saleToEdit){

                        ogCons = sales[i-1].grams;

                        Console.Write($"{lang.Split(';')[97]}: ");
                        name = Console.ReadLine();
                        Console.WriteLine();

                        // On DeleteLine the other prompts are skipped, so Cons, ST and SP are not
                        // re-read.
                        if (name != "DeleteLine")
                        {
                            Console.WriteLine();
                            Console.Write($"{lang.Split(';')[98]}: ");
                            Cons = Console.ReadLine();
                            Console.WriteLine();

                            Console.Write($"{lang.Split(';')[99]}: ");
                            ST = Console.ReadLine();
                            Console.WriteLine();

                            Console.Write($"{lang.Split(';')[100]}: ");
                            SP = Console.ReadLine();
                        }

                        if (name == "DeleteLine")
                        {
                            // Removal shifts later sales down, so their numbers change once the
                            // file is saved.
                            sales.RemoveAt(i - 1);
                        }
                        else if (name != "DeleteLine")
                        {
                            // An empty answer leaves its stored field as it was; non-empty text is
                            // stored unchecked.
                            if(name != "")
                            {
                                sales[i - 1].name = name;
                            }

                            // spoolUsed is never read from the console here, so it stays null
                            // unless it is set elsewhere, and the spool list is not touched.
                            if (!string.IsNullOrEmpty(spoolUsed))
                            {
                                for (int j = 0; j <= spools.Count; j++)
                                {
                                    if (j.ToString() == spoolUsed)
                                    {
                                        sales[i - 1].spoolName = spools[j - 1].Color;
                                    }
                                }
                            }

                            if(Cons != "")
                            {
                                sales[i - 1].grams = Cons;
                            }

                            if(ST != "")
                            {
                                sales[i - 1].soldTimes = ST;
                            }

                            if(SP != "")
                            {
                                sales[i - 1].sellingPrice = SP;
                            }

                            // With no new grams, Cons takes the stored value, so the rescale below
                            // multiplies by a ratio of 1.
                            if(Cons == "")
                            {
                                Cons = sales[i - 1].grams;
                            }

                            // Example: a costToPrint of 3.50 with an electricity cost of 0.50
                            // gives 3.00 of filament; going from 100 g to 150 g yields 3.00 / 100
                            // * 150 = 4.50, plus 0.50 makes 5.00.
                            decimal onlyFilament = sales[i - 1].costToPrint - decimal.Parse(sales[i - 1].electricityCost);
                            // ogCons of "0" throws DivideByZeroException, and non-numeric grams
                            // throw FormatException. The parse follows the current culture.
                            // The electricity cost is added back to the scaled filament share.
                            decimal newCostToPrint = Math.Round((onlyFilament / decimal.Parse(ogCons) * decimal.Parse(Cons)), 2) + decimal.Parse(sales[i - 1].electricityCost);

                            // Profit comes from the new cost to print. For example,
                            // 10.00 - 5.00 = 5.00 per sale.
                            decimal ProfitOne = Math.Round((decimal.Parse(sales[i - 1].sellingPrice) - newCostToPrint), 2);

                            // Total profit multiplies the already rounded per-sale profit, e.g.
                            // 5.00 * 3 sold = 15.00; a non-numeric soldTimes throws
                            // FormatException, and nothing is saved.
                            decimal ProfitAll = Math.Round(ProfitOne * decimal.Parse(sales[i - 1].soldTimes), 2);

                            sales[i - 1].costToPrint = newCostToPrint;
                            // Profits are stored as strings in the current culture's format, while
                            // costToPrint stays a decimal.
                            sales[i - 1].profitOne = ProfitOne.ToString();
                            sales[i - 1].profitAll = ProfitAll.ToString();
                        }

                        Console.WriteLine($"{lang.Split(';')[59]}");
                        Thread.Sleep(750);

                        // The whole list is rewritten, whether a record was edited or removed.
                        var newJSON = JsonConvert.SerializeObject(sales);
                        File.WriteAllText(path, newJSON);

                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.WriteLine($"{lang.Split(';')[60]}: {saleToEdit}");
                        Console.ForegroundColor = ConsoleColor.White;
                        Thread.Sleep(1000);
                        Console.Clear();
                    }
                }
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Red;
                // This branch uses fixed English text rather than a language-line field.
                Console.WriteLine(" -> Cannot be edited");
                Console.ForegroundColor = ConsoleColor.White;
                Thread.Sleep(3000);
            }
        }
    }
}
