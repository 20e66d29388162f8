/*
 * Checks the combined CSV export and how empty data is handled. The first test fills all five data
 * files with the two-row fixtures, runs ExportAll and checks the sections at fixed line offsets.
 * The second test shows that one empty file stops the whole export before any file is written. The
 * third shows that a file holding only "[]" counts as empty for every show screen and every export
 * screen.
 */
using System;
using System.IO;
using Filamenteros.Exporting;
using Filamenteros.Showing;
using Xunit;

namespace Filamenteros.Tests
{
    public class ExportAllTests : TestBase
    {
        /// <summary>
        /// Fills all five data files, since the combined export refuses to run when any one of them
        /// is empty.
        /// </summary>
        private void WriteAll()
        {
            Write("dataSpools.txt", Spools);
            Write("dataModels.txt", Models);
            Write("dataInventory.txt", Inventory);
            Write("dataMaintanance.txt", Maintanance);
            Write("dataSelling.txt", Selling);
        }

        [Fact]
        public void ExportAllWritesAllFiveSections()
        {
            WriteAll();

            new ExportAll().exportAll();

            // Each section takes four lines: a header, two rows and one separator, so headers sit
            // at 0, 4, 8, 12 and 16 and second rows at 2, 6, 10, 14 and 18. There is no separator
            // after the last section, so 5 × 4 − 1 = 19 lines.
            var lines = File.ReadAllLines(Path.Combine(Data, "Exports", "ExportAll.csv"));
            Assert.Equal("id;name;color;weight;spoolCost;material;bedtemp;nozzletemp;", lines[0]);
            Assert.Equal("2;Esun;Black;300;25 ($);PETG;80 °C;230 °C;", lines[2]);
            // The model cost stored as 1.2345 comes out rounded as 1.23, the same as in the
            // models-only export.
            Assert.Equal("2;Vase;3:10;40;1.23 ($);Orange;", lines[6]);
            Assert.Equal("2;Lube rods;low;", lines[10]);
            Assert.Equal("2;PTFE tube;1x;", lines[14]);
            Assert.Equal("2;Vase;Orange;40;1;0.36;1.59;18.41;18.41;20;", lines[18]);
            Assert.Equal(19, lines.Length);
        }

        [Fact]
        public void ExportAllWithOneEmptyFileWritesNothing()
        {
            WriteAll();
            // Only the inventory file is emptied, so the check covers any single missing section.
            Write("dataInventory.txt", "");

            var screen = Type("", new ExportAll().exportAll);

            Assert.Contains("Cannot export all, missing data", screen);
            // No partial ExportAll.csv is left behind when the export is refused.
            Assert.False(File.Exists(Path.Combine(Data, "Exports", "ExportAll.csv")));
        }

        [Fact]
        public void AFileHoldingOnlyBracketsCountsAsEmpty()
        {
            foreach (var file in new[] { "dataSpools.txt", "dataModels.txt", "dataInventory.txt", "dataMaintanance.txt", "dataSelling.txt" })
            {
                // "[]" is a valid empty JSON array, unlike the empty string the program creates at
                // start.
                Write(file, "[]");
            }

            foreach (Action show in new Action[] { new ShowSpool().showSpool, new ShowModels().showModels, new ShowInventory().showInventory, new ShowMaintanance().showMaintanance, new ShowSelling().showSelling })
            {
                Assert.Contains(" -> Nothing to show or wrong data format", Type("", show));
            }
            foreach (Action export in new Action[] { new ExportSpools().exportSpoolCSV, new ExportModels().exportModels, new ExportInventory().exportInventory, new ExportMaintenance().exportMaintenance, new ExportSales().exportSales })
            {
                Assert.Contains(" -> Nothing to export, missing data", Type("", export));
            }
            // None of the five export screens wrote a file for the empty arrays.
            Assert.Empty(Directory.GetFiles(Path.Combine(Data, "Exports")));
        }
    }
}
