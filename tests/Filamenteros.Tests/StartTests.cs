/*
 * Runs the built program as a child process with the menu input typed in. The first test deletes
 * the data folder and checks that the first start rebuilds it, with empty data files, an Exports
 * folder and nine language files. The second test checks the about texts before and after
 * switching language in settings. The third checks that settings store the kWh price, the currency
 * and the language, and that later screens use them.
 */
using System.IO;
using Xunit;

namespace Filamenteros.Tests
{
    public class StartTests : TestBase
    {
        [Fact]
        public void StartMakesTheDataFolderShowsTheEnglishMenuAndEndsOnNine()
        {
            // Deleting the data folder made by the constructor forces the program to recreate
            // everything.
            Directory.Delete(Data, true);

            var screen = RunProgram("9\n");

            Assert.Contains(" 1. Spools", screen);
            Assert.Contains(" 8. About program and support", screen);
            // The default settings file stores language "1", and the English menu is shown with
            // it.
            Assert.Contains("'language':'1'", Read("userSettings.txt"));
            foreach (var file in new[] { "dataSpools.txt", "dataModels.txt", "dataInventory.txt", "dataMaintanance.txt", "dataSelling.txt" })
            {
                Assert.Equal("", Read(file));
            }
            Assert.True(Directory.Exists(Path.Combine(Data, "Exports")));
            Assert.Equal(9, Directory.GetFiles(Path.Combine(Data, "Languages")).Length);
        }

        [Fact]
        public void AboutScreenShowsTheSupportTextsInEnglishAndFrench()
        {
            // After the first about screen, 7, 2 and 4 change the language, and a second visit to
            // 8 shows the French texts.
            var screen = RunProgram("8\n\n7\n2\n4\n8\n\n9\n");

            Assert.Contains("We are very happy, that you gave chance this app", screen);
            Assert.Contains("don't be afraid to contact us", screen);
            Assert.Contains("Si vous trouvez l'application utile", screen);
            Assert.Contains("n'hésitez pas à nous contacter", screen);
        }

        [Fact]
        public void SettingsStoreThePriceLanguageAndCurrency()
        {
            Write("dataSpools.txt", Spools);

            // The run ends with currency "4" and language "2", after which the menu shows
            // "Kotouče" and prices carry "(€)".
            var screen = RunProgram("7\n1\n0.50\n3\n4\n2\n2\n1\n3\n\n5\n9\n");

            Assert.Equal("[{\"kwhPrice\":\"0.50\",\"currency\":\"4\",\"language\":\"2\"}]", Read("userSettings.txt"));
            Assert.Contains(" 1. Kotouče", screen);
            Assert.Contains("(€)", screen);
        }
    }
}
