// Stand-in for AutoUpdater.exe, the maker's separate updater program (not part of this code and not to be
// had). WelcomFrm starts it when the server offers a newer version. Like the real one it ends the waiting
// program and starts it again; it downloads and replaces nothing.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace AutoUpdater
{
    static class Program
    {
        private const string AppName = "MelreRo.FenneVex.App";

        static void Main()
        {
            foreach (var process in Process.GetProcesses().Where(RunsTheProgram).ToList())
            {
                process.Kill();
                process.WaitForExit();
            }
            // started as "<folder>\AutoUpdater.exe": the folder is the program's
            var folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
            Process.Start(new ProcessStartInfo(Path.Combine(folder, AppName + ".exe")) { WorkingDirectory = folder, UseShellExecute = false });
        }

        /// <summary>
        /// The process by name, as AppUpdater.KillApp finds it; under Mono a program's process bears the
        /// runtime's name (mono-sgen), and its command line (/proc) names the program
        /// </summary>
        private static bool RunsTheProgram(Process process)
        {
            try
            {
                var commandLine = "/proc/" + process.Id + "/cmdline";
                return File.Exists(commandLine) ? File.ReadAllText(commandLine).Contains(AppName + ".exe") : process.ProcessName == AppName;
            }
            catch (Exception)
            {
                // it has ended meanwhile
                return false;
            }
        }
    }
}
