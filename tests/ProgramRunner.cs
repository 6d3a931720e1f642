using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

// Some tests read what the BAM stand-in writes on the console, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Runs one of the solution's programs as a child process, as a user would, in its own folder.
    static class ProgramRunner
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "bts-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static (int ExitCode, string Output) Run(string program, string folder, IDictionary<string, string> environment, params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardOutput = true, RedirectStandardInput = true };
            start.ArgumentList.Add("exec");
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, program + ".dll"));
            foreach (string arg in args)
                start.ArgumentList.Add(arg);
            if (environment != null)
                foreach (KeyValuePair<string, string> variable in environment)
                    start.Environment[variable.Key] = variable.Value;
            using Process process = Process.Start(start);
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output);
        }
    }
}
