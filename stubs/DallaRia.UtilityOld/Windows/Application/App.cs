// Stand-in for the DallaRia utility library's App: the program's settings, kept as a JSON file
// (Newtonsoft.Json) in the user's local application data folder.
using System;
using System.IO;
using Newtonsoft.Json;

namespace DallaRia.UtilityOld.Windows.Application
{
    /// <summary>
    /// Base of the settings class. Every public property is a setting, except those marked
    /// JsonIgnore. The file is LocalApplicationData/company/product/class name.json, named from the
    /// settings class's assembly.
    /// </summary>
    public abstract class App
    {
        /// <summary>
        /// Identifies this installation to analytics; InitApp gives a new one to fresh settings.
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// Creates the settings with their defaults and fills in those saved before. The URL,
        /// registry key, option and flag are accepted for the callers and not used.
        /// </summary>
        public static T InitApp<T>(string appUrl, string registrySubKey, string registryOption, bool flag) where T : App, new()
        {
            var app = new T();
            var fileName = app.FileName;
            if (File.Exists(fileName))
            {
                JsonConvert.PopulateObject(File.ReadAllText(fileName), app);
            }

            if (app.ClientId == Guid.Empty)
            {
                app.ClientId = Guid.NewGuid();
            }

            return app;
        }

        /// <summary>
        /// Writes all settings to the file at once.
        /// </summary>
        public void Save()
        {
            var fileName = FileName;
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            File.WriteAllText(fileName, JsonConvert.SerializeObject(this, Formatting.Indented));
        }

        private string FileName
        {
            get
            {
                var assembly = GetType().Assembly;
                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    AssemblyHelper.GetCompany(assembly),
                    AssemblyHelper.GetProduct(assembly),
                    GetType().Name + ".json");
            }
        }
    }
}
