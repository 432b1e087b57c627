// Stand-in for the DallaRia utility library's ControlHelper.
using System.Windows.Forms;

namespace DallaRia.UtilityOld.Windows
{
    public static class ControlHelper
    {
        /// <summary>
        /// The screen name of the nearest library Form or View holding the control, else the
        /// control's name.
        /// </summary>
        public static string GetScreenName(Control control)
        {
            for (var parent = control; parent != null; parent = parent.Parent)
            {
                if (parent is Controls.Form form)
                {
                    return form.CurrentScreenControlName;
                }

                if (parent is Controls.View view)
                {
                    return view.CurrentScreenControlName;
                }
            }

            return control.Name;
        }
    }
}
