/*
 * Binds the settings screen to application state: each property reads and writes AppState,
 * AppState.WindowsApp or the NFC controller directly, with no local copy. Most WindowsApp setters
 * call Save straight after the change, so every toggle is persisted at once; AutoStart and the
 * reader-type flags are set without a Save here. The four auto-paste modes act as one exclusive
 * choice, as do the append-Enter and append-Tab options. Menu texts fall back to resource strings
 * when no file is set.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Dapfor.Net.Data;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.ComponentModel;

internal class SettingsViewModel : Model
{
    [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Don't know why this code analysis rule is broken.")]
    public SettingsViewModel()
    {
        // Starts empty; nothing in this class fills it.
        NfcReaders = new ThreadSafeBindingList<KeyValuePair<string, string>>();
    }

    /// <summary>
    /// Inserts the version string into a resource format string each time it is read.
    /// </summary>
    public string AppVersionText { get { return string.Format(ResourceStrings.GetString(25143), AssemblyHelper.GetVersionString()); } }

    #region Properties
    public bool AutoStartChecked
    {
        get { return AppState.AutoStart; }
        // Set on AppState itself, with no Save call here.
        set { AppState.AutoStart = value; }
    }

    public bool ClearRecordsWhenNFCTagRemoved
    {
        // Needs AppState.WindowsApp to be non-null, as do all WindowsApp-backed properties.
        get { return AppState.WindowsApp.ClearRecordsWhenNfcTagRemoved; }
        set
        {
            AppState.WindowsApp.ClearRecordsWhenNfcTagRemoved = value;
            AppState.WindowsApp.Save();
        }
    }

    public bool PromptToOverwriteWhenNFCTagTouched
    {
        get { return AppState.WindowsApp.PromptToOverwriteWhenNfcTagTouched; }
        set
        {
            AppState.WindowsApp.PromptToOverwriteWhenNfcTagTouched = value;
            AppState.WindowsApp.Save();
        }
    }

    public bool MakeNFCTagsReadOnly
    {
        get { return AppState.WindowsApp.MakeNfcTagsReadOnly; }
        set
        {
            AppState.WindowsApp.MakeNfcTagsReadOnly = value;
            AppState.WindowsApp.Save();
        }
    }

    public bool AutoPerformFirstRecordAction
    {
        get { return AppState.WindowsApp.AutoPerformFirstRecordAction; }
        set
        {
            AppState.WindowsApp.AutoPerformFirstRecordAction = value;
            AppState.WindowsApp.Save();
        }
    }

    public bool PlaySounds
    {
        get { return AppState.WindowsApp.PlaySounds; }
        set
        {
            AppState.WindowsApp.PlaySounds = value;
            AppState.WindowsApp.Save();
        }
    }

    public bool NFCReaderTypePCSCChecked
    {
        // Goes to the NFC controller with no Save here, unlike the WindowsApp settings.
        get { return AppState.NfcController.ReaderTypesPCSCEnabled; }
        set { AppState.NfcController.ReaderTypesPCSCEnabled = value; }
    }

    public bool NFCReaderTypeSerialChecked
    {
        get { return AppState.NfcController.ReaderTypesSerialEnabled; }
        set { AppState.NfcController.ReaderTypesSerialEnabled = value; }
    }

    public bool EnabledChecked
    {
        // Read-only; the view can show the state but not change it through this property.
        get { return AppState.Enabled; }
    }

    public string ResultFile
    {
        get { return AppState.WindowsApp.ResultFile; }
        set
        {
            AppState.WindowsApp.ResultFile = value;
            AppState.WindowsApp.Save();
        }
    }

    public bool HasResult
    {
        // Both null and "" count as no result file.
        get { return !string.IsNullOrEmpty(ResultFile); }
    }

    public string ResultFileFileMenuItemText
    {
        // Shows the file path when set, otherwise a resource string placeholder.
        get { return HasResult ? ResultFile : ResourceStrings.GetString(25148); }
    }

    public bool ResultFileMenuItemClearEnabled
    {
        get { return HasResult; }
    }

    public string ExternalApp
    {
        get { return AppState.WindowsApp.ExternalAppFileName; }
        set
        {
            AppState.WindowsApp.ExternalAppFileName = value;
            AppState.WindowsApp.Save();
        }
    }

    public bool HasExternalApp
    {
        get { return !string.IsNullOrEmpty(ExternalApp); }
    }

    public string ExternalAppFileMenuItemText
    {
        get { return HasExternalApp ? ExternalApp : ResourceStrings.GetString(25123); }
    }

    public bool ExternalAppMenuItemResetEnabled
    {
        get { return HasExternalApp; }
    }

    public bool AutoPasteUid
    {
        get { return AppState.WindowsApp.AutoPasteUid; }
        set
        {
            AppState.WindowsApp.AutoPasteUid = value;

            // Turning one auto-paste mode on clears the other three, so at most one is on; e.g. if
            // RecordsText is on and Uid is set true, RecordsText becomes false. Setting false
            // clears nothing, so all four may end up off.
            if (value)
            {
                AppState.WindowsApp.AutoPasteRecordsText = false;
                AppState.WindowsApp.AutoPasteRecordsData = false;
                AppState.WindowsApp.AutoPasteTagData = false;
            }

            // Saved once, after the other modes are cleared, so the stored state stays exclusive.
            AppState.WindowsApp.Save();
        }
    }

    public bool AutoPasteRecordsText
    {
        get { return AppState.WindowsApp.AutoPasteRecordsText; }
        set
        {
            AppState.WindowsApp.AutoPasteRecordsText = value;

            if (value)
            {
                AppState.WindowsApp.AutoPasteUid = false;
                AppState.WindowsApp.AutoPasteRecordsData = false;
                AppState.WindowsApp.AutoPasteTagData = false;
            }

            AppState.WindowsApp.Save();
        }
    }

    public bool AutoPasteRecordsData
    {
        get { return AppState.WindowsApp.AutoPasteRecordsData; }
        set
        {
            AppState.WindowsApp.AutoPasteRecordsData = value;

            if (value)
            {
                AppState.WindowsApp.AutoPasteUid = false;
                AppState.WindowsApp.AutoPasteRecordsText = false;
                AppState.WindowsApp.AutoPasteTagData = false;
            }

            AppState.WindowsApp.Save();
        }
    }

    public bool AutoPasteTagData
    {
        get { return AppState.WindowsApp.AutoPasteTagData; }
        set
        {
            AppState.WindowsApp.AutoPasteTagData = value;

            if (value)
            {
                AppState.WindowsApp.AutoPasteUid = false;
                AppState.WindowsApp.AutoPasteRecordsText = false;
                AppState.WindowsApp.AutoPasteRecordsData = false;
            }

            AppState.WindowsApp.Save();
        }
    }

    public bool AutoPasteAppendEnter
    {
        get { return AppState.WindowsApp.AutoPasteAppendEnter; }
        set
        {
            AppState.WindowsApp.AutoPasteAppendEnter = value;

            // Enter and Tab are exclusive in the same way; turning Enter off leaves Tab as it was.
            if (value)
            {
                AppState.WindowsApp.AutoPasteAppendTab = false;
            }

            AppState.WindowsApp.Save();
        }
    }

    public bool AutoPasteAppendTab
    {
        get { return AppState.WindowsApp.AutoPasteAppendTab; }
        set
        {
            AppState.WindowsApp.AutoPasteAppendTab = value;

            if (value)
            {
                AppState.WindowsApp.AutoPasteAppendEnter = false;
            }

            AppState.WindowsApp.Save();
        }
    }

    public bool OpenUrlInSameBrowserWindow
    {
        get { return AppState.WindowsApp.OpenUrlInSameBrowserWindow; }
        set
        {
            AppState.WindowsApp.OpenUrlInSameBrowserWindow = value;
            AppState.WindowsApp.Save();
        }
    }
    #endregion

    #region Public members
    public ThreadSafeBindingList<KeyValuePair<string, string>> NfcReaders { get; private set; }
    #endregion

    #region Private members

    private bool HasNfcReader
    {
        // True once the reader list holds at least one entry.
        get { return NfcReaders.Count > 0; }
    }
    #endregion
}
