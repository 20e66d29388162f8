/*
 * Writes the saved maintenance list to Exports/MaintenanceExportCSV.csv as semicolon-delimited
 * rows of 1-based id, action and priority. When dataMaintanance.txt holds five bytes or fewer, it
 * instead clears the console and prints a centred header. The header's middle line is the first
 * field of the language string chosen by Globals.language. It then shows a red message and pauses
 * three seconds.
 */
using Filamenteros.Back;
using Filamenteros.Images;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Filamenteros.Exporting
{
    public class ExportMaintenance
    {
        public void exportMaintenance()
        {
			// Unlike the inventory export, an unmatched language code leaves the literal "string",
			// which then becomes the centred middle header line.
			var languageText = "string";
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
			string homeMaintenance = Path.Combine(homeFolder, "dataMaintanance.txt");
			int i = 1;
			
			FileInfo fileInfo = new FileInfo(homeMaintenance);
			// FileInfo.Length throws on a missing file; the five-byte threshold treats a bare "[]"
			// as empty.
			if(fileInfo.Length > 5)
			{
				List<MaintananceImage> userMaintenance = new List<MaintananceImage>();
				userMaintenance = JsonConvert.DeserializeObject<List<MaintananceImage>>(File.ReadAllText(homeMaintenance));
				
				// Requires an existing Exports folder and overwrites any earlier export.
				using (StreamWriter w = new StreamWriter(Path.Combine(Path.Combine(homeFolder, "Exports"), "MaintenanceExportCSV.csv")))
				{
					w.WriteLine("id;action;priority;");
					foreach (var b in userMaintenance)
					{
						w.WriteLine(i.ToString() + ";" + b.action + ";" +  b.priority + ";");
						i++;
					}
				}
			}
			else
			{
				Console.Clear();
        		Console.OutputEncoding = Encoding.UTF8;
				string headerText = "--- Filamenteros ---";
				// Left padding is (window width − text length) / 2 with integer division, e.g. an
				// 81-column window and the 20-character header give 30 spaces.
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
