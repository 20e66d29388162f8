/*
 * Lets the user change or delete one saved model. It loads dataModels.txt and dataSpools.txt and
 * lists the models through ShowModels so one can be picked by its 1-based number. It then asks for
 * a new name, time, consumption, cost and spool number, kept in the public fields. Non-empty
 * answers overwrite that model's values, a spool number is turned into that spool's color, and the
 * whole model list is written back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Filamenteros.Back;
using Newtonsoft.Json;

namespace Filamenteros.Editing
{
    /// <summary>
    /// Picks a saved model by its 1-based number and either deletes it or overwrites the fields
    /// given a non-empty value, then rewrites the whole model file.
    /// </summary>
    public class EditModel
    {
        /// <summary>
        /// Last name typed on this instance; DeleteLine here means remove the model.
        /// </summary>
        public string modelName;
        public string modelTime;
        public string modelConsumption;
        /// <summary>
        /// Cost is taken as text here and parsed to a decimal only when it is applied.
        /// </summary>
        public string modelCost;
        /// <summary>
        /// Holds a spool's list number, not a color; the color is looked up further down.
        /// </summary>
        public string modelFilament;

        public void editModel()
        {
            // Globals.language "1" to "9" picks one of nine language strings, which is split on
            // ';' to give the prompts and messages.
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

            string path = Path.Combine(dataPath, "dataModels.txt");
            string pathSpool = Path.Combine(dataPath, "dataSpools.txt");

            var models = new List<ModelImage>();
            models = JsonConvert.DeserializeObject<List<ModelImage>>(File.ReadAllText(path));
            var spools = new List<SpoolImage>();
            // Both files are read before the size check, so both must exist. The spools list is
            // only used once a spool number has been given.
            spools = JsonConvert.DeserializeObject<List<SpoolImage>>(File.ReadAllText(pathSpool));
            ShowModels showModels = new ShowModels();
            showModels.showModels();
            FileInfo fI = new FileInfo(path);
            // At 5 bytes or less, for example an empty file or one holding [], the models file
            // counts as empty and nothing can be edited.
            if (fI.Length > 5)
            {
                Console.WriteLine("");
                Console.Write(lang.Split(';')[48] + ": ");
                string modelToEdit = Console.ReadLine();
                Console.WriteLine();
                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.WriteLine(lang.Split(';')[49]);
                Console.WriteLine(lang.Split(';')[50]);
                Console.ForegroundColor = ConsoleColor.White;
                Console.WriteLine();

                for (int i = 1; i <= models.Count; i++)
                {
                    // The model number must match the text exactly, so "1" works but " 1" does
                    // not. With no match, nothing is written.
                    if (i.ToString() == modelToEdit)
                    {
                        Console.Write(lang.Split(';')[70] + ": ");
                        modelName = Console.ReadLine();
                        Console.WriteLine();
                        // Typing exactly DeleteLine as the name removes the row and skips the
                        // other prompts.
                        if (modelName != "DeleteLine")
                        {
                            Console.Write(lang.Split(';')[71] + ": ");
                            modelTime = Console.ReadLine();
                            Console.WriteLine();
                            Console.Write(lang.Split(';')[72] + ": ");
                            modelConsumption = Console.ReadLine();
                            Console.WriteLine();
                            Console.Write(lang.Split(';')[73] + ": ");
                            modelCost = Console.ReadLine();
                            Console.WriteLine();
                            Console.Write(lang.Split(';')[74] + ": ");
                            modelFilament = Console.ReadLine();
                        }
                        Console.WriteLine();

                        if (modelName == "DeleteLine")
                        {
                            // Removing the row leaves the loop running over a shorter list, but no
                            // later index equals the same text, so only one model is removed.
                            models.RemoveAt(i - 1);
                        }
                        else if (modelName != "DeleteLine")
                        {
                            // An empty answer keeps the stored value.
                            if (modelName != "")
                            {
                                models[i - 1].Name = modelName;
                            }

                            if (modelTime != "")
                            {
                                models[i - 1].Time = modelTime;
                            }

                            if (modelConsumption != "")
                            {
                                // Changing the consumption does not recompute the cost; the stored
                                // cost stays until a new one is typed.
                                models[i - 1].Consumption = modelConsumption;
                            }

                            if (modelCost != "")
                            {
                                // The typed cost replaces the stored one as it is, so typing 2.5
                                // stores 2.5 whatever the consumption or spool. Parsing uses the
                                // current culture.
                                models[i - 1].Cost = decimal.Parse(modelCost);
                            }

                            // The used filament is a spool's number as ShowSpool lists it; an empty
                            // spools file holds none.
                            if (modelFilament != "" && spools != null)
                            {
                                for (int j = 1; j <= spools.Count; j++)
                                {
                                    // For example, typing 2 stores the color of the second spool
                                    // in the file. A number that matches no spool keeps the old
                                    // filament.
                                    if (j.ToString() == modelFilament)
                                    {
                                        models[i - 1].FilamentUsed = spools[j - 1].Color;
                                    }
                                }
                            }
                        }

                        Console.WriteLine(lang.Split(';')[59]);
                        Thread.Sleep(1000);

                        string output = JsonConvert.SerializeObject(models);
                        // The model file is replaced by the edited list. Deleting a model shifts
                        // the numbers of later models down by one.
                        File.WriteAllText(path, output);

                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.WriteLine(lang.Split(';')[60] + ": " + modelToEdit);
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
