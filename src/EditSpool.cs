/*
 * Edits or deletes one spool record in the JSON list kept in dataSpools.txt under the user's
 * Personal folder, driving the whole exchange through console prompts. It picks a language text
 * from Back.Globals by the language code, then uses numbered entries of that semicolon-separated
 * text for every prompt and message. The list is read into memory, the user chooses a spool by its
 * 1-based position, and each non-empty answer overwrites the matching property. The whole list is
 * then serialized again and written over the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json;

namespace Filamenteros
{
    public class EditSpool
    {
        /// <summary>
        /// These public fields hold the raw text of the most recent answers; they are instance
        /// state, so a field not asked for on a later call on the same instance keeps its earlier
        /// value.
        /// </summary>
        public string spoolBrand;
        public string spoolColor;
        public string spoolCost;
        public string spoolWeight;
        public string spoolCurrentWeight;
        public string spoolNozzleTemp;
        public string spoolBedTemp;
        public string spoolMaterial;

        public void editSpool()
        {
            // Only codes "1" to "9" replace this placeholder with a language text; any other code
            // leaves it as it is.
            string languageToUse = "string";
            if (Back.Globals.language == "1")
            {
                languageToUse = Back.Globals.englishLanguage;
            }
            else if (Back.Globals.language == "2")
            {
                languageToUse = Back.Globals.czechLanguage;
            }
            else if (Back.Globals.language == "3")
            {
                languageToUse = Back.Globals.russianLanguage;
            }
            else if (Back.Globals.language == "4")
            {
                languageToUse = Back.Globals.frenchLanguage;
            }
            else if (Back.Globals.language == "5")
            {
                languageToUse = Back.Globals.spanishLanguage;
            }
            else if (Back.Globals.language == "6")
            {
                languageToUse = Back.Globals.polishLanguage;
            }
            else if (Back.Globals.language == "7")
            {
                languageToUse = Back.Globals.germanLanguage;
            }
            else if (Back.Globals.language == "8")
            {
                languageToUse = Back.Globals.swedishLanguage;
            }
            else if (Back.Globals.language == "9")
            {
                languageToUse = Back.Globals.norseLanguage;
            }

            string folderPathRead = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The same path is used both for reading and for the final write, so saving replaces
            // the file that was loaded.
            string destinationPathRead = Path.Combine(Path.Combine(folderPathRead, "FilamenterosApp"), "dataSpools.txt");

            List<SpoolImage> outputListSpools = new List<SpoolImage>();
            // The list is loaded before showSpool runs, so the edit works on the file's contents
            // as of this moment.
            outputListSpools = JsonConvert.DeserializeObject<List<SpoolImage>>(File.ReadAllText(destinationPathRead));
            ShowSpool showSpools = new ShowSpool();
            showSpools.showSpool();
            FileInfo infoReader = new FileInfo(destinationPathRead);
            // The check is on the file's size in bytes, not on the list's count; an empty JSON
            // list "[]" is 2 bytes and falls through to the "Cannot be edited" branch.
            if (infoReader.Length > 5) 
            {
                Console.WriteLine("");
                Console.Write(languageToUse.Split(';')[48] + ": ");
                string spoolToEdit = Console.ReadLine();
                Console.WriteLine();
                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.WriteLine(languageToUse.Split(';')[49]);
                Console.WriteLine(languageToUse.Split(';')[50]);
                Console.ForegroundColor = ConsoleColor.White;
                Console.WriteLine();

                // Matching is by exact string, so "3" selects i = 3 and list index 2, while " 3"
                // or "03" match no i and the method ends without saving anything.
                for (int i = 1; i <= outputListSpools.Count; i++)
                {
                    if (i.ToString() == spoolToEdit)
                    {
                        Console.Write(languageToUse.Split(';')[51] + ": ");
                        spoolBrand = Console.ReadLine();
                        Console.WriteLine();
                        // Typing DeleteLine as the brand skips the other seven prompts.
                        if (spoolBrand != "DeleteLine")
                        {
                            Console.Write(languageToUse.Split(';')[52] + ": ");
                            spoolColor = Console.ReadLine();
                            Console.WriteLine();
                            Console.Write(languageToUse.Split(';')[53] + ": ");
                            spoolCost = Console.ReadLine();
                            Console.WriteLine();
                            Console.Write(languageToUse.Split(';')[54] + ": ");
                            spoolWeight = Console.ReadLine();
                            Console.WriteLine();
                            Console.Write(languageToUse.Split(';')[55] + ": ");
                            spoolCurrentWeight = Console.ReadLine();
                            Console.WriteLine();
                            Console.Write(languageToUse.Split(';')[56] + ": ");
                            spoolNozzleTemp = Console.ReadLine();
                            Console.WriteLine();
                            Console.Write(languageToUse.Split(';')[57] + ": ");
                            spoolBedTemp = Console.ReadLine();
                            Console.WriteLine();
                            Console.Write(languageToUse.Split(';')[58] + ": ");
                            spoolMaterial = Console.ReadLine();
                        }
                        Console.WriteLine();

                        // After RemoveAt the loop goes on over the shorter list, but no later i
                        // can equal the same input string, so only one entry is removed.
                        if (spoolBrand == "DeleteLine")
                        {
                            outputListSpools.RemoveAt(i - 1);
                        }
                        else if (spoolBrand != "DeleteLine")
                        {
                            // An empty answer keeps the stored value, so pressing Enter leaves
                            // that property unchanged.
                            if (spoolBrand != "")
                            {
                                outputListSpools[i - 1].Brand = spoolBrand;
                            }

                            if (spoolColor != "")
                            {
                                outputListSpools[i - 1].Color = spoolColor;
                            }

                            if (spoolCost != "")
                            {
                                // decimal.Parse throws on non-numeric text, ending the method
                                // before anything is saved; fields set before it stay changed
                                // only in memory.
                                outputListSpools[i - 1].Cost = decimal.Parse(spoolCost);
                            }

                            if (spoolWeight != "")
                            {
                                // The weight and temperature properties take int.Parse, so an
                                // answer with a decimal part such as "250.5" throws just as a
                                // non-numeric cost does.
                                outputListSpools[i - 1].Weight = int.Parse(spoolWeight);
                            }

                            if (spoolCurrentWeight != "")
                            {
                                outputListSpools[i - 1].WeightNow = int.Parse(spoolCurrentWeight);
                            }

                            if (spoolNozzleTemp != "")
                            {
                                outputListSpools[i - 1].NozzleTemp = int.Parse(spoolNozzleTemp);
                            }

                            if (spoolBedTemp != "")
                            {
                                outputListSpools[i - 1].BedTemp = int.Parse(spoolBedTemp);
                            }

                            if (spoolMaterial != "")
                            {
                                outputListSpools[i - 1].Material = spoolMaterial;
                            }
                        }

                        Console.WriteLine(languageToUse.Split(';')[59]);
                        // The pauses give the user time to read each message before Console.Clear
                        // wipes the screen.
                        Thread.Sleep(1000);

                        // The entire list, not just the changed entry, is serialized and written,
                        // replacing the file's previous contents.
                        string output = JsonConvert.SerializeObject(outputListSpools);
                        File.WriteAllText(destinationPathRead, output);

                        Console.ForegroundColor = ConsoleColor.Green;
                        // The confirmation echoes the number the user typed, which for a deletion
                        // is the position the entry held before removal.
                        Console.WriteLine(languageToUse.Split(';')[60] + ": " + spoolToEdit);
                        Console.ForegroundColor = ConsoleColor.White;
                        Thread.Sleep(1000);
                        Console.Clear();
                    }
                }
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(" -> Cannot be edited");
                Console.ForegroundColor = ConsoleColor.White;
                Thread.Sleep(3000);
            }
        }
    }
}
