/*
 * Holds the user settings of the app as plain properties on a partial class whose defaults are
 * applied by the constructor; a Newtonsoft.Json attribute keeps one of them out of serialized
 * output.
 */
using Newtonsoft.Json;
using DallaRia.UtilityOld.Windows;
using DallaRia.UtilityOld.Windows.Application;

namespace DallaRia.WindowsApp
{
    public partial class WindowsApp : App
    {
        /// <summary>
        /// Defaults are applied after the base constructor runs, so these are the values a fresh or
        /// freshly deserialized instance starts with.
        /// </summary>
        public WindowsApp() 
            : base()
        {
            this.InitializeDefaults();
        }

        public bool ClearRecordsWhenNfcTagRemoved { get; set; }
        public bool PromptToOverwriteWhenNfcTagTouched { get; set; }
        public bool MakeNfcTagsReadOnly { get; set; }
        public bool AutoPerformFirstRecordAction { get; set; }
        public bool PlaySounds { get; set; }
        public string ResultFile { get; set; }
        public string ExternalAppFileName { get; set; }
        public bool HaveShownStore { get; set; }
        public bool AutoPasteUid { get; set; }
        public bool AutoPasteRecordsText { get; set; }
        public bool AutoPasteRecordsData { get; set; }
        public bool AutoPasteTagData { get; set; }
        public bool AutoPasteAppendEnter { get; set; }
        public bool AutoPasteAppendTab { get; set; }


        // Not serialized by Json because of the JsonIgnore attribute
        [JsonIgnore]
        public bool OpenUrlInSameBrowserWindow { get; set; }
    }
}
