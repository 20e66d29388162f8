/*
 * Adds a printed model that is priced from one of the saved spools. It loads dataSpools.txt, shows
 * the spools through ShowSpool so the user can pick one by number, then reads the model's name,
 * filament consumption and print time. The chosen spool's cost per gram times the consumption
 * gives the model's cost, and the spool's color is stored as the filament used. The model is then
 * appended to the JSON list in dataModels.txt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using static Filamenteros.Back.Globals;

namespace Filamenteros.Adding
{
    public class AddModel
    {
        public void addModel()
        {
            // Globals.language "1" to "9" selects one language string; the prompts and messages
            // here are fields 64 to 69 of it after splitting on ';'.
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
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string resources = Path.Combine(Path.Combine(path, "FilamenterosApp"));
            string modelPath = Path.Combine(resources, "dataModels.txt");
            string spoolPath = Path.Combine(resources, "dataSpools.txt");
            List <ModelImage> image = new List<ModelImage> ();
            List <SpoolImage> spoolImage = new List<SpoolImage>();
            // The spools file is read before its size is checked, so it must exist. Its content is
            // only used after the size check below passes.
            spoolImage = JsonConvert.DeserializeObject<List<SpoolImage>>(File.ReadAllText(spoolPath));
            ModelImage model = new ModelImage();
            // ShowSpool displays the spools before the user is asked to choose one by its number.
            ShowSpool sh = new ShowSpool ();
            sh.showSpool ();
            FileInfo spoolInfo = new FileInfo(spoolPath);
            // A model is priced from a spool, so a spools file of 5 bytes or less blocks adding.
            if(spoolInfo.Length > 5)
            {
                Console.WriteLine();
                Console.Write (language.Split(';')[64] + ": ");
                string spoolId = Console.ReadLine();
                // An empty spool number ends the method with nothing saved.
                if(spoolId != "")
                {
                    Console.Write (language.Split(';')[65] + ": ");
                    model.Name = Console.ReadLine();
                    Console.Write (language.Split(';')[66] + ": ");
                    // Consumption is stored as typed text, but it must parse as a decimal for the
                    // cost calculation below.
                    model.Consumption = Console.ReadLine();
                    // Hours:minutes, e.g. 1:30; AddSelling reads the whole hours before the colon.
                    Console.Write (language.Split(';')[67] + ": ");
                    model.Time = Console.ReadLine();
                    Console.WriteLine (language.Split(';')[68]);
                    // The spool is chosen by its 1-based position as ShowSpool lists it.
                    for(int i = 1; i <= spoolImage.Count; i++)
                    {
                        if(i.ToString() == spoolId)
                        {
                            // For example, a consumption of 40 with a spool costing 0.025 a gram
                            // gives a cost of 1.000. Matching is by exact text, so " 2" or "02"
                            // finds no spool.
                            model.Cost = decimal.Parse (model.Consumption) * spoolImage[i-1].CostPerGram;
                            model.FilamentUsed = spoolImage[i-1].Color;
                        }
                    }
                    // A number that matches no spool leaves the model unpriced, so nothing is saved.
                    if(model.FilamentUsed == null)
                    {
                        return;
                    }
                    Console.ForegroundColor = ConsoleColor.Green;
                    // The success message is printed before the file is written.
                    Console.WriteLine (language.Split(';')[69]);
                    Console.ForegroundColor = ConsoleColor.White;
                    FileInfo models = new FileInfo(modelPath);
                    // An empty file has no JSON array to read, so a new one-item list is written.
                    if(models.Length != 0)
                    {
                        image = JsonConvert.DeserializeObject<List<ModelImage>>(File.ReadAllText(modelPath));
                    }
                    image.Add (model);
                    string json = JsonConvert.SerializeObject (image);
                    // The file is rewritten with every earlier model plus the new one at the end.
                    File.WriteAllText (modelPath, json);
                    Thread.Sleep(500);
                    Console.Clear();
                }
            }
            else
            {
                // This red notice is fixed English text, not taken from the language string, and
                // it stays on screen for three seconds.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine (" -> Cannot be added, missing spools");
                Console.ForegroundColor = ConsoleColor.White;
                Thread.Sleep(3000);
            }
        }
    }
}
