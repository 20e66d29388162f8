/*
 * Prompts on the console for one inventory item and its count, appends it to the JSON list kept in
 * dataInventory.txt under the FilamenterosApp folder, then shows a green confirmation and clears
 * the screen. The prompt texts come from one semicolon-separated language string picked by
 * Globals.language. On each call the stored list is read, extended and written back whole.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using static Filamenteros.Back.Globals;

namespace Filamenteros.Adding
{
    public class AddInventory
    {
        public void addInventory()
        {
            // Globals.language holds a menu choice from "1" to "9", and each choice maps to one
            // full language string. Every prompt below is one piece of that string, picked by
            // index after splitting on ';'.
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
            // The data file must already exist in this folder, because FileInfo.Length below
            // throws FileNotFoundException when the file is missing.
            string resources = Path.Combine(Path.Combine(path, "FilamenterosApp"));
            string filePath = Path.Combine(resources, "dataInventory.txt");
            List <InventoryImage> image = new List<InventoryImage> ();
            InventoryImage entry = new InventoryImage();
            Console.WriteLine();
            Console.Write (language.Split(';')[80] + ": ");
            entry.Item = Console.ReadLine();
            // An empty item name cancels the entry and leaves the file untouched.
            if(entry.Item != "")
            {
                Console.Write (language.Split(';')[81] + ": ");
                // The count is stored exactly as typed, as a string.
                entry.Count = Console.ReadLine();
                FileInfo file = new FileInfo(filePath);
                // An empty file has no JSON array to read, so a new one-item list is written.
                if(file.Length != 0)
                {
                    image = JsonConvert.DeserializeObject<List<InventoryImage>>(File.ReadAllText(filePath));
                }
                image.Add (entry);
                string json = JsonConvert.SerializeObject (image);
                // WriteAllText replaces the file, so the saved list holds the old entries followed
                // by the new one.
                File.WriteAllText (filePath, json);
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine (language.Split(';')[85]);
                Console.ForegroundColor = ConsoleColor.White;
                Thread.Sleep(500);
                Console.Clear();
            }
        }
    }
}
