/*
 * Checks the sales screens. Adding a sale reads a model row, the number sold and the price per
 * piece. The stored costToPrint is the model's cost plus the electricity cost derived from the kWh
 * price. profitOne is the price minus costToPrint, and profitAll is profitOne times the number
 * sold. Editing can change the grams, which rescales the filament part of the cost and keeps the
 * electricity part. Show and export print the stored strings as they are.
 */
using System.Collections.Generic;
using System.IO;
using Filamenteros.Adding;
using Filamenteros.Back;
using Filamenteros.Editing;
using Filamenteros.Exporting;
using Filamenteros.Images;
using Filamenteros.Showing;
using Newtonsoft.Json;
using Xunit;

namespace Filamenteros.Tests
{
    public class SellingTests : TestBase
    {
        /// <summary>
        /// Parses the whole file on each call, so every read reflects the latest save.
        /// </summary>
        private SellingImage Sale(int row) => JsonConvert.DeserializeObject<List<SellingImage>>(Read("dataSelling.txt"))[row];

        [Fact]
        public void AddSellingCountsTheStoredKwhPriceInCostAndProfit()
        {
            Write("dataSpools.txt", Spools);
            Write("dataModels.txt", Models);
            Write("userSettings.txt", "[{\"kwhPrice\":\"0.50\",\"currency\":\"7\",\"language\":\"1\"}]");
            // Reloads the globals, because the constructor loaded them before this settings file
            // was written.
            new setupGlobals().readGlobals();

            // Model row 7 does not exist, so nothing is written.
            Type("7\n2\n12\n", new AddSelling().addSelling);
            Assert.Equal("", Read("dataSelling.txt"));
            Type("1\n2\n12\n", new AddSelling().addSelling);

            var sale = Sale(0);
            // Benchy costs 0.375 and its electricity is 0.12 at 0.50 per kWh, so costToPrint is
            // 0.495, profitOne is 12 − 0.495 = 11.505, and profitAll is 2 × 11.505 = 23.01.
            Assert.Equal(("Benchy", "Black", "0.12", 0.495m), (sale.name, sale.spoolName, sale.electricityCost, sale.costToPrint));
            Assert.Equal(12 - 0.495m, decimal.Parse(sale.profitOne));
            Assert.Equal(2 * (12 - 0.495m), decimal.Parse(sale.profitAll));
        }

        [Fact]
        public void AddSellingReadsTheDefaultPriceWrittenWithAComma()
        {
            Write("dataSpools.txt", Spools);
            Write("dataModels.txt", Models);

            Type("1\n1\n12\n", new AddSelling().addSelling);

            Assert.Equal("0.03", Sale(0).electricityCost);
            // The stored electricityCost string is rounded to 0.03, but the profit uses the
            // unrounded 0.0288.
            Assert.Equal(12 - (0.375m + 0.0288m), decimal.Parse(Sale(0).profitOne));
        }

        [Fact]
        public void EditSellingScalesTheFilamentShareAndKeepsTheElectricityCost()
        {
            Write("dataModels.txt", Models);
            Write("dataSelling.txt", Selling);

            // Row 1 with grams set to 30 doubles the filament part from 0.375 to 0.75; adding the
            // kept 0.12 gives 0.87, so profitOne is 11.13 and profitAll is 2 × 11.13 = 22.26.
            Type("1\n\n30\n\n\n", new EditSelling().editSelling);
            Assert.Equal((0.87m, 11.13m, 22.26m), (Sale(0).costToPrint, decimal.Parse(Sale(0).profitOne), decimal.Parse(Sale(0).profitAll)));

            // With every field blank, nothing is recomputed, and costToPrint stays 0.87.
            Type("1\n\n\n\n\n", new EditSelling().editSelling);
            Assert.Equal(0.87m, Sale(0).costToPrint);
            Assert.Equal("Vase", Sale(1).name);
        }

        [Fact]
        public void EditSellingWithModelsButNoSalesHasNothingToEdit()
        {
            Write("dataSpools.txt", Spools);
            Write("dataModels.txt", Models);

            // Models exist but dataSelling.txt is still empty, so the screen refuses the edit and
            // writes nothing.
            var screen = Type("1\n", new EditSelling().editSelling);

            Assert.Contains(" -> Cannot be edited", screen);
            Assert.Equal("", Read("dataSelling.txt"));
        }

        [Fact]
        public void ShowSellingListsRowsAndTheLegend()
        {
            Write("dataSelling.txt", Selling);

            var screen = Type("", new ShowSelling().showSelling);

            Assert.Contains("All prices are shown as $", screen);
            // The row prints the stored 0.495 and 11.505 without re-rounding them.
            Assert.Contains(" 1   | Benchy                | Black                      | 15   (g) | 2   | 0.12   | 0.495      | 11.505 ", screen);
            Assert.Contains(" 2   | Vase ", screen);
            Assert.Contains("*POA.     " + " Profit on all", screen);
        }

        [Fact]
        public void ExportSalesWritesRowsOrShowsTheLanguageTitleWhenEmpty()
        {
            // With no sales, the export prints the title text from the language file, and no
            // literal "string" appears in the output.
            var screen = Type("", new ExportSales().exportSales);
            Assert.Contains("Your printing companion in crime", screen);
            Assert.DoesNotContain("string", screen);

            Write("dataSelling.txt", Selling);
            new ExportSales().exportSales();
            // profitAll "23.010" is copied from the stored string, trailing zero included.
            Assert.Equal(new[]
            {
                "id;name;usedSpool;grams;soldTime;electricityCost;costToPrint;profitOnOne;profitOnAll;sellingPrice;",
                "1;Benchy;Black;15;2;0.12;0.495;11.505;23.010;12;",
                "2;Vase;Orange;40;1;0.36;1.59;18.41;18.41;20;",
            }, File.ReadAllLines(Path.Combine(Data, "Exports", "SellingExportCSV.csv")));
        }
    }
}
