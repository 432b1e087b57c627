// Stand-in for the DallaRia utility library's CursorHelper.
using System.Windows.Forms;

namespace DallaRia.UtilityOld.Windows.Forms
{
    public static class CursorHelper
    {
        private static Cursor previousCursor;

        /// <summary>
        /// Shows the cursor and remembers the one it replaces.
        /// </summary>
        public static void ShowCursor(Cursor cursor)
        {
            previousCursor = Cursor.Current;
            Cursor.Current = cursor;
        }

        /// <summary>
        /// Restores the cursor replaced by ShowCursor; does nothing when none was shown.
        /// </summary>
        public static void RevertCursor()
        {
            if (previousCursor != null)
            {
                Cursor.Current = previousCursor;
                previousCursor = null;
            }
        }
    }
}
