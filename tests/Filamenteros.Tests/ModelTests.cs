/*
 * Checks the model screens. Adding a model reads a spool row number, a name, the grams and the
 * print time, and prices the model as grams times that spool's CostPerGram, taking the spool's
 * color as FilamentUsed. An unknown spool row, an empty first answer or an empty spools file save
 * nothing. Editing can rename a model, set its cost directly, reassign its spool or delete it.
 * Listing and export show the cost rounded to two places.
 */
using System.Collections.Generic;
using System.IO;
using Filamenteros.Adding;
using Filamenteros.Editing;
using Filamenteros.Exporting;
using Newtonsoft.Json;
using Xunit;

namespace Filamenteros.Tests
{
    public class ModelTests : TestBase
    {
        [Fact]
        public void AddModelPricesTheModelFromTheChosenSpool()
        {
            Write("dataSpools.txt", Spools);

            Type("2\nBenchy\n15\n1:30\n", new AddModel().addModel);
            // An empty first answer ends the screen without saving.
            Type("\n", new AddModel().addModel);
            // Spool row 5 does not exist among the two spools, so only Benchy is stored, as the
            // following Assert.Single requires.
            Type("5\nBoat\n10\n1:00\n", new AddModel().addModel);

            var model = Assert.Single(JsonConvert.DeserializeObject<List<ModelImage>>(Read("dataModels.txt")));
            Assert.Equal("Benchy", model.Name);
            // Spool row 2 is Esun with CostPerGram 0.025, so 15 g × 0.025 = 0.375, and its color
            // "Black" becomes FilamentUsed.
            Assert.Equal(15 * 0.025m, model.Cost);
            Assert.Equal("Black", model.FilamentUsed);
        }

        [Fact]
        public void AddModelWithoutSpoolsSavesNothing()
        {
            var screen = Type("1\nBenchy\n15\n1:30\n", new AddModel().addModel);

            Assert.Contains("Cannot be added, missing spools", screen);
            Assert.Equal("", Read("dataModels.txt"));
        }

        [Fact]
        public void EditModelChangesNameCostAndSpoolAndDeletesARow()
        {
            Write("dataSpools.txt", Spools);
            Write("dataModels.txt", Models);

            // Row 1 is renamed Boat, two blanks keep the grams and the time, 0.5 is stored as
            // typed (not 15 × 0.03 = 0.45), and spool row 1 gives Orange.
            Type("1\nBoat\n\n\n0.5\n1\n", new EditModel().editModel);
            var models = JsonConvert.DeserializeObject<List<ModelImage>>(Read("dataModels.txt"));
            Assert.Equal(("Boat", 0.5m, "Orange", "15"), (models[0].Name, models[0].Cost, models[0].FilamentUsed, models[0].Consumption));

            // With the spools file empty, picking spool row 1 cannot look anything up, and row 2
            // keeps its existing "Orange".
            Write("dataSpools.txt", "");
            Type("2\n\n\n\n\n1\n", new EditModel().editModel);
            Assert.Equal("Orange", JsonConvert.DeserializeObject<List<ModelImage>>(Read("dataModels.txt"))[1].FilamentUsed);

            Type("1\nDeleteLine\n", new EditModel().editModel);
            Assert.Equal("Vase", Assert.Single(JsonConvert.DeserializeObject<List<ModelImage>>(Read("dataModels.txt"))).Name);
        }

        [Fact]
        public void ShowModelsListsRowsWithoutSpools()
        {
            Write("dataModels.txt", Models);

            var screen = Type("", new ShowModels().showModels);

            // The cost 0.375 is shown as 0.38, weight is tagged "(g)" and cost is tagged "($)".
            Assert.Contains(" 1   | Benchy                  | 1:30            | 15       (g) | 0.38     ($) | Black", screen);
            Assert.Contains(" 2   | Vase ", screen);
        }

        [Fact]
        public void ExportModelsRoundsTheCost()
        {
            Write("dataModels.txt", Models);

            new ExportModels().exportModels();

            Assert.Equal(new[]
            {
                "id;name;time;weight;printCost;filamentUsed;",
                "1;Benchy;1:30;15;0.38 ($);Black;",
                "2;Vase;3:10;40;1.23 ($);Orange;",
            }, File.ReadAllLines(Path.Combine(Data, "Exports", "ModelsExportCSV.csv")));
        }
    }
}
