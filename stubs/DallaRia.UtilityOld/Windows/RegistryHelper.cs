// Stand-in for the DallaRia utility library's RegistryHelper, on Microsoft.Win32.Registry (which
// Mono keeps in files under ~/.mono/registry).
using System;
using Microsoft.Win32;

namespace DallaRia.UtilityOld.Windows
{
    /// <summary>
    /// Reads and writes string values. The option argument ("Add") is accepted for the callers;
    /// keys are created whenever a value is written.
    /// </summary>
    public static class RegistryHelper
    {
        /// <summary>
        /// The value as text, or null when the key or the value is missing.
        /// </summary>
        public static string GetRegistryValue(RegistryHive hive, string subKey, string valueName, string option = null)
        {
            using (var key = OpenBaseKey(hive).OpenSubKey(subKey))
            {
                return key?.GetValue(valueName)?.ToString();
            }
        }

        public static void SetRegistryValue(RegistryHive hive, string subKey, string valueName, string value, string option = null)
        {
            using (var key = OpenBaseKey(hive).CreateSubKey(subKey))
            {
                key.SetValue(valueName, value);
            }
        }

        /// <summary>
        /// Does nothing when the key or the value is missing.
        /// </summary>
        public static void DeleteRegistryValue(RegistryHive hive, string subKey, string valueName)
        {
            using (var key = OpenBaseKey(hive).OpenSubKey(subKey, true))
            {
                key?.DeleteValue(valueName, false);
            }
        }

        /// <summary>
        /// Creates the key if it is missing and prints its name and number of values.
        /// </summary>
        public static void CheckRegistry(RegistryHive hive, string subKey)
        {
            using (var key = OpenBaseKey(hive).CreateSubKey(subKey))
            {
                Console.WriteLine("{0}: {1} values", key.Name, key.ValueCount);
            }
        }

        private static RegistryKey OpenBaseKey(RegistryHive hive)
        {
            return RegistryKey.OpenBaseKey(hive, RegistryView.Default);
        }
    }
}
