/*
 * Checks the maintenance screens against dataMaintanance.txt, where each entry holds an action and
 * a priority. Adding reads the action and then the priority, and an empty action saves nothing.
 * Editing takes a 1-based row, a blank line keeps a field, and DeleteLine removes the row. Listing
 * and CSV export both keep the stored order.
 */
using System.IO;
using Filamenteros.Adding;
using Filamenteros.Editing;
using Filamenteros.Exporting;
using Xunit;

namespace Filamenteros.Tests
{
    public class MaintenanceTests : TestBase
    {
        [Fact]
        public void AddMaintananceAppendsEntriesAndAnEmptyActionSavesNothing()
        {
            Type("Clean bed\nhigh\n", new AddMaintanance().addMaintanance);
            var screen = Type("Lube rods\nlow\n", new AddMaintanance().addMaintanance);
            // An empty action line writes nothing, so the file still equals the two-entry fixture.
            Type("\n", new AddMaintanance().addMaintanance);

            Assert.Contains("Adding action..", screen);
            Assert.Equal(Maintanance, Read("dataMaintanance.txt"));
        }

        [Fact]
        public void EditMaintananceChangesAPriorityAndDeletesARow()
        {
            Write("dataMaintanance.txt", Maintanance);

            // Row 1, a blank line keeps "Clean bed", and "medium" replaces "high".
            Type("1\n\nmedium\n", new EditMaintanance().editMaintanance);
            Assert.Equal("[{\"action\":\"Clean bed\",\"priority\":\"medium\"},{\"action\":\"Lube rods\",\"priority\":\"low\"}]", Read("dataMaintanance.txt"));

            // After the first edit, row 2 is still "Lube rods", and DeleteLine removes it.
            Type("2\nDeleteLine\n", new EditMaintanance().editMaintanance);
            Assert.Equal("[{\"action\":\"Clean bed\",\"priority\":\"medium\"}]", Read("dataMaintanance.txt"));
        }

        [Fact]
        public void ShowMaintananceListsRows()
        {
            Write("dataMaintanance.txt", Maintanance);

            var screen = Type("", new ShowMaintanance().showMaintanance);

            // The action column here is padded narrower than the inventory name column.
            Assert.Contains(" 1   | Clean bed                    | high", screen);
            Assert.Contains(" 2   | Lube rods                    | low", screen);
        }

        [Fact]
        public void ExportMaintenanceWritesOneRowPerEntry()
        {
            Write("dataMaintanance.txt", Maintanance);

            new ExportMaintenance().exportMaintenance();

            Assert.Equal(new[] { "id;action;priority;", "1;Clean bed;high;", "2;Lube rods;low;" },
                File.ReadAllLines(Path.Combine(Data, "Exports", "MaintenanceExportCSV.csv")));
        }
    }
}
