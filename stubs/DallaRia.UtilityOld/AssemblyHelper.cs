// Stand-in for the DallaRia utility library's AssemblyHelper: reads the company, product and
// version attributes of the program's entry assembly, or of the calling assembly where a host
// such as a test runner is the entry.
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DallaRia.UtilityOld
{
    public static class AssemblyHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCompany()
        {
            return GetCompany(Program(Assembly.GetCallingAssembly()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetProduct()
        {
            return GetProduct(Program(Assembly.GetCallingAssembly()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCompanyProduct()
        {
            var assembly = Program(Assembly.GetCallingAssembly());
            return GetCompany(assembly) + " " + GetProduct(assembly);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetVersionString()
        {
            return Program(Assembly.GetCallingAssembly()).GetName().Version.ToString();
        }

        /// <summary>
        /// The version sent to analytics, the same as the display version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAppVersion()
        {
            return Program(Assembly.GetCallingAssembly()).GetName().Version.ToString();
        }

        internal static string GetCompany(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
        }

        internal static string GetProduct(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
        }

        private static Assembly Program(Assembly calling)
        {
            return Assembly.GetEntryAssembly() ?? calling;
        }
    }
}
