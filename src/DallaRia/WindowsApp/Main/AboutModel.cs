using System;
using System.Reflection;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.ComponentModel;

namespace DallaRia.WindowsApp.Main
{
    /// <summary>
    /// Credit texts of the About dialog: the product and each library with its version.
    /// </summary>
    internal class AboutModel : Model
    {
        public string EncoderText
        {
            get { return string.Format("{0} v{1}", AssemblyHelper.GetProduct(), AssemblyHelper.GetVersionString()); }
        }

        public string NfcSdkText
        {
            get { return GetAssemblyText(typeof(DallaRia.NfcOld.Records.Record)); }
        }

        public string UtilityText
        {
            get { return GetAssemblyText(typeof(Model)); }
        }

        public string CopyrightText
        {
            get { return string.Format("Copyright \u00A9 {0}", AssemblyHelper.GetCompany()); }
        }

        public string JsonNetText
        {
            get { return GetAssemblyText(typeof(Newtonsoft.Json.JsonConvert)); }
        }

        public string DapforNetGridText
        {
            get { return GetAssemblyText(typeof(Dapfor.Net.Data.ThreadSafeBindingList<>)); }
        }

        /// <summary>
        /// Name and version of the assembly defining the type, e.g. "Newtonsoft.Json v13.0.0.0".
        /// </summary>
        private static string GetAssemblyText(Type type)
        {
            AssemblyName assemblyName = type.Assembly.GetName();
            return string.Format("{0} v{1}", assemblyName.Name, assemblyName.Version);
        }
    }
}
