// Stand-in for the DallaRia utility library's SystemInfo: builds a system information report from
// the running system, with extra lines from SystemInfoGenerating subscribers.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using DallaRia.UtilityOld.CommandLine;

namespace DallaRia.UtilityOld
{
    public static class SystemInfo
    {
        /// <summary>
        /// Raised while a report is built; the ExtraData set by subscribers ends the report.
        /// </summary>
        public static event EventHandler<SystemInfoGeneratingEventArgs> SystemInfoGenerating;

        /// <summary>
        /// Builds the report, headed by the title when there is one. In console mode it is also
        /// printed.
        /// </summary>
        public static string GenerateSystemInfo(string title)
        {
            var text = new StringBuilder();
            if (title != null)
            {
                text.AppendLine(title);
            }

            text.AppendLine("Date: " + DateTime.Now.ToString(CultureInfo.InvariantCulture));
            text.AppendLine("Application: " + AssemblyHelper.GetProduct() + " " + AssemblyHelper.GetVersionString());
            text.AppendLine("Operating system: " + GetFullWindowsProductName());
            text.AppendLine(".NET: " + GetDotNet4Version());
            text.AppendLine("Administrator: " + IsUserAdministrator());
            text.AppendLine("Culture: " + CultureInfo.CurrentCulture.EnglishName);
            text.AppendLine("Machine: " + Environment.MachineName);

            var e = new SystemInfoGeneratingEventArgs();
            SystemInfoGenerating?.Invoke(null, e);
            text.Append(e.ExtraData);

            if (ConsoleHelper.IsConsole)
            {
                Console.WriteLine(text);
            }

            return text.ToString();
        }

        public static string GetFullWindowsProductName()
        {
            return Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " 64-bit" : " 32-bit");
        }

        public static string GetDotNet4Version()
        {
            return RuntimeInformation.FrameworkDescription;
        }

        public static bool IsUserAdministrator()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Writes the report to a text file in the temp folder and opens it.
        /// </summary>
        public static void ShowSystemInfoTextFile(string title)
        {
            var fileName = Path.Combine(Path.GetTempPath(), AssemblyHelper.GetProduct() + " System Info.txt");
            File.WriteAllText(fileName, GenerateSystemInfo(title));
            ProcessHelper.OpenFile(fileName);
        }
    }

    public class SystemInfoGeneratingEventArgs : EventArgs
    {
        public string ExtraData { get; set; }
    }
}
