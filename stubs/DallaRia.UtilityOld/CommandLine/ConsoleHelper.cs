// Stand-in for the DallaRia utility library's ConsoleHelper: the console-mode flag, and detaching
// from the console, which only Windows has to do.
using System;
using System.Runtime.InteropServices;

namespace DallaRia.UtilityOld.CommandLine
{
    public static class ConsoleHelper
    {
        public static bool IsConsole { get; set; }

        public static void FreeConsole()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                NativeFreeConsole();
            }
        }

        [DllImport("kernel32.dll", EntryPoint = "FreeConsole")]
        private static extern bool NativeFreeConsole();
    }
}
