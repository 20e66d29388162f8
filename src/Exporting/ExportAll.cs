/*
 * Writes every kind of saved record into one semicolon-delimited CSV file, Exports/ExportAll.csv,
 * under the FilamenterosApp folder in the user's personal folder. exportAll picks a currency
 * symbol from Globals.currency. It then checks that all five JSON data files hold more than five
 * bytes and deserializes each with Newtonsoft.Json into its image list. Five sections follow in
 * turn (spools, models, maintenance, inventory, selling), each with its own header row and 1-based
 * id column and separated by a blank line. If any file is too short, nothing is written and a red
 * console message is shown instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Filamenteros.Back;
using Filamenteros.Images;
using Newtonsoft.Json;

namespace Filamenteros.Exporting
{
	public class ExportAll
	{
		public void exportAll()
		{
			// Stays the literal "string" when Globals.currency matches none of "1" to "9"; codes
			// "7" and "8" both give "$".
			var currencyCut = "string";
			if(Globals.currency == "1")
			{
				currencyCut = "£";
			}
			else if(Globals.currency == "2")
			{
				currencyCut = "Kč";
			}
			else if(Globals.currency == "3")
			{
				currencyCut = "₽";
			}
			else if(Globals.currency == "4")
			{
				currencyCut = "€";
			}
			else if(Globals.currency == "5")
			{
				currencyCut = "zł";
			}
			else if(Globals.currency == "6")
			{
				currencyCut = "kr";
			}
			else if(Globals.currency == "7")
			{
				currencyCut = "$";
			}
			else if(Globals.currency == "8")
			{
				currencyCut = "$";
			}
			else if(Globals.currency == "9")
			{
				currencyCut = "¥";
			}
			string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string homeFolder = Path.Combine (documentsPath, "FilamenterosApp");
			string homeSpools = Path.Combine(homeFolder, "dataSpools.txt");
			string homeModels = Path.Combine(homeFolder, "dataModels.txt");
			string homeInventory = Path.Combine(homeFolder, "dataInventory.txt");
			string homeMaintananse = Path.Combine(homeFolder, "dataMaintanance.txt");
			string homeSelling = Path.Combine(homeFolder, "dataSelling.txt");
			
			// Shared row counter, reset to 1 before each later section so every section's ids
			// start at 1 on their own.
			int i = 1;
			
			FileInfo fileInfo = new FileInfo(homeSpools);
			FileInfo fileInfoModels = new FileInfo(homeModels);
			FileInfo fileInfoInventory = new FileInfo(homeInventory);
			FileInfo fileInfoMaintananse = new FileInfo(homeMaintananse);
			FileInfo fileInfoSelling = new FileInfo(homeSelling);
			// FileInfo.Length throws if a file does not exist, so all five files must exist first.
			// A file holding just "[]" is 2 bytes and fails the check, so the whole export is
			// skipped if any one kind has no data.
			if(fileInfo.Length > 5 && fileInfoModels.Length > 5 && fileInfoInventory.Length > 5 && fileInfoMaintananse.Length > 5 && fileInfoSelling.Length > 5)
			{
				List<SpoolImage> userSpools = new List<SpoolImage>();
				userSpools = JsonConvert.DeserializeObject<List<SpoolImage>>(File.ReadAllText(homeSpools));
				List<ModelImage> userModels = new List<ModelImage>();
				userModels = JsonConvert.DeserializeObject<List<ModelImage>>(File.ReadAllText(homeModels));
				List<InventoryImage> userInventory = new List<InventoryImage>();
				userInventory = JsonConvert.DeserializeObject<List<InventoryImage>>(File.ReadAllText(homeInventory));
				List<MaintananceImage> userMaintananse = new List<MaintananceImage>();
				userMaintananse = JsonConvert.DeserializeObject<List<MaintananceImage>>(File.ReadAllText(homeMaintananse));
				List<SellingImage> userSelling = new List<SellingImage>();
				userSelling = JsonConvert.DeserializeObject<List<SellingImage>>(File.ReadAllText(homeSelling));
				
				// The Exports subfolder must already exist, since StreamWriter does not create
				// directories; an existing ExportAll.csv is overwritten.
				using (StreamWriter w = new StreamWriter(Path.Combine(Path.Combine(homeFolder, "Exports"), "ExportAll.csv")))
				{
					w.WriteLine("id;name;color;weight;spoolCost;material;bedtemp;nozzletemp;");
					foreach (var b in userSpools)
					{
						// Cost is tagged with the currency symbol in parentheses and temperatures
						// with °C; ToString uses the current culture, so a cost of 29.99 may be
						// written as 29,99.
						w.WriteLine(i.ToString() + ";" + b.Brand + ";" +  b.Color + ";" + b.WeightNow.ToString() + ";" + b.Cost.ToString() + " (" + currencyCut + ");" + b.Material + ";" + b.BedTemp.ToString() + " °C;" + b.NozzleTemp.ToString() + " °C;");
						i++;
					}
					i = 1;
					w.WriteLine();
					w.WriteLine("id;name;time;weight;printCost;filamentUsed;");
					foreach (var b in userModels)
					{
						// Model cost is rounded to two places with banker's rounding, e.g. 2.345
						// becomes 2.34 and 2.355 becomes 2.36.
						w.WriteLine(i.ToString() + ";" + b.Name + ";" + b.Time + ";" + b.Consumption + ";" + Math.Round(b.Cost, 2).ToString() + " (" + currencyCut + ");" + b.FilamentUsed + ";");
						i++;
					}
					i = 1;
					w.WriteLine();
					w.WriteLine("id;action;priority;");
					foreach (var b in userMaintananse)
					{
						w.WriteLine(i.ToString() + ";" + b.action + ";" + b.priority + ";");
						i++;
					}
					i = 1;
					w.WriteLine();
					w.WriteLine("id;name;count;");
					foreach (var b in userInventory)
					{
						w.WriteLine(i.ToString() + ";" + b.Item + ";" + b.Count + "x;");
						i++;
					}
					i = 1;
					w.WriteLine();
					w.WriteLine("id;name;usedSpool;grams;soldTime;electricityCost;costToPrint;profitOnOne;profitOnAll;sellingPrice;");
					foreach (var b in userSelling)
					{
						// Selling fields other than costToPrint are strings and go out as stored,
						// with no currency tag.
						w.WriteLine(i.ToString() + ";" + b.name + ";" + b.spoolName + ";" + b.grams + ";" + b.soldTimes + ";" + b.electricityCost + ";" + b.costToPrint.ToString() + ";" + b.profitOne + ";" + b.profitAll + ";" + b.sellingPrice + ";");
						i++;
					}
				}
			}
			else
			{
				Console.WriteLine();
				Console.ForegroundColor = ConsoleColor.Red;
				Console.WriteLine(" -> Cannot export all, missing data in spools/models/inventory/maintenance");
				Console.ForegroundColor = ConsoleColor.White;
				// Blocks for four seconds so the message stays visible before control returns.
				Thread.Sleep(4000);
			}
		}
	}
}
