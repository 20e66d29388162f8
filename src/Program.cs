/*
 * Runs the whole program as a console menu. After one setup call, an endless loop reloads the
 * settings and picks one semicolon-separated text table by the language code in Globals. It then
 * draws a centered header and a numbered main menu from that table's fields. Each choice either
 * opens a submenu with its own loop, runs a single action, shows an info screen or ends the
 * process. Five of the submenus share one shape: add, edit, show and export each go to a separate
 * class, and the last option returns to the main menu. Every label and prompt is read by field
 * index from the table chosen at the top of each pass.
 */
using System;
using Filamenteros.Adding;
using Filamenteros.Back;
using Filamenteros.Exporting;
using Filamenteros.Editing;
using Filamenteros.Showing;

namespace Filamenteros
{
    class Program
    {
        /// <summary>
        /// The window title set here lasts for the whole session, since nothing else in this file
        /// assigns Console.Title.
        /// </summary>
        static void Main(string[] args)
        {
            Console.Title = "Filamenteros version beta-0.9.0";
            appStart();
            Console.ReadLine();
        }

        /// <summary>
        /// Nothing ever breaks out of the outer loop, and every inner break leaves only a submenu.
        /// So after each action control comes back here to reload settings and redraw the main
        /// menu, until the "9" branch ends the process.
        /// </summary>
        public static void appStart()
        {
            // Called once, before the loop. It runs ahead of the settings read and every data file
            // access below, not on each redraw.
            FolderInitialize folderInitialize = new FolderInitialize();
            folderInitialize.CreateFolder();

            while (true)
            {
                // Starts each pass from a blank window, whatever the previous screen or action
                // left on it.
                Console.Clear();

                //Read language
                setupGlobals setup = new setupGlobals();
                // Runs on every pass, before Globals.language is tested, so whatever it loads
                // applies the next time the main menu is drawn.
                setup.readGlobals();
                string choose;
                // This placeholder is kept only when Globals.language matches none of the codes
                // "1" to "9". It holds no ';', so the field reads below depend on one of those
                // codes being set.
                string language = "string";
                // Maps the code to one text table. The table must hold at least 123 ';'-separated
                // fields, because this menu reads indexes up to 122 on the info screen. A shorter
                // table throws IndexOutOfRangeException at the first missing index.
                if (Globals.language == "1")
                {
                    language = Globals.englishLanguage;
                }
                else if (Globals.language == "2")
                {
                    language = Globals.czechLanguage;
                }
                else if (Globals.language == "3")
                {
                    language = Globals.russianLanguage;
                }
                else if (Globals.language == "4")
                {
                    language = Globals.frenchLanguage;
                }
                else if (Globals.language == "5")
                {
                    language = Globals.spanishLanguage;
                }
                else if (Globals.language == "6")
                {
                    language = Globals.polishLanguage;
                }
                else if (Globals.language == "7")
                {
                    language = Globals.germanLanguage;
                }
                else if (Globals.language == "8")
                {
                    language = Globals.swedishLanguage;
                }
                else if (Globals.language == "9")
                {
                    language = Globals.norseLanguage;
                }
                // Set before the first write of each pass. This lets characters outside ASCII,
                // such as the © sign below and any in the chosen table, reach the console intact.
                Console.OutputEncoding = System.Text.Encoding.UTF8;
                string title = "--- Filamenteros ---";
                // Centers a line by padding it with half the spare width. A 20-character title in
                // an 80-column window gets (80 - 20) / 2 = 30 spaces. The string constructor
                // throws ArgumentOutOfRangeException on a negative count, so every centered text
                // must be no wider than the window.
                Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                Console.WriteLine(title);
                // Field 0 is centered under the title here and on every submenu and action screen.
                // Together they form the two-line header that each branch redraws after clearing.
                string translator = language.Split(';')[0];
                Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                Console.WriteLine(translator);
                // Only the main menu shows this third centered line; submenu and action headers
                // stop after field 0.
                string studio = "©BradaTia";
                Console.Write(new string(' ', (Console.WindowWidth - studio.Length) / 2));
                Console.WriteLine(studio);
                Console.WriteLine();
                // Field 1 heads the menu, and fields 2 to 8 label options 1 to 7 in order.
                Console.WriteLine("- " + language.Split(';')[1]);
                Console.WriteLine();
                Console.WriteLine(" 1. " + language.Split(';')[2]);
                Console.WriteLine(" 2. " + language.Split(';')[3]);
                Console.WriteLine(" 3. " + language.Split(';')[4]);
                Console.WriteLine(" 4. " + language.Split(';')[5]);
                Console.WriteLine(" 5. " + language.Split(';')[6]);
                Console.WriteLine(" 6. " + language.Split(';')[7]);
                Console.WriteLine(" 7. " + language.Split(';')[8]);
                // Option 8 takes its label from field 119 and option 9 from field 9, so the
                // printed numbers do not follow field order. The dispatch below maps "8" to the
                // info screen and "9" to exit.
                Console.WriteLine(" 8. " + language.Split(';')[119]);
                Console.WriteLine(" 9. " + language.Split(';')[9]);
                Console.WriteLine("---------------------");
                // Field 63 is the input prompt, reused by every submenu below and followed by " ->
                // " on the same line.
                Console.Write(language.Split(';')[63] + " -> ");

                // Input is compared exactly, so " 1", "01" or an empty line match nothing and the
                // menu is simply redrawn.
                // The end of input counts as 9, Exit.
                choose = Console.ReadLine() ?? "9";
                // Submenu 1 reads its labels from fields 10 to 14. Add, edit and show clear the
                // screen and redraw the two-line header before calling their class. Export runs on
                // the menu screen as it stands. After any of them the loop redraws this submenu.
                if (choose == "1")
                {
                    // Each submenu loops until its "back" option, or the end of input, breaks out.
                    // Any other input just redraws the submenu.
                    while (true)
                    {
                        Console.Clear();
                        Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                        Console.WriteLine(title);
                        Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                        Console.WriteLine(translator);
                        Console.WriteLine(" 1. " + language.Split(';')[10]);
                        Console.WriteLine(" 2. " + language.Split(';')[11]);
                        Console.WriteLine(" 3. " + language.Split(';')[12]);
                        Console.WriteLine(" 4. " + language.Split(';')[13]);
                        Console.WriteLine(" 5. " + language.Split(';')[14]);
                        Console.WriteLine("---------------------");
                        Console.Write(language.Split(';')[63] + " -> ");
                        // A null read becomes the back option's number. That is "5" in the five
                        // submenus and "4" in the settings submenu.
                        choose = Console.ReadLine() ?? "5";

                        if (choose == "1")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            // A new instance is created for each call, so nothing from one add is
                            // kept by this loop.
                            AddSpool addSpool = new AddSpool();
                            addSpool.addSpool();
                        }
                        else if (choose == "2")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            EditSpool editSpool = new EditSpool();
                            editSpool.editSpool();
                        }
                        else if (choose == "3")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            ShowSpool showSpool = new ShowSpool();
                            showSpool.showSpool();
                            Console.WriteLine();
                            // Field 62 is printed after the listing, and the ReadLine below holds
                            // the screen until Enter. Without that pause, the Clear at the top of
                            // the next pass would erase the table at once.
                            Console.WriteLine(language.Split(';')[62]);
                            Console.ReadLine();
                            Console.Clear();
                        }
                        else if (choose == "4")
                        {
                            // No Clear or header precedes the export. Anything it writes appears
                            // beneath this submenu's prompt until the loop clears the screen on
                            // its next pass.
                            ExportSpools export = new ExportSpools();
                            export.exportSpoolCSV();
                        }
                        else if (choose == "5")
                        {
                            break;
                        }
                    }
                    // Clears once more after leaving the submenu; the outer loop also clears at
                    // the top of its next pass.
                    Console.Clear();
                }
                else if (choose == "2")
                {
                    // Submenu 2 reads fields 15 to 19 and has the same layout as submenu 1, with
                    // the model classes in place of the spool ones.
                    while (true)
                    {
                        Console.Clear();
                        Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                        Console.WriteLine(title);
                        Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                        Console.WriteLine(translator);
                        Console.WriteLine(" 1. " + language.Split(';')[15]);
                        Console.WriteLine(" 2. " + language.Split(';')[16]);
                        Console.WriteLine(" 3. " + language.Split(';')[17]);
                        Console.WriteLine(" 4. " + language.Split(';')[18]);
                        Console.WriteLine(" 5. " + language.Split(';')[19]);
                        Console.WriteLine("---------------------");
                        Console.Write(language.Split(';')[63] + " -> ");

                        choose = Console.ReadLine() ?? "5";

                        if (choose == "1")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            AddModel addModel = new AddModel();
                            addModel.addModel();
                        }
                        else if (choose == "2")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            EditModel editModel = new EditModel();
                            editModel.editModel();
                        }
                        else if (choose == "3")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            // ShowModels reads dataSpools.txt as well as dataModels.txt. Both
                            // files must exist when this option is picked and the models file is
                            // over 5 bytes.
                            ShowModels showModel = new ShowModels();
                            showModel.showModels();
                            Console.WriteLine();
                            Console.WriteLine(language.Split(';')[62]);
                            Console.ReadLine();
                            Console.Clear();
                        }
                        else if (choose == "4")
                        {
                            ExportModels export = new ExportModels();
                            export.exportModels();
                        }
                        else if (choose == "5")
                        {
                            break;
                        }
                    }
                    Console.Clear();
                }
                else if (choose == "3")
                {
                    // Submenu 3 reads fields 20 to 24. Its show option lists each inventory record
                    // with a row number, the item and a count.
                    while (true)
                    {
                        Console.Clear();
                        Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                        Console.WriteLine(title);
                        Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                        Console.WriteLine(translator);
                        Console.WriteLine(" 1. " + language.Split(';')[20]);
                        Console.WriteLine(" 2. " + language.Split(';')[21]);
                        Console.WriteLine(" 3. " + language.Split(';')[22]);
                        Console.WriteLine(" 4. " + language.Split(';')[23]);
                        Console.WriteLine(" 5. " + language.Split(';')[24]);
                        Console.WriteLine("---------------------");
                        Console.Write(language.Split(';')[63] + " -> ");
                        choose = Console.ReadLine() ?? "5";

                        if (choose == "1")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            AddInventory addInventory = new AddInventory();
                            addInventory.addInventory();
                        }
                        else if (choose == "2")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            EditInventory editInventory = new EditInventory();
                            editInventory.editInventory();
                        }
                        else if (choose == "3")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            // When dataInventory.txt is 5 bytes or smaller, this prints a red
                            // message instead of a table. The field 62 pause below follows in
                            // either case.
                            ShowInventory showInventory = new ShowInventory();
                            showInventory.showInventory();
                            Console.WriteLine();
                            Console.WriteLine(language.Split(';')[62]);
                            Console.ReadLine();
                            Console.Clear();
                        }
                        else if (choose == "4")
                        {
                            ExportInventory export = new ExportInventory();
                            export.exportInventory();
                        }
                        else if (choose == "5")
                        {
                            break;
                        }
                    }
                    Console.Clear();
                }
                else if (choose == "4")
                {
                    // Submenu 4 reads fields 25 to 29. The add, edit and show classes here are
                    // spelled Maintanance, while the export class is ExportMaintenance.
                    while (true)
                    {
                        Console.Clear();
                        Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                        Console.WriteLine(title);
                        Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                        Console.WriteLine(translator);
                        Console.WriteLine(" 1. " + language.Split(';')[25]);
                        Console.WriteLine(" 2. " + language.Split(';')[26]);
                        Console.WriteLine(" 3. " + language.Split(';')[27]);
                        Console.WriteLine(" 4. " + language.Split(';')[28]);
                        Console.WriteLine(" 5. " + language.Split(';')[29]);
                        Console.WriteLine("---------------------");
                        Console.Write(language.Split(';')[63] + " -> ");

                        choose = Console.ReadLine() ?? "5";
                        if (choose == "1")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            AddMaintanance addMaintanace = new AddMaintanance();
                            addMaintanace.addMaintanance();
                        }
                        else if (choose == "2")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            EditMaintanance editMaintanace = new EditMaintanance();
                            editMaintanace.editMaintanance();
                        }
                        else if (choose == "3")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            // Lists an action and a priority column for each record read from
                            // dataMaintanance.txt.
                            ShowMaintanance showMaintanace = new ShowMaintanance();
                            showMaintanace.showMaintanance();
                            Console.WriteLine();
                            Console.WriteLine(language.Split(';')[62]);
                            Console.ReadLine();
                            Console.Clear();
                        }
                        else if (choose == "4")
                        {
                            // As in the other submenus, the export runs without clearing, and the
                            // next pass of the loop redraws this menu over it.
                            ExportMaintenance export = new ExportMaintenance();
                            export.exportMaintenance();
                        }
                        else if (choose == "5")
                        {
                            break;
                        }
                    }
                    Console.Clear();
                }
                else if (choose == "5")
                {
                    // Submenu 5 reads fields 30 to 34. It drives the AddSelling, EditSelling and
                    // ShowSelling classes, with ExportSales for option 4.
                    while (true)
                    {
                        Console.Clear();
                        Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                        Console.WriteLine(title);
                        Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                        Console.WriteLine(translator);
                        Console.WriteLine(" 1. " + language.Split(';')[30]);
                        Console.WriteLine(" 2. " + language.Split(';')[31]);
                        Console.WriteLine(" 3. " + language.Split(';')[32]);
                        Console.WriteLine(" 4. " + language.Split(';')[33]);
                        Console.WriteLine(" 5. " + language.Split(';')[34]);
                        Console.WriteLine("---------------------");
                        Console.Write(language.Split(';')[63] + " -> ");

                        choose = Console.ReadLine() ?? "5";
                        if (choose == "1")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            AddSelling addSelling = new AddSelling();
                            addSelling.addSelling();
                        }
                        else if (choose == "2")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            EditSelling editSelling = new EditSelling();
                            editSelling.editSelling();
                        }
                        else if (choose == "3")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            ShowSelling showSelling = new ShowSelling();
                            showSelling.showSelling();
                            Console.WriteLine();
                            Console.WriteLine(language.Split(';')[62]);
                            Console.ReadLine();
                            Console.Clear();
                        }
                        else if (choose == "4")
                        {
                            ExportSales export = new ExportSales();
                            export.exportSales();
                        }
                        else if (choose == "5")
                        {
                            break;
                        }
                    }
                    Console.Clear();
                }
                else if (choose == "6")
                {
                    // Option 6 has no submenu. It draws the header, runs ExportAll once and goes
                    // straight back to the main menu.
                    Console.Clear();
                    Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                    Console.WriteLine(title);
                    Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                    Console.WriteLine(translator);
                    ExportAll export = new ExportAll();
                    export.exportAll();
                    // Any output from exportAll is cleared here right after it returns, unless
                    // that method waits for input itself.
                    Console.Clear();
                }
                else if (choose == "7")
                {

                    // The settings submenu has only four options, taken from fields 35 to 38, so
                    // "4" is back here.
                    while (true)
                    {
                        Console.Clear();
                        Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                        Console.WriteLine(title);
                        Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                        Console.WriteLine(translator);
                        Console.WriteLine(" 1. " + language.Split(';')[35]);
                        Console.WriteLine(" 2. " + language.Split(';')[36]);
                        Console.WriteLine(" 3. " + language.Split(';')[37]);
                        Console.WriteLine(" 4. " + language.Split(';')[38]);
                        Console.WriteLine("---------------------");
                        Console.Write(language.Split(';')[63] + " -> ");
                        // A null read maps to "4" here, because this submenu's back option is 4,
                        // not 5.
                        choose = Console.ReadLine() ?? "4";

                        if (choose == "1")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            // The class called here is SetKWH. SetKHW, the empty class in this
                            // document, is a different type.
                            SetKWH setKWH = new SetKWH();
                            setKWH.setKWH();
                        }
                        else if (choose == "2")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            SetLanguage setLanguage = new SetLanguage();
                            setLanguage.setLanguage();
                            // Leaves the settings submenu right after SetLanguage instead of
                            // redrawing it. The local language string is assigned only at the top
                            // of the outer loop, so staying here would keep printing the previous
                            // table. Breaking lets readGlobals run and the table be selected
                            // again.
                            break;
                        }
                        else if (choose == "3")
                        {
                            Console.Clear();
                            Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                            Console.WriteLine(title);
                            Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                            Console.WriteLine(translator);
                            SetCurrency setCurrency = new SetCurrency();
                            // No currency symbol is chosen in this file; ShowModels works out its
                            // symbol from Globals.currency each time it runs.
                            setCurrency.setCurrency();
                            Console.WriteLine();
                            Console.Clear();
                        }
                        else if (choose == "4")
                        {
                            break;
                        }
                    }
                    Console.Clear();
                }
                else if (choose == "8")
                {
                    // Option 8 shows a fixed screen: the header, fields 120 to 122 and one yellow
                    // line, then a wait for Enter.
                    Console.Clear();
                    Console.Write(new string(' ', (Console.WindowWidth - title.Length) / 2));
                    Console.WriteLine(title);
                    Console.Write(new string(' ', (Console.WindowWidth - translator.Length) / 2));
                    Console.WriteLine(translator);
                    Console.WriteLine();
                    // The colors are set explicitly and end on White. Console.Clear does not reset
                    // them, so later screens keep white text whatever color the console had
                    // before.
                    Console.ForegroundColor = System.ConsoleColor.White;
                    Console.WriteLine(language.Split(';')[120]);
                    Console.WriteLine(language.Split(';')[121]);
                    Console.WriteLine();
                    Console.ForegroundColor = System.ConsoleColor.Yellow;
                    Console.WriteLine("https://www.patreon.com/bradatia");
                    Console.ForegroundColor = System.ConsoleColor.White;
                    Console.WriteLine();
                    Console.WriteLine(language.Split(';')[122]);
                    Console.WriteLine();
                    Console.WriteLine(language.Split(';')[62]);
                    // No Clear follows this pause, because the outer loop clears at the start of
                    // its next pass.
                    Console.ReadLine();
                }
                else if (choose == "9")
                {
                    // Ends the process with exit code 0 without returning to Main.
                    Environment.Exit(0);
                }
            }
        }
    }
}
