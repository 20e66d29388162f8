/*
 * Checks the spool screens. Adding a spool reads the brand, color, cost, full weight, remaining
 * weight, nozzle temperature, bed temperature and material, and stores CostPerGram as cost divided
 * by full weight. An empty brand saves nothing. Editing takes a 1-based row, ignores a row that
 * does not exist and keeps every field left blank. Listing shows the remaining share of each
 * spool, and export adds units to the cost and the temperatures.
 */
using System.Collections.Generic;
using System.IO;
using Filamenteros.Adding;
using Filamenteros.Exporting;
using Newtonsoft.Json;
using Xunit;

namespace Filamenteros.Tests
{
    public class SpoolTests : TestBase
    {
        [Fact]
        public void AddSpoolAppendsSpoolsWithTheirCostPerGramAndAnEmptyBrandSavesNothing()
        {
            Type("Prusament\nOrange\n30\n1000\n650\n215\n60\nPLA\n", new AddSpool().addSpool);
            var screen = Type("Esun\nBlack\n25\n1000\n300\n230\n80\nPETG\n", new AddSpool().addSpool);
            // An empty brand ends the screen before any further prompt, so only two spools are
            // stored.
            Type("\n", new AddSpool().addSpool);

            Assert.Contains("# Spool added #", screen);
            var spools = JsonConvert.DeserializeObject<List<SpoolImage>>(Read("dataSpools.txt"));
            Assert.Equal(new[] { "Orange", "Black" }, spools.ConvertAll(s => s.Color));
            // 25 / 1000 g = 0.025 per gram for the Esun spool.
            Assert.Equal(0.025m, spools[1].CostPerGram);
            Assert.Equal(300, spools[1].WeightNow);
        }

        [Fact]
        public void EditSpoolChangesAFieldDeletesARowAndIgnoresAnUnknownRow()
        {
            Write("dataSpools.txt", Spools);

            // Row 7 is not in the file, so the file stays byte for byte the same.
            Type("7\n", new EditSpool().editSpool);
            Assert.Equal(Spools, Read("dataSpools.txt"));

            // Row 2: the blank brand is kept, the color becomes White and the cost 19.99, the
            // blank weight is kept, the remaining weight becomes 120, and the last three fields
            // are kept.
            Type("2\n\nWhite\n19.99\n\n120\n\n\n\n", new EditSpool().editSpool);
            var spools = JsonConvert.DeserializeObject<List<SpoolImage>>(Read("dataSpools.txt"));
            Assert.Equal(("White", 19.99m), (spools[1].Color, spools[1].Cost));
            Assert.Equal(120, spools[1].WeightNow);
            Assert.Equal("Esun", spools[1].Brand);

            Type("1\nDeleteLine\n", new EditSpool().editSpool);
            spools = JsonConvert.DeserializeObject<List<SpoolImage>>(Read("dataSpools.txt"));
            Assert.Equal("White", Assert.Single(spools).Color);
        }

        [Fact]
        public void ShowSpoolListsRowsWithTheRemainingShare()
        {
            // Swaps the cost to 29.99 so the listing is checked with a non-whole price.
            Write("dataSpools.txt", Spools.Replace("\"Cost\":30", "\"Cost\":29.99"));

            var screen = Type("", new ShowSpool().showSpool);

            Assert.Contains(" 1   | Prusament     | Orange ", screen);
            Assert.Contains("| 29.99   ($) |", screen);
            // The remaining share is WeightNow / Weight: 650 / 1000 = 65.0% and 300 / 1000 =
            // 30.0%.
            Assert.Contains("65.0%", screen);
            Assert.Contains(" 2   | Esun          | Black ", screen);
            Assert.Contains("30.0%", screen);
        }

        [Fact]
        public void ExportSpoolsWritesOneRowPerSpool()
        {
            Write("dataSpools.txt", Spools);

            new ExportSpools().exportSpoolCSV();

            // Cost is suffixed with " ($)", and bed and nozzle temperatures with " °C", in that
            // column order.
            Assert.Equal(new[]
            {
                "id;name;color;weight;spoolCost;material;bedtemp;nozzletemp;",
                "1;Prusament;Orange;650;30 ($);PLA;60 °C;215 °C;",
                "2;Esun;Black;300;25 ($);PETG;80 °C;230 °C;",
            }, File.ReadAllLines(Path.Combine(Data, "Exports", "SpoolExportCSV.csv")));
        }
    }
}
