/*
 * Lets the user update or remove one saved maintenance entry. It loads dataMaintanance.txt and
 * prints the entries through ShowMaintanance so one can be picked by its 1-based number. The typed
 * action and priority are stored in the public fields, applied to that entry, and the whole list
 * is written back. Prompts and messages are fields of the language string chosen from
 * Globals.language.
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
    /// Picks a saved maintenance entry by its 1-based row number and either deletes it or overwrites the
    /// fields given a non-empty value, then rewrites the whole file.
    /// </summary>
    public class EditMaintanance
    {
        /// <summary>
        /// Last action typed on this instance; the text DeleteLine is a command, not a value to
        /// store.
        /// </summary>
        public string maintananceAction;
        /// <summary>
        /// Last priority typed; it is not read when the action is DeleteLine.
        /// </summary>
        public string maintanancePriority;

        public void editMaintanance()
        {
            // Globals.language "1" to "9" selects one of nine language strings. The row prompt
            // uses field 82, the same as EditInventory, and the field prompts use 88 and 89.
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

            string path = Path.Combine(dataPath, "dataMaintanance.txt");

            var rows = new List<MaintananceImage>();
            // The file is read before the size check, so it must exist. The entries are only
            // touched once the check below passes.
            rows = JsonConvert.DeserializeObject<List<MaintananceImage>>(File.ReadAllText(path));
            ShowMaintanance show = new ShowMaintanance();
            show.showMaintanance();
            FileInfo fI = new FileInfo(path);
            // An empty file, or one holding just [] (2 bytes), stays at 5 bytes or less and is
            // reported as not editable for three seconds.
            if (fI.Length > 5)
            {
                Console.WriteLine("");
                Console.Write(lang.Split(';')[82] + ": ");
                string rowToEdit = Console.ReadLine();
                Console.WriteLine();
                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.WriteLine(lang.Split(';')[49]);
                Console.WriteLine(lang.Split(';')[50]);
                Console.ForegroundColor = ConsoleColor.White;
                Console.WriteLine();

                for (int i = 1; i <= rows.Count; i++)
                {
                    // Matching is by the exact text of the number, so "2" selects the second
                    // entry. Input that matches no entry skips the write and prints nothing more.
                    if (i.ToString() == rowToEdit)
                    {
                        Console.Write(lang.Split(';')[88] + ": ");
                        maintananceAction = Console.ReadLine();
                        Console.WriteLine();
                        // Typing exactly DeleteLine removes the row and skips the other prompt.
                        if (maintananceAction != "DeleteLine")
                        {
                            Console.Write(lang.Split(';')[89] + ": ");
                            maintanancePriority = Console.ReadLine();
                        }
                        Console.WriteLine();

                        if (maintananceAction == "DeleteLine")
                        {
                            // The loop keeps running over the shortened list, but no later i
                            // equals the same text, so only this entry is removed.
                            rows.RemoveAt(i - 1);
                        }
                        else if (maintananceAction != "DeleteLine")
                        {
                            // An empty answer keeps the stored value.
                            if (maintananceAction != "")
                            {
                                rows[i - 1].action = maintananceAction;
                            }

                            if (maintanancePriority != "")
                            {
                                // The priority is stored as typed text, like the action, without
                                // parsing.
                                rows[i - 1].priority = maintanancePriority;
                            }
                        }

                        Console.WriteLine(lang.Split(';')[59]);
                        Thread.Sleep(1000);

                        string output = JsonConvert.SerializeObject(rows);
                        // Overwriting the file with the edited list renumbers the later entries
                        // after a deletion.
                        File.WriteAllText(path, output);

                        Console.ForegroundColor = ConsoleColor.Green;
                        Console.WriteLine(lang.Split(';')[60] + ": " + rowToEdit);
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
