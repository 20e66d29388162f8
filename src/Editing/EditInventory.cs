/*
 * Lets the user change or remove one saved inventory row. The list is loaded from
 * dataInventory.txt, and ShowInventory prints it so a row can be picked by its 1-based number. The
 * answers are kept in the two public fields and then applied to that row. The whole list is
 * serialized back over the file, with progress and success messages taken from the language
 * string.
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
    /// Picks a saved inventory item by its 1-based row number and either deletes it or overwrites the
    /// fields given a non-empty value, then rewrites the whole file.
    /// </summary>
    public class EditInventory
    {
        /// <summary>
        /// Holds the last name typed on this instance, or the DeleteLine command; it is filled each
        /// time a row is picked.
        /// </summary>
        public string itemName;
        /// <summary>
        /// Holds the last count typed; it is not read when the name is DeleteLine.
        /// </summary>
        public string itemCount;

        public void editInventory()
        {
            // Globals.language "1" to "9" picks one of nine language strings, and the prompts are
            // indexed fields of it after splitting on ';'.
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

            string path = Path.Combine(dataPath, "dataInventory.txt");

            var rows = new List<InventoryImage>();
            // The file is read before its size is checked, so it must exist. The rows are only
            // used inside the size check, so an empty file never reaches the loop.
            rows = JsonConvert.DeserializeObject<List<InventoryImage>>(File.ReadAllText(path));
            ShowInventory show = new ShowInventory();
            show.showInventory();
            FileInfo fI = new FileInfo(path);
            // A file holding only an empty array, [], is 2 bytes long, so it falls under this
            // limit and counts as having nothing to edit.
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
                    // The typed number is matched as exact text, so "3" picks the third row but "
                    // 3" or "03" picks none. With no match the file is left unchanged and no
                    // message appears.
                    if (i.ToString() == rowToEdit)
                    {
                        Console.Write(lang.Split(';')[83] + ": ");
                        itemName = Console.ReadLine();
                        Console.WriteLine();
                        // Typing exactly DeleteLine removes the row and skips the other prompt.
                        if (itemName != "DeleteLine")
                        {
                            Console.Write(lang.Split(';')[84] + ": ");
                            itemCount = Console.ReadLine();
                        }
                        Console.WriteLine();

                        if (itemName == "DeleteLine")
                        {
                            // After the removal the loop goes on over the shorter list, but no
                            // later index equals the same text, so no second row is touched.
                            rows.RemoveAt(i - 1);
                        }
                        else if (itemName != "DeleteLine")
                        {
                            // An empty answer keeps the stored value.
                            if (itemName != "")
                            {
                                rows[i - 1].Item = itemName;
                            }

                            if (itemCount != "")
                            {
                                rows[i - 1].Count = itemCount;
                            }
                        }

                        Console.WriteLine(lang.Split(';')[59]);
                        Thread.Sleep(1000);

                        string output = JsonConvert.SerializeObject(rows);
                        // The file is replaced by the edited list. A deleted row shifts the number
                        // of every later row down by one.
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
