/*
 * Checks the inventory screens against the JSON in dataInventory.txt. Adding reads a name and then
 * a count, and an empty name saves nothing. Editing takes a 1-based row number, then a new name
 * and a new count, where a blank line keeps the old value. The show and export screens are checked
 * for padded columns and for the "x" added to the count.
 */
using System.IO;
using Filamenteros.Adding;
using Filamenteros.Editing;
using Filamenteros.Exporting;
using Xunit;

namespace Filamenteros.Tests
{
    public class InventoryTests : TestBase
    {
        [Fact]
        public void AddInventoryAppendsItemsAndAnEmptyNameSavesNothing()
        {
            Type("Nozzle 0.4\n3\n", new AddInventory().addInventory);
            var screen = Type("PTFE tube\n1\n", new AddInventory().addInventory);
            // An empty name ends the screen without writing, which is why the file then matches
            // the two-row fixture exactly.
            Type("\n", new AddInventory().addInventory);

            Assert.Contains("# Item added #", screen);
            // The two additions rebuild the Inventory fixture byte for byte, which pins down the
            // stored JSON shape.
            Assert.Equal(Inventory, Read("dataInventory.txt"));
        }

        [Fact]
        public void EditInventoryChangesACountAndDeletesARow()
        {
            Write("dataInventory.txt", Inventory);

            // Row 2, a blank line to keep "PTFE tube", then 5 as the new count.
            Type("2\n\n5\n", new EditInventory().editInventory);
            Assert.Equal("[{\"Item\":\"Nozzle 0.4\",\"Count\":\"3\"},{\"Item\":\"PTFE tube\",\"Count\":\"5\"}]", Read("dataInventory.txt"));

            // Typing DeleteLine where the name is asked removes row 1 instead of renaming it.
            Type("1\nDeleteLine\n", new EditInventory().editInventory);
            Assert.Equal("[{\"Item\":\"PTFE tube\",\"Count\":\"5\"}]", Read("dataInventory.txt"));
        }

        [Fact]
        public void ShowInventoryListsRowsWithTheirCount()
        {
            Write("dataInventory.txt", Inventory);

            var screen = Type("", new ShowInventory().showInventory);

            // The name column is padded to a fixed width, and the count is shown as "3x".
            Assert.Contains(" 1   | Nozzle 0.4                             | 3x", screen);
            Assert.Contains(" 2   | PTFE tube                              | 1x", screen);
        }

        [Fact]
        public void ExportInventoryWritesOneRowPerItem()
        {
            Write("dataInventory.txt", Inventory);

            new ExportInventory().exportInventory();

            Assert.Equal(new[] { "id;name;count;", "1;Nozzle 0.4;3x;", "2;PTFE tube;1x;" },
                File.ReadAllLines(Path.Combine(Data, "Exports", "InventoryExportCSV.csv")));
        }
    }
}
