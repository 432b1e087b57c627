/*
 * Sets every user setting of the app to its starting value: tag records are cleared on removal,
 * the first record action runs automatically and sounds play, while auto-paste, read-only tags and
 * overwrite prompts start off.
 */
using DallaRia.UtilityOld.Windows.Application;

namespace DallaRia.WindowsApp
{
    public partial class WindowsApp : App
    {
        internal void InitializeDefaults()
        {
            this.ClearRecordsWhenNfcTagRemoved = true;
            this.PromptToOverwriteWhenNfcTagTouched = false;
            this.MakeNfcTagsReadOnly = false;
            this.AutoPerformFirstRecordAction = true;
            this.PlaySounds = true;
            // Null, not an empty string, means that no result file or external program has been
            // chosen yet.
            this.ResultFile = null;
            this.ExternalAppFileName = null;
            this.HaveShownStore = false;
            this.AutoPasteUid = false;
            this.AutoPasteRecordsText = false;
            this.AutoPasteRecordsData = false;
            this.AutoPasteTagData = false;
            this.AutoPasteAppendEnter = false;
            this.AutoPasteAppendTab = false;
            this.OpenUrlInSameBrowserWindow = false;
        }
    }
}
