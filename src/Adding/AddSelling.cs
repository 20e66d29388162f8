/*
 * Records one sale of a saved model by appending it to a JSON list in the user's documents folder.
 * It picks the prompt text from the global language setting, reads the kWh price, loads the saved
 * models and lists them on screen. It then asks for a model number, a quantity and a unit price.
 * From the model's stored cost and print time it works out electricity cost and profit, adds the
 * record to the sales list and rewrites the sales file in full.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Filamenteros.Images;
using Newtonsoft.Json;
using static Filamenteros.Back.Globals;

namespace Filamenteros.Adding
{
    public class AddSelling
    {
        public string userSelectId;
        /// <summary>
        /// kwh is replaced from the stored price on every call; wattage is the printer draw in
        /// watts used in every electricity figure.
        /// </summary>
        public decimal kwh = 0.12m, wattage = 240;
        public decimal cost;
        public string filamentUsed;
        public void addSelling()
        {
            // Each language is one ';'-separated string, and its entries are picked by index below
            // (93 to 96).
            string language = "string";
            if(Filamenteros.Back.Globals.language == "1")
            {
                language = englishLanguage;
            }
            else if(Filamenteros.Back.Globals.language == "2")
            {
                language = czechLanguage;
            }
            else if(Filamenteros.Back.Globals.language == "3")
            {
                language = russianLanguage;
            }
            else if(Filamenteros.Back.Globals.language == "4")
            {
                language = frenchLanguage;
            }
            else if(Filamenteros.Back.Globals.language == "5")
            {
                language = spanishLanguage;
            }
            else if(Filamenteros.Back.Globals.language == "6")
            {
                language = polishLanguage;
            }
            else if(Filamenteros.Back.Globals.language == "7")
            {
                language = germanLanguage;
            }
            else if(Filamenteros.Back.Globals.language == "8")
            {
                language = swedishLanguage;
            }
            else if(Filamenteros.Back.Globals.language == "9")
            {
                language = norseLanguage;
            }
            // The stored price may hold a comma ("0,12") or a dot ("0.5").
            kwh = decimal.Parse(kwhPrice.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); //dokumenty
            string resources = Path.Combine(path, "FilamenterosApp");
            // Sales are kept as a single JSON array in this file, next to the spool and model
            // files.
            string sellingPath = Path.Combine(resources, "dataSelling.txt");
            List <SellingImage> sellingImage = new List<SellingImage> ();
            string spoolPath = Path.Combine(resources, "dataSpools.txt");
            string modelPath = Path.Combine(resources, "dataModels.txt");
            List <SpoolImage> spoolImage = new List<SpoolImage>();
            spoolImage = JsonConvert.DeserializeObject<List<SpoolImage>>(File.ReadAllText(spoolPath));
            List <ModelImage> modelImage = new List<ModelImage> ();
            modelImage = JsonConvert.DeserializeObject<List<ModelImage>>(File.ReadAllText(modelPath));
            SellingImage selling = new SellingImage();
            ShowModels sh = new ShowModels ();
            sh.showModels ();
            FileInfo modelInfo = new FileInfo(modelPath);
            // A length over 5 bytes counts as having models; an empty JSON array "[]" is only 2
            // bytes.
            if(modelInfo.Length > 5)
            {
                Console.WriteLine();
                Console.Write (language.Split(';')[93] + ": ");
                string modelName = Console.ReadLine();
                // An empty answer leaves without asking anything more or saving.
                if(modelName != "")
                {
                    Console.Write (language.Split(';')[94] + ": ");
                    // int.Parse throws on non-numeric input, and nothing here catches it.
                    int soldTimes = int.Parse (Console.ReadLine ());
                    Console.Write (language.Split(';')[95] + ": ");
                    int sellingPrice = int.Parse (Console.ReadLine ());
                    Console.WriteLine();
                    // The model is chosen by its 1-based position as typed, not by name.
                    for(int i = 1; i <= modelImage.Count; i++)
                    {
                        if(i.ToString() == modelName)
                        {
                            // Time is read as "hours:...", and only the hours part feeds the
                            // electricity cost.
                            string[] split = modelImage[i-1].Time.Split(':');
                            selling.name = modelImage[i-1].Name;
                            selling.spoolName = modelImage[i-1].FilamentUsed;
                            selling.grams = modelImage[i-1].Consumption;
                            selling.soldTimes = soldTimes.ToString();
                            selling.sellingPrice = sellingPrice.ToString();
                            // With 240 W, 5 hours and 0.12 per kWh this gives 240 * 5 / 1000 *
                            // 0.12 = 0.144, which rounds to 0.14.
                            selling.electricityCost = Math.Round (wattage * decimal.Parse (split[0]) / 1000 * kwh, 2).ToString ();
                            // Per-piece profit uses the unrounded electricity cost, for example 10
                            // - (3 + 0.144) = 6.856. Here the hours part must parse as an integer.
                            selling.profitOne = (sellingPrice - (modelImage[i-1].Cost + wattage * int.Parse (split[0]) / 1000 * kwh)).ToString();
                            // This is the per-piece profit times the quantity, so 6.856 * 3 =
                            // 20.568.
                            selling.profitAll = ((sellingPrice - (modelImage[i-1].Cost + wattage * int.Parse (split[0]) / 1000 * kwh)) * soldTimes).ToString();
                            // Print cost adds the rounded electricity string, parsed back, so 3 +
                            // 0.14 = 3.14.
                            selling.costToPrint = modelImage[i-1].Cost + decimal.Parse (selling.electricityCost);
                            selling.printingTime = modelImage[i-1].Time;
                            Thread.Sleep(500);
                        }
                    }
                    // soldTimes is set only when a model matched; otherwise nothing is saved.
                    if(selling.soldTimes == null)
                    {
                        return;
                    }
                    // FileInfo.Length throws if the sales file does not exist, so that file must
                    // already be present.
                    FileInfo sellingInfo = new FileInfo(sellingPath);
                    // An empty file starts a new one-item list. Otherwise the existing array is
                    // read, the new sale is appended and the whole file is written back.
                    if(sellingInfo.Length == 0)
                    {
                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.WriteLine (language.Split(';')[96]);
                        Console.ForegroundColor = ConsoleColor.White;
                        Thread.Sleep(500);
                        sellingImage.Add (selling);
                        string json = JsonConvert.SerializeObject (sellingImage);
                        File.WriteAllText (sellingPath, json);
                        Console.Clear();
                    }
                    else
                    {
                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.WriteLine (language.Split(';')[96]);
                        Console.ForegroundColor = ConsoleColor.White;
                        sellingImage = JsonConvert.DeserializeObject<List<SellingImage>>(File.ReadAllText(sellingPath));
                        sellingImage.Add (selling);
                        string json = JsonConvert.SerializeObject (sellingImage);
                        File.WriteAllText (sellingPath, json);
                        Thread.Sleep(500);
                        Console.Clear();
                    }
                }
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Red;
                // This message is fixed English text and does not come from the language table.
                Console.WriteLine (" -> Cannot be edited, missing models");
                Console.ForegroundColor = ConsoleColor.White;
                Thread.Sleep(3000);
            }
        }
    }
}
