// Stand-in for the DallaRia utility library's FileHelper.
using System.IO;

namespace DallaRia.UtilityOld.IO
{
    public static class FileHelper
    {
        /// <summary>
        /// Creates the folder that will hold the file, if it is missing.
        /// </summary>
        public static void EnsureDirectoryPathExists(string filePath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
        }
    }
}
