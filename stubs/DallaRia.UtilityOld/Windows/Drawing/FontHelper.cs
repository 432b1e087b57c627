// Stand-in for the DallaRia utility library's FontHelper.
using System.Drawing;

namespace DallaRia.UtilityOld.Windows.Drawing
{
    public static class FontHelper
    {
        /// <summary>
        /// The font the library's forms and views start with, when set.
        /// </summary>
        public static Font DefaultFont { get; set; }
    }
}
