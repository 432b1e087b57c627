// Plain stand-in for the DallaRia utility library's update check: there is no update server, so
// the running version is always reported as the current one.
using System;
using System.Windows.Forms;

namespace DallaRia.UtilityOld.Windows.Application
{
    /// <summary>
    /// The first flag shows the result to the user; the meaning of the others is not known, and
    /// they are unused.
    /// </summary>
    public static class AppHelper
    {
        public static bool CheckAppVersion<T>(string appUrl, bool showResult, bool flag2) where T : App, new()
        {
            return ReportCurrentVersion(showResult);
        }

        public static bool CheckAppVersion(App app, bool showResult, bool flag2, bool flag3)
        {
            return ReportCurrentVersion(showResult);
        }

        /// <summary>
        /// Always true: the running version is current.
        /// </summary>
        private static bool ReportCurrentVersion(bool showResult)
        {
            var text = string.Format("{0} {1} is the current version.", AssemblyHelper.GetProduct(), AssemblyHelper.GetVersionString());
            if (showResult)
            {
                MessageBox.Show(text, AssemblyHelper.GetProduct(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Console.WriteLine(text);
            }

            return true;
        }
    }
}
