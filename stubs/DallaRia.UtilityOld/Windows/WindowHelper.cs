// Stand-in for the DallaRia utility library's WindowHelper: pastes text into the foreground window
// with the clipboard and SendKeys.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DallaRia.UtilityOld.Windows
{
    public static class WindowHelper
    {
        /// <summary>
        /// Sends the strings in order, skipping empty ones. A string flagged true is text, pasted
        /// through the clipboard (Ctrl+V); one flagged false is sent as SendKeys codes, such as
        /// "{ENTER}".
        /// </summary>
        public static void SendStringsToForegroundProcess(List<Tuple<string, bool>> strings)
        {
            foreach (var item in strings)
            {
                if (string.IsNullOrEmpty(item.Item1))
                {
                    continue;
                }

                if (item.Item2)
                {
                    Clipboard.SetText(item.Item1);
                    SendKeys.SendWait("^v");
                }
                else
                {
                    SendKeys.SendWait(item.Item1);
                }
            }
        }
    }
}
