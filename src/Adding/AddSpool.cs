/*
 * Reads one filament spool's brand, color, price, weights, print temperatures and material from
 * the console, works out its cost per gram, and appends it to the JSON list in dataSpools.txt. The
 * prompts come from fields 39 to 47 of the language string chosen by Globals.language. The list is
 * reloaded and fully rewritten on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using static Filamenteros.Back.Globals;

namespace Filamenteros.Adding
{
    public class AddSpool
    {
        public void addSpool()
        {
            // Values "1" to "9" of Globals.language each pick one of nine language strings, which
            // is split on ';' to give the prompts.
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
            // This file must already exist, because FileInfo.Length below throws when it is
            // missing.
            string spoolPath = Path.Combine(resources, "dataSpools.txt");
            List <SpoolImage> image = new List<SpoolImage> ();
            SpoolImage spool = new SpoolImage();
            Console.WriteLine();
            Console.Write (language.Split(';')[39] + ": ");
            spool.Brand = Console.ReadLine();
            // An empty brand ends the method without saving anything.
            if(spool.Brand != "")
            {
                Console.Write (language.Split(';')[40] + ": ");
                spool.Color = Console.ReadLine();
                Console.Write (language.Split(';')[41] + ": ");
                // Cost is parsed as a decimal and the weights and temperatures as int, all using
                // the current culture, so the decimal separator follows the system settings.
                spool.Cost = decimal.Parse (Console.ReadLine ());
                Console.Write (language.Split(';')[42] + ": ");
                spool.Weight = int.Parse (Console.ReadLine ());
                Console.Write (language.Split(';')[43] + ": ");
                // WeightNow is only stored; the cost per gram below uses the full Weight.
                spool.WeightNow = int.Parse (Console.ReadLine ());
                Console.Write (language.Split(';')[44] + ": ");
                spool.NozzleTemp = int.Parse (Console.ReadLine ());
                Console.Write (language.Split(';')[45] + ": ");
                spool.BedTemp = int.Parse (Console.ReadLine ());
                Console.Write (language.Split(';')[46] + ": ");
                spool.Material = Console.ReadLine();
                // AddModel prices a model from this, e.g. 25 for 1000 g gives 0.025 a gram.
                spool.CostPerGram = (decimal)spool.Cost / spool.Weight;
                FileInfo spools = new FileInfo(spoolPath);
                // An empty file has no JSON array to read, so a new one-item list is written.
                if(spools.Length != 0)
                {
                    image = JsonConvert.DeserializeObject<List<SpoolImage>>(File.ReadAllText(spoolPath));
                }
                image.Add (spool);
                string json = JsonConvert.SerializeObject (image);
                // The rewrite keeps older spools in front, so the 1-based positions that AddModel
                // and EditModel use for existing spools stay the same.
                File.WriteAllText (spoolPath, json);
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine (language.Split(';')[47]);
                Console.ForegroundColor = ConsoleColor.White;
                Thread.Sleep(500);
                Console.Clear();
            }
        }
    }
}
