/*
 * Gives every test its own temporary home folder with a Documents subfolder. The program's folder
 * initialization and global settings load are run on it before the test body. Tests write fixtures
 * into the data folder with Write and check results with Read. Type feeds typed lines to one
 * screen through the redirected Console. RunProgram starts the built program with the same HOME.
 * Dispose removes the whole temporary tree afterwards.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Filamenteros.Back;
using Xunit;

// The program keeps its state in static Globals, the Console and the home folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Filamenteros.Tests
{
    /// <summary>
    /// Gives each test a fresh HOME holding Documents/, set up as the program's start sets it up.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        /// <summary>
        /// Root of the per-test temporary tree, which Dispose deletes.
        /// </summary>
        protected readonly string Home;
        /// <summary>
        /// Documents/FilamenterosApp under Home, where the data files, Exports and Languages live.
        /// </summary>
        protected readonly string Data;

        // Two rows of each data file, as the program writes them.
        protected const string Spools = "[{\"Brand\":\"Prusament\",\"Color\":\"Orange\",\"Cost\":30,\"Weight\":1000,\"WeightNow\":650,\"NozzleTemp\":215,\"BedTemp\":60,\"Material\":\"PLA\",\"CostPerGram\":0.03},{\"Brand\":\"Esun\",\"Color\":\"Black\",\"Cost\":25,\"Weight\":1000,\"WeightNow\":300,\"NozzleTemp\":230,\"BedTemp\":80,\"Material\":\"PETG\",\"CostPerGram\":0.025}]";
        /// <summary>
        /// Vase's cost 1.2345 is unrounded, so show and export must round it to 1.23.
        /// </summary>
        protected const string Models = "[{\"Name\":\"Benchy\",\"Consumption\":\"15\",\"Time\":\"1:30\",\"Cost\":0.375,\"FilamentUsed\":\"Black\"},{\"Name\":\"Vase\",\"Consumption\":\"40\",\"Time\":\"3:10\",\"Cost\":1.2345,\"FilamentUsed\":\"Orange\"}]";
        protected const string Inventory = "[{\"Item\":\"Nozzle 0.4\",\"Count\":\"3\"},{\"Item\":\"PTFE tube\",\"Count\":\"1\"}]";
        protected const string Maintanance = "[{\"action\":\"Clean bed\",\"priority\":\"high\"},{\"action\":\"Lube rods\",\"priority\":\"low\"}]";
        /// <summary>
        /// Benchy's 0.495 is 0.375 model cost plus 0.12 electricity, and profitAll is 2 × 11.505.
        /// </summary>
        protected const string Selling = "[{\"name\":\"Benchy\",\"spoolName\":\"Black\",\"grams\":\"15\",\"soldTimes\":\"2\",\"electricityCost\":\"0.12\",\"costToPrint\":0.495,\"profitOne\":\"11.505\",\"profitAll\":\"23.010\",\"sellingPrice\":\"12\",\"printingTime\":\"1:30\"},{\"name\":\"Vase\",\"spoolName\":\"Orange\",\"grams\":\"40\",\"soldTimes\":\"1\",\"electricityCost\":\"0.36\",\"costToPrint\":1.59,\"profitOne\":\"18.41\",\"profitAll\":\"18.41\",\"sellingPrice\":\"20\",\"printingTime\":\"3:10\"}]";

        protected TestBase()
        {
            // Fixes the culture so strings such as "0.50" and "11.505" format and parse with a dot
            // on any machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // A new Guid keeps each test's folder distinct from earlier runs.
            Home = Path.Combine(Path.GetTempPath(), "filamenteros-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(Home, "Documents"));
            // HOME must point at the temporary folder before CreateFolder runs, so the data lands
            // under Home/Documents/FilamenterosApp.
            Environment.SetEnvironmentVariable("HOME", Home);
            Data = Path.Combine(Home, "Documents", "FilamenterosApp");
            new FolderInitialize().CreateFolder();
            // Loads the settings that CreateFolder has just written; tests that rewrite
            // userSettings.txt call it again.
            new setupGlobals().readGlobals();
        }

        public void Dispose() => Directory.Delete(Home, true);

        protected void Write(string file, string text) => File.WriteAllText(Path.Combine(Data, file), text);

        protected string Read(string file) => File.ReadAllText(Path.Combine(Data, file));

        /// <summary>
        /// Runs one screen on the typed lines and returns what it printed.
        /// </summary>
        protected static string Type(string input, Action screen)
        {
            var output = new StringWriter();
            // Each "\n" ends one answer, and once the text runs out Console.ReadLine returns null.
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            // The Console stays redirected after this returns, and the next call replaces both
            // streams.
            screen();
            return output.ToString();
        }

        /// <summary>
        /// Runs the built program through its menu until 9 or the end of the input.
        /// </summary>
        protected string RunProgram(string input)
        {
            // Starts the built Filamenteros.dll from the test output folder through the dotnet
            // host.
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Filamenteros.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            // The child process gets the same temporary HOME, so it reads and writes the same data
            // folder.
            start.Environment["HOME"] = Home;
            using var program = Process.Start(start);
            // Output is read asynchronously before input is written, so a full output pipe cannot
            // stall the program while the input is being sent.
            var output = program.StandardOutput.ReadToEndAsync();
            program.StandardInput.Write(input);
            // Closing stdin gives the program end of input if it never reads the 9 that exits it.
            program.StandardInput.Close();
            // Waits up to 60 000 ms and then kills the program, so a hung menu cannot block the
            // test run.
            if (!program.WaitForExit(60000))
            {
                program.Kill();
            }
            // On failure, the captured output becomes the assertion message.
            Assert.True(program.HasExited && program.ExitCode == 0, output.Result);
            return output.Result;
        }
    }
}
