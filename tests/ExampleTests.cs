/*
 * Runs the built example under mono in a new temporary directory and checks its standard output
 * for the line each step prints.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ElteFen.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void ExampleRunsOnANewDatabase()
        {
            // The example's own build, beside this one: example/bin/<configuration>/net48.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "bin"), Path.Combine("example", "bin")), "Example.exe");
            // The output must begin with the table-creation line, so the run needs a working
            // directory where no database is left from an earlier run.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"");
            start.WorkingDirectory = dir;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process p = Process.Start(start))
            {
                // Standard output is read to its end before WaitForExit, so a full pipe cannot
                // stall the child; standard error is read only afterwards, as the failure message.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, p.StandardError.ReadToEnd());
                Assert.StartsWith("Created the Northwind tables.", output);
                Assert.Contains("  BONAP Bon app', Marseille (France)", output);
                Assert.DoesNotContain("FRANS Franchi", output);
                Assert.Contains("  product 42: 10 x 9.8, discount 0.1", output);
                Assert.Contains("Updated BONAP: city is now Lyon.", output);
                Assert.Contains("Deleted FRANS: 2 customers left.", output);
            }
            // The directory is removed only when every assert passes.
            Directory.Delete(dir, true);
        }
    }
}
