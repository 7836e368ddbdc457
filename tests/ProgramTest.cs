/*
 * Runs the runprocesses entry point in a fresh temporary working folder, then checks the
 * process.txt found there.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace runprocesses
{
    public class ProgramTest
    {
        [Fact]
        public void WritesProcessList()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            // Process-wide change, so relative paths now resolve into the new folder.
            Directory.SetCurrentDirectory(folder);

            Assembly.Load("runprocesses").EntryPoint.Invoke(null, new object[] { new string[0] });

            string[] lines = File.ReadAllLines(Path.Combine(folder, "process.txt"));
            Assert.StartsWith("You currently have ", lines[0]);
            // Needs an exact whole-line match of this test host's own executable path.
            Assert.Contains(Process.GetCurrentProcess().MainModule.FileName, lines);
        }
    }
}
