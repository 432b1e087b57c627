// Stand-in for the DallaRia utility library's ProcessHelper: opens URLs and files through the
// shell (xdg-open under Mono), starts processes and finds another running copy of this program.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace DallaRia.UtilityOld
{
    public static class ProcessHelper
    {
        public static void OpenUrl(string url)
        {
            ShellOpen(url);
        }

        /// <summary>
        /// Opens a file, or a URL, with the program the shell associates with it.
        /// </summary>
        public static void OpenFile(string fileName)
        {
            ShellOpen(fileName);
        }

        public static void StartProcess(string fileName, string arguments)
        {
            Process.Start(fileName, arguments);
        }

        /// <summary>
        /// True when another process runs the same program. Under Mono a program's process is
        /// named after the runtime, so there it is a process of the same runtime whose command
        /// line in /proc names this executable.
        /// </summary>
        public static bool IsCurrentProcessAlreadyRunning()
        {
            var current = Process.GetCurrentProcess();
            var runtime = current.MainModule.FileName;
            // A host without an entry assembly, such as a test runner, has no executable to look for.
            var entryAssembly = Assembly.GetEntryAssembly();
            var exeName = entryAssembly == null ? null : Path.GetFileName(entryAssembly.Location);
            foreach (var process in Process.GetProcesses())
            {
                if (process.Id == current.Id)
                {
                    continue;
                }

                try
                {
                    if (process.ProcessName == current.ProcessName)
                    {
                        return true;
                    }

                    var arguments = File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0');
                    if (arguments.Any(argument => Path.GetFileName(argument) == exeName) && process.MainModule.FileName == runtime)
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                    // No /proc (Windows), or the process has ended or cannot be read.
                }
            }

            return false;
        }

        /// <summary>
        /// Mono's shell execute gives up before it tries xdg-open, so off Windows xdg-open is
        /// started directly.
        /// </summary>
        private static void ShellOpen(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + target + "\"") { UseShellExecute = false });
            }
            else
            {
                Process.Start(target);
            }
        }
    }
}
