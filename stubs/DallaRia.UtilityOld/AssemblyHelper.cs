// Stand-in for the DallaRia utility library's AssemblyHelper: reads the company, product and
// version attributes of an assembly, by default the program's entry assembly.
using System.Reflection;

namespace DallaRia.UtilityOld
{
    public static class AssemblyHelper
    {
        public static string GetCompany()
        {
            return GetCompany(Assembly.GetEntryAssembly());
        }

        public static string GetProduct()
        {
            return GetProduct(Assembly.GetEntryAssembly());
        }

        public static string GetCompanyProduct()
        {
            return GetCompany() + " " + GetProduct();
        }

        public static string GetVersionString()
        {
            return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// The version sent to analytics, the same as the display version.
        /// </summary>
        public static string GetAppVersion()
        {
            return GetVersionString();
        }

        internal static string GetCompany(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
        }

        internal static string GetProduct(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
        }
    }
}
