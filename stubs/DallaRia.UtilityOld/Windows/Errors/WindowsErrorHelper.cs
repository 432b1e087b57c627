// Stand-in for the DallaRia utility library's WindowsErrorHelper: a plain error dialog, and a
// feedback e-mail opened as a mailto: link.
using System;
using System.Windows.Forms;
using DallaRia.UtilityOld.Exceptions;

namespace DallaRia.UtilityOld.Windows.Errors
{
    public static class WindowsErrorHelper
    {
        /// <summary>
        /// Shows the title, the message and the inner exception's message.
        /// </summary>
        public static void ShowErrorForm(AppException appException)
        {
            var text = appException.Message;
            if (appException.InnerException != null)
            {
                text += Environment.NewLine + Environment.NewLine + appException.InnerException.Message;
            }

            MessageBox.Show(text, appException.Title, MessageBoxButtons.OK,
                appException.Severity == Severity.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Error);
        }

        /// <summary>
        /// Opens a new e-mail in the default mail program, with the system information report
        /// after the body when asked for.
        /// </summary>
        public static void ShowNewSystemInfoEmail(bool includeSystemInfo, string subject, string body = null, string address = null)
        {
            if (includeSystemInfo)
            {
                body += Environment.NewLine + Environment.NewLine + SystemInfo.GenerateSystemInfo(subject);
            }

            ProcessHelper.OpenUrl("mailto:" + address + "?subject=" + Uri.EscapeDataString(subject ?? string.Empty) + "&body=" + Uri.EscapeDataString(body ?? string.Empty));
        }
    }
}
