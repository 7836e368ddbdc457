/*
 * Writes the number of running processes and each one's executable path to process.txt, then
 * prints a confirmation to the console.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace runprocesses
{
    class Program
    {
        static void Main(string[] args)
        {
            Process[] processList = Process.GetProcesses();

            // CreateText overwrites any existing process.txt in the working directory.
            StreamWriter output = File.CreateText("process.txt");
            
            // This count includes processes skipped or unreadable below, so it can exceed the
            // number of listed paths.
            output.WriteLine("You currently have " + processList.Length + " running processes, they are:");
            
            for (int i = 0; i < processList.Length; i++)
            {
                try
                {
                    // Reading MainModule on a process this user can't open throws Win32Exception,
                    // which the catch below absorbs.
                    if (processList[i].ProcessName != "System" && processList[i].ProcessName != "Idle" && processList[i].ProcessName != "audiodg" && processList[i].MainModule != null)
                        output.WriteLine(processList[i].MainModule.FileName);
                }
                catch (Win32Exception)
                {
                    // A process this user cannot open (a protected service, another bitness) has no path to list.
                }
            }

            OperatingSystem osInfo = Environment.OSVersion;
            // On major version 6, the skipped audiodg is written with a fixed path instead.
            if (osInfo.Version.Major == 6)
                output.WriteLine(@"C:\windows\system32\Audiodg.exe");

            // Closing flushes buffered lines to the file.
            output.Close();

            Console.WriteLine("Process list has been written to the file.");
        }
    }
}
