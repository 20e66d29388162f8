/*
 * Writes the saved inventory list to Exports/InventoryExportCSV.csv as semicolon-delimited rows of
 * 1-based id, item and count suffixed with "x". The language string picked from Globals.language
 * is used only on the fallback screen. When dataInventory.txt holds five bytes or fewer,
 * exportInventory clears the console, prints a centred three-line header and a red message, then
 * pauses three seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Filamenteros.Back;
using Filamenteros.Images;
using Newtonsoft.Json;

namespace Filamenteros.Exporting
{
    public class ExportInventory
    {
        public void exportInventory()
        {
			// Stays empty if Globals.language matches none of "1" to "9", in which case
			// Split(';')[0] yields an empty middle header line.
			var languageText = "";
			if(Globals.language == "1")
			{
				languageText = Globals.englishLanguage;
			}
			else if(Globals.language == "2")
			{
				languageText = Globals.czechLanguage;
			}
			else if(Globals.language == "3")
			{
				languageText = Globals.russianLanguage;
			}
			else if(Globals.language == "4")
			{
				languageText = Globals.frenchLanguage;
			}
			else if(Globals.language == "5")
			{
				languageText = Globals.spanishLanguage;
			}
			else if(Globals.language == "6")
			{
				languageText = Globals.polishLanguage;
			}
			else if(Globals.language == "7")
			{
				languageText = Globals.germanLanguage;
			}
			else if(Globals.language == "8")
			{
				languageText = Globals.swedishLanguage;
			}
			else if(Globals.language == "9")
			{
				languageText = Globals.norseLanguage;
			}
			string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string homeFolder = Path.Combine (documentsPath, "FilamenterosApp");
			string homeInventory = Path.Combine(homeFolder, "dataInventory.txt");
			int i = 1;
			
			FileInfo fileInfo = new FileInfo(homeInventory);
			// FileInfo.Length throws when the file is missing; a file of just "[]" (2 bytes)
			// counts as no data.
			if(fileInfo.Length > 5)
			{
				List<InventoryImage> userInventory = new List<InventoryImage>();
				userInventory = JsonConvert.DeserializeObject<List<InventoryImage>>(File.ReadAllText(homeInventory));
				// The Exports folder must already exist; an existing export file is overwritten.
				using (StreamWriter w = new StreamWriter(Path.Combine(Path.Combine(homeFolder, "Exports"), "InventoryExportCSV.csv")))
				{
					w.WriteLine("id;name;count;");
					foreach (var b in userInventory)
					{
						w.WriteLine(i.ToString() + ";" + b.Item + ";" +  b.Count + "x;");
						i++;
					}
				}
			}
			else
			{
				Console.Clear();
        		Console.OutputEncoding = Encoding.UTF8;
				string headerText = "--- Filamenteros ---";
				// Centres the text by padding with half the spare width, e.g. a 100-column window
				// and the 20-character header give 40 spaces.
				Console.Write(new string(' ', (Console.WindowWidth - headerText.Length) / 2));
				Console.WriteLine(headerText);

				string header2 = languageText.Split(';')[0];
				Console.Write(new string(' ', (Console.WindowWidth - header2.Length) / 2));
				Console.WriteLine(header2);

				string headerCreator = "©BradaTia";
				Console.Write(new string(' ', (Console.WindowWidth - headerCreator.Length) / 2));
        		Console.WriteLine(headerCreator);
				Console.ForegroundColor = ConsoleColor.Red;
				Console.WriteLine(" -> Nothing to export, missing data");
				Console.ForegroundColor = ConsoleColor.White;
				Thread.Sleep(3000);
			}
		}
    }
}
