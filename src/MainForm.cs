/*
 * Main window of a desktop NFC tag app. It binds the check marks, texts and enabled states of its
 * menu items to a settings view model, keeps a reader combo box in step with reader add and remove
 * events, and hosts one tab with an NDEF records view. A named pipe server receives text from
 * another process, brings the window forward and loads that text as an NFC file into the view.
 * Most menu handlers flip a flag on the model or on AppState and then call OnChanged so the bound
 * items redraw. After loading, two background tasks run: a version check that may offer the store
 * once, and a delayed notice that closes the form.
 */
using DallaRia.NfcOld;
using DallaRia.NfcOld.Reader;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.ComponentModel;
using DallaRia.UtilityOld.Errors;
using DallaRia.UtilityOld.IO.NamedPipes;
using DallaRia.UtilityOld.Windows;
using DallaRia.UtilityOld.Windows.Application;
using DallaRia.UtilityOld.Windows.Controls;
using DallaRia.UtilityOld.Windows.Errors;
using DallaRia.WindowsApp.Main;
using DallaRia.WindowsApp.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Form = DallaRia.UtilityOld.Windows.Controls.Form;
using MenuStrip = DallaRia.UtilityOld.Windows.Controls.MenuStrip;
using Panel = DallaRia.UtilityOld.Windows.Controls.Panel;
using StatusStrip = DallaRia.UtilityOld.Windows.Controls.StatusStrip;
using TabControl = DallaRia.UtilityOld.Windows.Controls.TabControl;
using ToolStrip = DallaRia.UtilityOld.Windows.Controls.ToolStrip;
using ToolStripComboBox = DallaRia.UtilityOld.Windows.Controls.ToolStripComboBox;
using ToolStripLabel = DallaRia.UtilityOld.Windows.Controls.ToolStripLabel;
using ToolStripMenuItem = DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem;
using ToolStripSeparator = DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator;
using ToolStripStatusLabel = DallaRia.UtilityOld.Windows.Controls.ToolStripStatusLabel;
using ContextMenuStrip = System.Windows.Forms.ContextMenuStrip;

/// <summary>
/// Builds on the utility library's Form, from which it uses Model, AddDataBinding, IsDesigntime,
/// HandleException and CurrentScreenControlName. The tray icon, the menu strip and the reader tool
/// strip are the main entry points, and each one leads to a handler further down.
/// </summary>
internal class MainForm : Form
{
    #region Constructors and destructors

    /// <summary>
    /// The order matters here. The pipe server and the controls are created first. The model is
    /// assigned before any AddDataBinding call, because each binding lambda reads its value from a
    /// SettingsViewModel. Events are wired last, so nothing reaches a half-built form.
    /// </summary>
    public MainForm()
    {
        // The pipe name comes from EncodedStrings.WindowsApp. The server is built even in the
        // designer, but it is subscribed and started only at run time, further down.
        _OneInstanceBetweenProcesses = new NamedPipeServer(EncodedStrings.WindowsApp);
        InitializeComponent();

        // MainFormModel stores the model in the base Model property. Every later binding and
        // handler reads it back through that property.
        MainFormModel = new SettingsViewModel();

        // This binds the Feedback status label to AppVersionText. Clicking the same label opens
        // the about dialog through ToolStripStatusLabel_Feedback_Click.
        AddDataBinding(_ToolStripStatusLabel_Feedback, c => c.Text, (SettingsViewModel m) => m.AppVersionText);

        // These option items get their check marks only from the bindings. Their click handlers
        // flip the model property and call OnChanged, and they never set Checked themselves.
        AddDataBinding(_ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved, c => c.Checked, (SettingsViewModel m) => m.ClearRecordsWhenNFCTagRemoved);
        AddDataBinding(_ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched, c => c.Checked, (SettingsViewModel m) => m.PromptToOverwriteWhenNFCTagTouched);
        AddDataBinding(_ToolStripMenuItem_Tools_MakeNFCTagsReadOnly, c => c.Checked, (SettingsViewModel m) => m.MakeNFCTagsReadOnly);
        AddDataBinding(_ToolStripMenuItem_Options_AutoPerformFirstRecordAction, c => c.Checked, (SettingsViewModel m) => m.AutoPerformFirstRecordAction);
        AddDataBinding(_ToolStripMenuItem_Tools_Speaker, c => c.Checked, (SettingsViewModel m) => m.PlaySounds);

        // The two reader-type items are bound to separate booleans. Each of their click handlers
        // flips only its own flag.
        AddDataBinding(_ToolStripMenuItem_Options_NfcReader_Usb, c => c.Checked, (SettingsViewModel m) => m.NFCReaderTypePCSCChecked);
        AddDataBinding(_ToolStripMenuItem_Options_NfcReader_Serial, c => c.Checked, (SettingsViewModel m) => m.NFCReaderTypeSerialChecked);

        // The select items show model-provided text, such as the current file. The clear and reset
        // items are enabled or disabled by the model, so they follow whether a result file or
        // external app is set.
        AddDataBinding(_ToolStripMenuItem_Options_ResultFileGroup_SaveFile, c => c.Text, (SettingsViewModel m) => m.ResultFileFileMenuItemText);
        AddDataBinding(_ToolStripMenuItem_File_ResultFileGroup_ClearFile, c => c.Enabled, (SettingsViewModel m) => m.ResultFileMenuItemClearEnabled);
        AddDataBinding(_ToolStripMenuItem_Options_ExternalAppGroup_SelectExe, c => c.Text, (SettingsViewModel m) => m.ExternalAppFileMenuItemText);
        AddDataBinding(_ToolStripMenuItem_File_ExternalAppGroup_ResetExe, c => c.Enabled, (SettingsViewModel m) => m.ExternalAppMenuItemResetEnabled);

        // AutoStart is bound here, but its click handler also writes Checked directly, because
        // that handler changes AppState and does not call OnChanged.
        AddDataBinding(_ToolStripMenuItem_Options_AutoStart, c => c.Checked, (SettingsViewModel m) => m.AutoStartChecked);
        // The tray menu and the File menu each have an enabled item. Both are bound to
        // EnabledChecked, so one OnChanged keeps the two check marks the same.
        AddDataBinding(_ToolStripMenuItem_AppEnabled, c => c.Checked, (SettingsViewModel m) => m.EnabledChecked);
        AddDataBinding(_ToolStripMenuItem_File_AppEnabled, c => c.Checked, (SettingsViewModel m) => m.EnabledChecked);

        // Each auto-paste choice and each append-key choice is a separate bound flag. Any number
        // of them can be checked at once.
        AddDataBinding(_ToolStripMenuItem_Options_AutoPaste_Uid, c => c.Checked, (SettingsViewModel m) => m.AutoPasteUid);
        AddDataBinding(_ToolStripMenuItem_Options_AutoPaste_RecordsText, c => c.Checked, (SettingsViewModel m) => m.AutoPasteRecordsText);
        AddDataBinding(_ToolStripMenuItem_Options_AutoPaste_RecordsData, c => c.Checked, (SettingsViewModel m) => m.AutoPasteRecordsData);
        AddDataBinding(_ToolStripMenuItem_Options_AutoPaste_TagData, c => c.Checked, (SettingsViewModel m) => m.AutoPasteTagData);
        AddDataBinding(_ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter, c => c.Checked, (SettingsViewModel m) => m.AutoPasteAppendEnter);
        AddDataBinding(_ToolStripMenuItem_Options_AutoPaste_Options_AppendTab, c => c.Checked, (SettingsViewModel m) => m.AutoPasteAppendTab);

        // This item is bound even though the designer sets it invisible, so its check state stays
        // current if it is ever shown.
        AddDataBinding(_ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow, c => c.Checked, (SettingsViewModel m) => m.OpenUrlInSameBrowserWindow);

        // AppState.IsEncoderInstalled is read once, at construction. If the install state changes
        // later, the download item keeps its first visibility.
        _ToolStripMenuItem_Encoder_Download.Visible = !AppState.IsEncoderInstalled;

        // The combo box lists KeyValuePair<string,string> entries from the model. Key is the value
        // member and Value is the text shown, so an entry with a null Value shows no text.
        _ToolStripComboBox_NfcReader.ComboBox.DataSource = MainFormModel.NfcReaders;
        _ToolStripComboBox_NfcReader.ComboBox.DisplayMember = "Value";
        _ToolStripComboBox_NfcReader.ComboBox.ValueMember = "Key";

        // The pipe server and the reader scan are skipped in the designer, where the app state
        // they depend on is not available.
        if (!IsDesigntime())
        {
            // The handler is attached before Start, so text that arrives right after the server
            // starts still reaches server_OnDataReceived.
            _OneInstanceBetweenProcesses.DataReceived += server_OnDataReceived;
            _OneInstanceBetweenProcesses.Start();

            // With neither list given, this call only makes sure NfcReaders is not empty. For
            // example, an empty list gets the pair keyed by EncodedStrings.UsbSubKey, and then
            // OnChanged runs.
            UpdateNfcReaderNames(null);
        }
    }

    #endregion

    #region Public properties

    /// <summary>
    /// Gets the current screen control.
    /// </summary>
    public override Control CurrentScreenControl
    {
        // Only the NDEF tab has a screen control. If any other tab, or no tab, is selected, this
        // returns null.
        get
        {
            Control result = null;

            if (_TabControl.SelectedTab == _TabPage_Ndef) result = NdefView.CurrentScreenControl;

            return result;
        }
    }

    #endregion

    #region Private properties

    /// <summary>
    /// Gets or sets the settings model of the form.
    /// </summary>
    private SettingsViewModel MainFormModel
    {
        // The as cast yields null when Model holds some other type. Every handler that reads
        // MainFormModel would then throw inside its try block.
        get { return Model as SettingsViewModel; }
        set { Model = value; }
    }

    /// <summary>
    /// Gets the NDEF records view.
    /// </summary>
    private NdefRecordsView NdefView
    {
        get { return _NdefView; }
    }

    #endregion

    #region Constructors and destructors

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        // _Container owns the designer components that were created with it: the notify icon, its
        // context menu and the image list.
        if (disposing && (_Container != null))
        {
            _Container.Dispose();
        }

        if (disposing)
        {
            // This mirrors the design-time guard in MainForm_Load, where the same handler was
            // attached.
            if (!IsDesigntime())
            {
                // This detaches the ReadersChanged handler attached in MainForm_Load, so reader
                // changes no longer call into this form after disposal.
                NfcReader.ReadersChanged -= NfcReader_ReadersChanged;
            }

            // The handler is removed before Dispose so that no data event reaches the form during
            // teardown. The field is then nulled so a second Dispose call skips this block.
            if (_OneInstanceBetweenProcesses != null)
            {
                _OneInstanceBetweenProcesses.DataReceived -= server_OnDataReceived;
                _OneInstanceBetweenProcesses.Dispose();
                _OneInstanceBetweenProcesses = null;
            }

            // The field is cleared after disposal, so the null check stops a later Dispose call
            // from touching the icon again.
            if (_Container_NotifyIcon != null)
            {
                _Container_NotifyIcon.Dispose();
                _Container_NotifyIcon = null;
            }
        }

        // The base form disposes its own resources last, after the components and subscriptions
        // above are released.
        base.Dispose(disposing);
    }

    #endregion

    #region Public methods and operators

    /// <summary>
    /// Subscribes to reader changes and selects the NDEF tab.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void MainForm_Load(object sender, EventArgs e)
    {
        // Load errors are reported through ErrorHelper instead of stopping the form from opening.
        try
        {
            if (!IsDesigntime())
            {
                // This subscription is undone in Dispose. Both places check IsDesigntime, so they
                // stay paired.
                NfcReader.ReadersChanged += NfcReader_ReadersChanged;
            }

            // The NDEF tab is the only page, so this makes it the selected screen when the form
            // first shows.
            _TabControl.SelectedTab = _TabPage_Ndef;
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Starts the version check and the notice in the background.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void MainForm_Loaded(object sender, EventArgs e)
    {
        try
        {
            // Both tasks run on the thread pool, at the same time. VerifyVersion waits 1 s and
            // ShowMessage waits 10 s, and each one goes through Invoke for any window work.
            if (!IsDesigntime())
            {
                // VerifyVersion may show a reader prompt and open the store. It marshals both
                // steps to the UI thread itself.
                Task.Factory.StartNew(new Action(VerifyVersion));
                Task.Factory.StartNew(new Action(ShowMessage));
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the FormClosed event of the form.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="FormClosedEventArgs" /> instance containing the event data.</param>
    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
    }

    /// <summary>
    /// Opens the app website.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event arguments.</param>
    private void OpenAppUrl(object sender, EventArgs e)
    {
        try
        {
            // This opens the app site through ProcessHelper. It is wired to the icon-only item on
            // the right of the menu bar, whose tooltip is the about text.
            ProcessHelper.OpenUrl(Resources.DALLARIA_WINDOWSAPP_URL);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Opens the app website from the community menu.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event arguments.</param>
    private void OpenAppUrlFromCommunity(object sender, EventArgs e)
    {
        try
        {
            // Same target as OpenAppUrl. This one is wired to the app item in the community menu.
            ProcessHelper.OpenUrl(Resources.DALLARIA_WINDOWSAPP_URL);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the Click event of the community about menu item.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Community_About_Click(object sender, EventArgs e)
    {
        try
        {
            // Shows the same modal about dialog as the status label, then reports the current
            // screen to analytics.
            ToolStripMenuItem_Help_About();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the Click event of the File Exit menu item.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Exit_Click(object sender, EventArgs e)
    {
        try
        {
            // Close goes through the normal form-closing path, including the FormClosed handler.
            Close();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Opens a feedback e-mail with system information.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Help_SendFeedback_Click(object sender, EventArgs e)
    {
        try
        {
            // Opens a new system-information email with a numbered resource string. The meaning of
            // the true flag and the two null arguments is left to ShowNewSystemInfoEmail.
            WindowsErrorHelper.ShowNewSystemInfoEmail(true, ResourceStrings.GetString(20680), null, null);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Opens the store website.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Store_Click(object sender, EventArgs e)
    {
        try
        {
            ProcessHelper.OpenUrl(Resources.STORE_URL);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Opens the Facebook page.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OpenFacebookPage(object sender, EventArgs e)
    {
        try
        {
            // This URL, and the two in the next handlers, come from numbered resource strings
            // rather than from named Resources properties.
            ProcessHelper.OpenUrl(ResourceStrings.GetString(20709));
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Opens the X page.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OpenXPage(object sender, EventArgs e)
    {
        try
        {
            ProcessHelper.OpenUrl(ResourceStrings.GetString(22278));
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Opens the YouTube page.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OpenYouTubePage(object sender, EventArgs e)
    {
        try
        {
            ProcessHelper.OpenUrl(ResourceStrings.GetString(22330));
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the Click event of the File menu's app enabled item.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Options_AppEnabled_Click(object sender, EventArgs e)
    {
        try
        {
            // The enabled state lives on AppState, not on the model. OnChanged then refreshes both
            // enabled items, the tray one and the File menu one, through EnabledChecked.
            AppState.Enabled = !AppState.Enabled;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Enables the copy items when the Events menu opens.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Events_Click(object sender, EventArgs e)
    {
        // This is wired to the Events menu's DropDownOpening event, despite its name. So the copy
        // items are re-enabled or disabled each time that menu opens, based on the view's state at
        // that moment.
        try
        {
            // Copying the UID needs a tag to be present. For example, with no tag on the reader,
            // the UID item is greyed out.
            var hasTag = NdefView.HasTag();
            _ToolStripMenuItem_File_Events_CopyMenu_Data_Uid.Enabled = hasTag;
            // Copying records needs at least one record. A present tag with no records leaves only
            // the UID item enabled.
            var hasRecords = NdefView.HasAnyRecords();
            _ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData.Enabled = hasRecords;
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the ToolStripMenuItem_File_Options_AutoStart event of the control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Options_AutoStart_Click(object sender, EventArgs e)
    {
        try
        {
            // This toggles AppState.AutoStart, then reads it back into Checked. The check mark
            // shows whatever AppState holds after the assignment, and no OnChanged call is made.
            AppState.AutoStart = !AppState.AutoStart;
            _ToolStripMenuItem_Options_AutoStart.Checked = AppState.AutoStart;
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the ToolStripMenuItem_File_Options_ClearOptions event of the control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Options_ClearOptions_Click(object sender, EventArgs e)
    {
        try
        {
            // ResetApp runs first, then OnChanged redraws every bound item with the reset values.
            // Only after both does the confirmation box appear.
            AppState.ResetApp();
            MainFormModel.OnChanged();

            // The message box is shown with an empty caption and only an OK button.
            MessageBox.Show(Resources.MESSAGE_OPTIONSCLEARED, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the Click event of the app version status label.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripStatusLabel_Feedback_Click(object sender, EventArgs e)
    {
        try
        {
            ToolStripMenuItem_Help_About();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Shows the about form dialog.
    /// </summary>
    private void ToolStripMenuItem_Help_About()
    {
        // The using block disposes the about form as soon as its modal dialog closes.
        using (var f = new AboutForm())
        {
            f.ShowDialog();
        }

        // This runs after the dialog closes, so the screen reported to analytics is the one the
        // user goes back to.
        ShowScreenControlNameUsage();
    }

    /// <summary>
    /// Handles the ToolStripMenuItem_File_Options_ClearRecordsWhenNFCTagRemoved event of the control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Options_ClearRecordsWhenNFCTagRemoved_Click(object sender, EventArgs e)
    {
        try
        {
            // This and the toggles below all follow one pattern: invert the flag on the model,
            // then call OnChanged so the bound check mark follows.
            MainFormModel.ClearRecordsWhenNFCTagRemoved = !MainFormModel.ClearRecordsWhenNFCTagRemoved;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the ToolStripMenuItem_File_Options_PromptToOverwriteWhenNFCTagTouched event of the control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Options_PromptToOverwriteWhenNFCTagTouched_Click(object sender, EventArgs e)
    {
        try
        {
            MainFormModel.PromptToOverwriteWhenNFCTagTouched = !MainFormModel.PromptToOverwriteWhenNFCTagTouched;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the ToolStripMenuItem_File_Options_MakeNFCTagsReadOnly event of the control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Options_MakeNFCTagsReadOnly_Click(object sender, EventArgs e)
    {
        try
        {
            MainFormModel.MakeNFCTagsReadOnly = !MainFormModel.MakeNFCTagsReadOnly;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the File_Options_AutoPerformFirstRecordAction_Click event of the control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Options_AutoPerformFirstRecordAction_Click(object sender, EventArgs e)
    {
        try
        {
            MainFormModel.AutoPerformFirstRecordAction = !MainFormModel.AutoPerformFirstRecordAction;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Copies the tag UID to the clipboard.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Options_Copy_Data_Uid_Click(object sender, EventArgs e)
    {
        try
        {
            // The copy logic lives in the NDEF view. This handler only forwards the click and
            // reports any failure.
            NdefView.CopyUid();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Copies the records as JSON to the clipboard.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Options_Copy_Data_RecordsData_Click(object sender, EventArgs e)
    {
        try
        {
            // Copies the records as JSON through the view. This item is only enabled when
            // HasAnyRecords was true as the Events menu opened.
            NdefView.CopyRecordsJson();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the ToolStripMenuItem_File_Options_Speaker event of the control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Options_Speaker_Click(object sender, EventArgs e)
    {
        try
        {
            MainFormModel.PlaySounds = !MainFormModel.PlaySounds;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the ToolStripMenuItem_File_Options_NfcReader_Usb event of the control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Options_NfcReader_Usb_Click(object sender, EventArgs e)
    {
        try
        {
            // Only the PCSC flag is flipped here. The serial flag is handled by its own item
            // below.
            MainFormModel.NFCReaderTypePCSCChecked = !MainFormModel.NFCReaderTypePCSCChecked;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the ToolStripMenuItem_File_Options_NfcReader_Serial event of the control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Options_NfcReader_Serial_Click(object sender, EventArgs e)
    {
        try
        {
            MainFormModel.NFCReaderTypeSerialChecked = !MainFormModel.NFCReaderTypeSerialChecked;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the Resize event of the control for applying custom logic during a window size change.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void MainForm_Resize(object sender, EventArgs e)
    {
        try
        {
            // Minimizing shows the tray balloon with a 2000 ms timeout and removes the taskbar
            // button. After that, the tray icon is the way back to the window.
            if (WindowState == FormWindowState.Minimized)
            {
                _Container_NotifyIcon.ShowBalloonTip(2000);
                // ShowInTaskbar stays false until ShowApp sets it to true again.
                ShowInTaskbar = false;
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the DoubleClick event of the _NotifyIcon control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void notifyIcon_DoubleClick(object sender, EventArgs e)
    {
        try
        {
            // A double-click flips the window state. For example, if the window is minimized,
            // ShowApp restores it; otherwise HideApp minimizes it, which runs MainForm_Resize.
            if (WindowState == FormWindowState.Minimized)
            {
                ShowApp();
            }
            else
            {
                HideApp();
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the Click event of the _ToolStripMenuItem_Show control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Show_Click(object sender, EventArgs e)
    {
        try
        {
            ShowApp();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Shows the app form.
    /// </summary>
    private void ShowApp()
    {
        // The window state is restored before the taskbar button comes back. BringToFront then
        // raises the form above its siblings.
        WindowState = FormWindowState.Normal;
        ShowInTaskbar = true;

        BringToFront();
    }

    /// <summary>
    /// Minimizes the app form.
    /// </summary>
    private void HideApp()
    {
        // Only the window state changes here. The Resize handler then hides the taskbar button and
        // shows the balloon.
        WindowState = FormWindowState.Minimized;
    }

    /// <summary>
    /// Handles the Click event of the _ToolStripMenuItem_Close control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Close_Click(object sender, EventArgs e)
    {
        try
        {
            // This is the tray menu's exit item. It takes the same Close path as the File menu's
            // exit.
            Close();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the Click event of the _ToolStripMenuItem_AppEnabled control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_AppEnabled_Click(object sender, EventArgs e)
    {
        try
        {
            // This is the same toggle as the File menu's enabled item, so either item changes the
            // shared AppState.Enabled.
            AppState.Enabled = !AppState.Enabled;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Shows the screen control name usage.
    /// </summary>
    private void ShowScreenControlNameUsage()
    {
        // CurrentScreenControlName comes from the base form. It is reported after the about dialog
        // closes and after each tab selection.
        AppState.AnalyticsController.TrackScreen(CurrentScreenControlName);
    }

    /// <summary>
    /// Selects the result file.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Options_ResultFileGroup_SaveFile_Click(object sender, EventArgs e)
    {
        try
        {
            // The dialog is disposed after use. The model changes only when the user confirms.
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = Resources.DIALOG_SAVEFILE_TITLE;
                // The dialog starts with the default results file name. The next step swaps in the
                // current file when one is set.
                saveFileDialog.FileName = Resources.DIALOG_SAVEFILE_FILENAME_RESULTS;

                if (MainFormModel.HasResult)
                {
                    // When HasResult is true, the dialog opens on the current result file instead
                    // of the default name.
                    saveFileDialog.FileName = MainFormModel.ResultFile;
                }

                // Cancel leaves ResultFile as it was. OK stores the chosen path, and OnChanged
                // then refreshes the menu text and the clear item's enabled state.
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    MainFormModel.ResultFile = saveFileDialog.FileName;
                    MainFormModel.OnChanged();
                }
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Clears the result file.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void clearFileMenuForResultsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // A null ResultFile clears the choice. The bound clear item then follows
            // ResultFileMenuItemClearEnabled.
            MainFormModel.ResultFile = null;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Selects the external app file.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Options_ExternalAppGroup_SelectExe_Click(object sender, EventArgs e)
    {
        try
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                // This dialog has no default file name. It opens on the current external app only
                // when HasExternalApp is true.
                openFileDialog.Title = Resources.DIALOG_SAVEFILE_EXTERNALAPP;

                if (MainFormModel.HasExternalApp)
                {
                    openFileDialog.FileName = MainFormModel.ExternalApp;
                }

                // As with the result file, only OK writes ExternalApp and calls OnChanged.
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    MainFormModel.ExternalApp = openFileDialog.FileName;
                    MainFormModel.OnChanged();
                }
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Resets the external app file.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Options_ExternalAppGroup_ResetExe_Click(object sender, EventArgs e)
    {
        try
        {
            // A null ExternalApp resets the choice. The bound reset item follows
            // ExternalAppMenuItemResetEnabled.
            MainFormModel.ExternalApp = null;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Opens the encoder page on the manufacturer's website.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_File_Tools_OpenEncoderWebsite_Click(object sender, EventArgs e)
    {
        try
        {
            // This and the next handler open the same encoder URL from two different menu items.
            ProcessHelper.OpenUrl(Resources.DALLARIA_ENCODER_URL);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Opens the encoder page on the manufacturer's website.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripMenuItem_Tools_Encoder_Click(object sender, EventArgs e)
    {
        try
        {
            ProcessHelper.OpenUrl(Resources.DALLARIA_ENCODER_URL);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Opens the store once, if it was not shown before.
    /// </summary>
    /// <returns>True if the store was opened, otherwise False.</returns>
    private bool ShowStoreOnce()
    {
        // This is a one-shot guard. The flag is set before OpenStore, so the store is not offered
        // again even if OpenStore throws.
        if (!AppState.HaveShownStore)
        {
            AppState.HaveShownStore = true;
            AppState.OpenStore();

            // OnChanged refreshes the bound items after the store state changes.
            MainFormModel.OnChanged();

            // True means the store was opened now. VerifyVersion calls this through Invoke and
            // ignores the result.
            return true;
        }

        return false;
    }

    /// <summary>
    /// Opens an NFC file passed on by another instance of the app.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="NamedPipeServer.NamedPipeDataEventArgs" /> instance containing the event data.</param>
    private void server_OnDataReceived(object sender, NamedPipeServer.NamedPipeDataEventArgs e)
    {
        // When raised off the UI thread, the handler re-runs itself on the UI thread through a
        // blocking Invoke and returns. The pipe thread waits until the file has loaded.
        if (InvokeRequired)
        {
            Invoke((MethodInvoker)delegate
            {
                server_OnDataReceived(sender, e);
            });
            return;
        }

        try
        {
            // The window is shown first, so the loaded file is visible even if the form was
            // minimized to the tray.
            ShowApp();
            // The received text is stored in AppState.NfcFileToOpen and is also passed straight to
            // LoadNfcFile.
            AppState.NfcFileToOpen = e.Text;
            NdefView.LoadNfcFile(e.Text);
        }
        catch (Exception ex)
        {
            // Load errors are reported with the pipe server as the sender.
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Handles the Selected event of the _TabControl control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="TabControlEventArgs" /> instance containing the event data.</param>
    private void TabControl_Selected(object sender, TabControlEventArgs e)
    {
        try
        {
            // A null TabPage produces no analytics call.
            if (e.TabPage != null)
            {
                ShowScreenControlNameUsage();
            }
        }
        catch (Exception ex)
        {
            // Tab errors go through the base HandleException, not through ErrorHelper.
            HandleException(ex);
        }
    }

    /// <summary>
    /// Checks if uid/serial number should auto-paste.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OptionAutoPasteUidToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // Each auto-paste handler below flips one independent flag. Turning one on does not
            // turn the others off.
            MainFormModel.AutoPasteUid = !MainFormModel.AutoPasteUid;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Checks if text auto-paste.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OptionAutoPasteRecordsTextstripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            MainFormModel.AutoPasteRecordsText = !MainFormModel.AutoPasteRecordsText;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Checks if data auto-paste.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OptionAutoPasteRecordsDatatMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            MainFormModel.AutoPasteRecordsData = !MainFormModel.AutoPasteRecordsData;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Checks if uid/serial number & data should auto-paste.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OptionAutoPasteAllDatatMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // AutoPasteTagData is the "all tag data" choice. It is stored apart from the UID and
            // record flags.
            MainFormModel.AutoPasteTagData = !MainFormModel.AutoPasteTagData;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Check if Enter should append after each auto-paste.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void AppendEnterMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // The Enter and Tab append flags are separate, so both can be on at once.
            MainFormModel.AutoPasteAppendEnter = !MainFormModel.AutoPasteAppendEnter;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Check if Tab should append after each auto-paste.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void AppendTabMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            MainFormModel.AutoPasteAppendTab = !MainFormModel.AutoPasteAppendTab;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Toggles opening a URL in the same browser window.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void OpenInSameBrowserWindowToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // This toggles a flag whose menu item the designer hides. The handler still works if
            // the item is made visible.
            MainFormModel.OpenUrlInSameBrowserWindow = !MainFormModel.OpenUrlInSameBrowserWindow;
            MainFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Determines whether an NFC reader is present; otherwise offers the reader store.
    /// </summary>
    /// <returns>True if a reader is present, otherwise False.</returns>
    private bool HasNFCReader()
    {
        // When the reader adapter reports no reader, the user is asked whether to open the reader
        // store.
        if (!AppState.NfcController.NfcReaderAdapter.HasReader)
        {
            var response = MessageBox.Show(Resources.REDIRECT_STORE_READERS, Resources.APP_WARNING_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            // For example, no reader and a Yes answer set HaveShownStore, open the reader store
            // URL and return false. A No answer also returns false, with no other change.
            if (response == DialogResult.Yes)
            {
                // Setting this flag makes a later ShowStoreOnce return false without opening the
                // general store.
                AppState.HaveShownStore = true;
                ProcessHelper.OpenUrl(Resources.STORE_READERS_URL);
            }

            // Returning false here stops VerifyVersion from calling ShowStoreOnce in the same run.
            return false;
        }

        return true;
    }

    /// <summary>
    /// Updates the reader list when NFC readers are added or removed.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="ReadersChangedEventArgs" /> instance containing the event data.</param>
    private void NfcReader_ReadersChanged(object sender, ReadersChangedEventArgs e)
    {
        // Reader events are marshalled to the UI thread with a blocking Invoke. The else branch
        // then does the real work on that thread.
        if (InvokeRequired)
        {
            Invoke((MethodInvoker)delegate
            {
                NfcReader_ReadersChanged(sender, e);
            });
        }
        else
        {
            try
            {
                // The added and removed name arrays are applied to the combo box's list before the
                // StopCertService check.
                UpdateNfcReaderNames(e.Added, e.Removed);

                // StopCertService runs only when at least one reader was added. A removal alone,
                // or an event with a null Added, leaves it alone.
                if (e.Added != null && e.Added.Count() > 0)
                {
                    AppState.StopCertService();
                }
            }
            catch (Exception ex)
            {
                // Errors from reader changes go to the base HandleException.
                HandleException(ex);
            }
        }
    }

    /// <summary>
    /// Updates the NFC reader names.
    /// </summary>
    /// <param name="added">The added readers.</param>
    /// <param name="removed">The removed readers.</param>
    private void UpdateNfcReaderNames(string[] added = null, string[] removed = null)
    {
        // This is the pair keyed by EncodedStrings.UsbSubKey with a null Value. The list holds it
        // alone whenever no reader names remain.
        var pair = new KeyValuePair<string, string>(EncodedStrings.UsbSubKey, null);

        // That pair is removed only when it is the single entry. For example, the list [pair] with
        // "R1" added first drops to empty, then gains ("R1","R1").
        if (MainFormModel.NfcReaders.Count == 1)
        {
            if (MainFormModel.NfcReaders.Contains(pair))
            {
                MainFormModel.NfcReaders.Remove(pair);
            }
        }

        if (removed != null)
        {
            if (removed.Count() > 0)
            {
                // Entries are matched by value equality on both Key and Value, so a name is
                // removed only where both fields equal that name.
                removed.ToList().ForEach(r => MainFormModel.NfcReaders.Remove(new KeyValuePair<string, string>(r, r)));
            }
        }

        if (added != null)
        {
            if (added.Count() > 0)
            {
                // Added names are stored as (name, name) pairs, so the key and the shown text are
                // the same string. A repeated name is added again.
                added.ToList().ForEach(a => MainFormModel.NfcReaders.Add(new KeyValuePair<string, string>(a, a)));
            }
        }

        // For example, the list [("R1","R1")] with "R1" removed becomes empty, and this step puts
        // the UsbSubKey pair back.
        if (MainFormModel.NfcReaders.Count == 0)
        {
            MainFormModel.NfcReaders.Add(pair);
        }

        // OnChanged is called once, after all the list changes.
        MainFormModel.OnChanged();
    }

    /// <summary>
    /// Selects the NFC adapter device.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ToolStripComboBox_NfcReader_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // With no selected item, name stays null, and null is written to ReaderName.
            string name = null;

            if (_ToolStripComboBox_NfcReader.SelectedItem != null)
            {
                var selected = (KeyValuePair<string, string>)_ToolStripComboBox_NfcReader.SelectedItem;
                // The shown Value becomes the reader name. For the UsbSubKey pair that Value is
                // null, so ReaderName is set to null.
                name = selected.Value;
            }

            AppState.NfcController.NfcReaderAdapter.ReaderName = name;

            if (_ToolStripComboBox_NfcReader.SelectedItem != null)
            {
                // HasReader is read only when an item is selected, and its value is discarded.
                _ = AppState.NfcController.NfcReaderAdapter.HasReader;
            }
        }
        catch (Exception ex)
        {
            HandleException(ex);
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Required method for Designer support - do not modify the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this._Container = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this._Container_NotifyIcon = new System.Windows.Forms.NotifyIcon(this._Container);
        this._Container_NotifyIcon_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this._Container);
        this._ToolStripMenuItem_AppEnabled = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Show = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripSeparator_NotifyMenu_ToolbarFileMenu = new DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator();
        this._ToolStripMenuItem_Close = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._MenuStrip1 = new DallaRia.UtilityOld.Windows.Controls.MenuStrip();
        this._ToolStripMenuItem_File = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_File_AppEnabled = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripSeparator_PlaySounds = new DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator();
        this._ToolStripMenuItem_Tools_Speaker = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_AutoStart = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripSeparator_AutoStart = new DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator();
        this._ToolStripMenuItem_File_Clear_OptionsClear = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripSeparator_StartOnWindowsStartup = new DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator();
        this._ToolStripMenuItem_File_Exit = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_File_About = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Events = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Events_CopyMenu = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_Uid = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Tools = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Tools_MakeNFCTagsReadOnly = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_NfcReaderType = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_NfcReader_Usb = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_NfcReader_Serial = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_File_Options_Clear = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_File_Options = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_AutoPerformFirstRecordAction = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripSeparator_File_ResultFileGroup = new DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator();
        this._ToolStripMenuItem_File_Options_AutoPaste = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_AutoPaste_Uid = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_AutoPaste_RecordsText = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_AutoPaste_RecordsData = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_AutoPaste_TagData = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_File_Options_AutoPaste_Options = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendTab = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripSeparator_File_ResultFileGroup_OptionsMenu = new DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator();
        this._ToolStripMenuItem_File_ExternalAppGroup = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_ExternalAppGroup_SelectExe = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripSeparator_ExternalAppGroup = new DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator();
        this._ToolStripMenuItem_File_ExternalAppGroup_ResetExe = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripSeparator_Options_AutoStart = new DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator();
        this._ToolStripMenuItem_File_ResultFileGroup = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_ResultFileGroup_SaveFile = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripSeparator_ResultFileGroup = new DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator();
        this._ToolStripMenuItem_File_ResultFileGroup_ClearFile = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_More = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_More_First = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Options_More_Append = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Tools_Community = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Community_Facebook = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Community_X = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Community_YouTube = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripSeparator_Mobile_Website = new DallaRia.UtilityOld.Windows.Controls.ToolStripSeparator();
        this._ToolStripMenuItem_Community_DallaRia = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Community_About = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Help = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Store = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Encoder = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Encoder_Download = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._ToolStripMenuItem_Encoder_Website = new DallaRia.UtilityOld.Windows.Controls.ToolStripMenuItem();
        this._StatusStrip1_Panel_Main = new DallaRia.UtilityOld.Windows.Controls.Panel();
        this._StatusStrip1 = new DallaRia.UtilityOld.Windows.Controls.StatusStrip();
        this._ToolStripStatusLabel_AppVersion = new DallaRia.UtilityOld.Windows.Controls.ToolStripStatusLabel();
        this._ToolStripStatusLabel_Feedback = new DallaRia.UtilityOld.Windows.Controls.ToolStripStatusLabel();
        this._MainContainer_Panel = new DallaRia.UtilityOld.Windows.Controls.Panel();
        this._TabControl = new DallaRia.UtilityOld.Windows.Controls.TabControl();
        this._TabPage_Ndef = new System.Windows.Forms.TabPage();
        this._NdefView = new NdefRecordsView();
        this._ImageList1 = new System.Windows.Forms.ImageList(this._Container);
        this._ToolStrip_NfcReader = new DallaRia.UtilityOld.Windows.Controls.ToolStrip();
        this._ToolStripLabel_NfcReader = new DallaRia.UtilityOld.Windows.Controls.ToolStripLabel();
        this._ToolStripComboBox_NfcReader = new DallaRia.UtilityOld.Windows.Controls.ToolStripComboBox();
        this._Container_NotifyIcon_ContextMenuStrip.SuspendLayout();
        this._MenuStrip1.SuspendLayout();
        this._StatusStrip1_Panel_Main.SuspendLayout();
        this._StatusStrip1.SuspendLayout();
        this._MainContainer_Panel.SuspendLayout();
        this._TabControl.SuspendLayout();
        this._TabPage_Ndef.SuspendLayout();
        this._ToolStrip_NfcReader.SuspendLayout();
        this.SuspendLayout();
        // 
        // _Container_NotifyIcon
        // 
        this._Container_NotifyIcon.BalloonTipText = global::DallaRia.WindowsApp.Properties.Resources.APP_TITLE_DISPLAYNAME_VERSION;
        this._Container_NotifyIcon.ContextMenuStrip = this._Container_NotifyIcon_ContextMenuStrip;
        this._Container_NotifyIcon.Icon = (System.Drawing.Icon)resources.GetObject("_Container_NotifyIcon.Icon");
        this._Container_NotifyIcon.Text = global::DallaRia.WindowsApp.Properties.Resources.APP_TITLE_DISPLAYNAME;
        this._Container_NotifyIcon.Visible = true;
        this._Container_NotifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
        // 
        // _Container_NotifyIcon_ContextMenuStrip
        // 
        this._Container_NotifyIcon_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_AppEnabled,
            this._ToolStripMenuItem_Show,
            this._ToolStripSeparator_NotifyMenu_ToolbarFileMenu,
            this._ToolStripMenuItem_Close});
        this._Container_NotifyIcon_ContextMenuStrip.Name = "_Container_NotifyIcon_ContextMenuStrip";
        this._Container_NotifyIcon_ContextMenuStrip.Size = new System.Drawing.Size(207, 76);
        // 
        // _ToolStripMenuItem_AppEnabled
        // 
        this._ToolStripMenuItem_AppEnabled.Checked = true;
        this._ToolStripMenuItem_AppEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
        this._ToolStripMenuItem_AppEnabled.Name = "_ToolStripMenuItem_AppEnabled";
        this._ToolStripMenuItem_AppEnabled.Size = new System.Drawing.Size(206, 22);
        this._ToolStripMenuItem_AppEnabled.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_APPENABLED;
        this._ToolStripMenuItem_AppEnabled.Click += new System.EventHandler(this.ToolStripMenuItem_AppEnabled_Click);
        // 
        // _ToolStripMenuItem_Show
        // 
        this._ToolStripMenuItem_Show.Name = "_ToolStripMenuItem_Show";
        this._ToolStripMenuItem_Show.Size = new System.Drawing.Size(206, 22);
        this._ToolStripMenuItem_Show.Text = global::DallaRia.WindowsApp.Properties.Resources.TOOLSTRIPITEM_NOTIFYMENU_SHOW;
        this._ToolStripMenuItem_Show.Click += new System.EventHandler(this.ToolStripMenuItem_Show_Click);
        // 
        // _ToolStripSeparator_NotifyMenu_ToolbarFileMenu
        // 
        this._ToolStripSeparator_NotifyMenu_ToolbarFileMenu.Name = "_ToolStripSeparator_NotifyMenu_ToolbarFileMenu";
        this._ToolStripSeparator_NotifyMenu_ToolbarFileMenu.Size = new System.Drawing.Size(203, 6);
        // 
        // _ToolStripMenuItem_Close
        // 
        this._ToolStripMenuItem_Close.Image = global::DallaRia.WindowsApp.Properties.Resources.Exit_16;
        this._ToolStripMenuItem_Close.Name = "_ToolStripMenuItem_Close";
        this._ToolStripMenuItem_Close.Size = new System.Drawing.Size(206, 22);
        this._ToolStripMenuItem_Close.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_FILE_EXIT;
        this._ToolStripMenuItem_Close.Click += new System.EventHandler(this.ToolStripMenuItem_Close_Click);
        // 
        // _MenuStrip1
        // 
        this._MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_File,
            this._ToolStripMenuItem_File_About,
            this._ToolStripMenuItem_Events,
            this._ToolStripMenuItem_Tools,
            this._ToolStripMenuItem_File_Options_Clear,
            this._ToolStripMenuItem_File_Options,
            this._ToolStripMenuItem_Tools_Community,
            this._ToolStripMenuItem_Help,
            this._ToolStripMenuItem_Store,
            this._ToolStripMenuItem_Encoder});
        this._MenuStrip1.Location = new System.Drawing.Point(0, 0);
        this._MenuStrip1.Name = "_MenuStrip1";
        this._MenuStrip1.ShowItemToolTips = true;
        this._MenuStrip1.Size = new System.Drawing.Size(684, 24);
        this._MenuStrip1.TabIndex = 0;
        // 
        // _ToolStripMenuItem_File
        // 
        this._ToolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_File_AppEnabled,
            this._ToolStripSeparator_PlaySounds,
            this._ToolStripMenuItem_Tools_Speaker,
            this._ToolStripMenuItem_Options_AutoStart,
            this._ToolStripSeparator_AutoStart,
            this._ToolStripMenuItem_File_Clear_OptionsClear,
            this._ToolStripSeparator_StartOnWindowsStartup,
            this._ToolStripMenuItem_File_Exit});
        this._ToolStripMenuItem_File.Name = "_ToolStripMenuItem_File";
        this._ToolStripMenuItem_File.Size = new System.Drawing.Size(41, 20);
        this._ToolStripMenuItem_File.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_FILE;
        // 
        // _ToolStripMenuItem_File_AppEnabled
        // 
        this._ToolStripMenuItem_File_AppEnabled.Checked = true;
        this._ToolStripMenuItem_File_AppEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
        this._ToolStripMenuItem_File_AppEnabled.Name = "_ToolStripMenuItem_Tools_OpenAppBrowserWindow";
        this._ToolStripMenuItem_File_AppEnabled.Size = new System.Drawing.Size(226, 22);
        this._ToolStripMenuItem_File_AppEnabled.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_APPENABLED;
        this._ToolStripMenuItem_File_AppEnabled.Click += new System.EventHandler(this.ToolStripMenuItem_File_Options_AppEnabled_Click);
        // 
        // _ToolStripSeparator_PlaySounds
        // 
        this._ToolStripSeparator_PlaySounds.Name = "_ToolStripSeparator_PlaySounds";
        this._ToolStripSeparator_PlaySounds.Size = new System.Drawing.Size(223, 6);
        // 
        // _ToolStripMenuItem_Tools_Speaker
        // 
        this._ToolStripMenuItem_Tools_Speaker.Image = global::DallaRia.WindowsApp.Properties.Resources.Speaker_16;
        this._ToolStripMenuItem_Tools_Speaker.Name = "_ToolStripMenuItem_Tools_Speaker";
        this._ToolStripMenuItem_Tools_Speaker.Size = new System.Drawing.Size(226, 22);
        this._ToolStripMenuItem_Tools_Speaker.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_SPEAKER;
        this._ToolStripMenuItem_Tools_Speaker.Click += new System.EventHandler(this.ToolStripMenuItem_File_Options_Speaker_Click);
        // 
        // _ToolStripMenuItem_Options_AutoStart
        // 
        this._ToolStripMenuItem_Options_AutoStart.Image = global::DallaRia.WindowsApp.Properties.Resources.Windows_16;
        this._ToolStripMenuItem_Options_AutoStart.Name = "_ToolStripMenuItem_Options_AutoStart";
        this._ToolStripMenuItem_Options_AutoStart.Size = new System.Drawing.Size(226, 22);
        this._ToolStripMenuItem_Options_AutoStart.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_FILE_OPTIONS_AUTOSTART;
        this._ToolStripMenuItem_Options_AutoStart.Click += new System.EventHandler(this.ToolStripMenuItem_File_Options_AutoStart_Click);
        // 
        // _ToolStripSeparator_AutoStart
        // 
        this._ToolStripSeparator_AutoStart.Name = "_ToolStripSeparator_AutoStart";
        this._ToolStripSeparator_AutoStart.Size = new System.Drawing.Size(223, 6);
        // 
        // _ToolStripMenuItem_File_Clear_OptionsClear
        // 
        this._ToolStripMenuItem_File_Clear_OptionsClear.Image = global::DallaRia.WindowsApp.Properties.Resources.Clear_16;
        this._ToolStripMenuItem_File_Clear_OptionsClear.Name = "_ToolStripMenuItem_File_Clear_OptionsClear";
        this._ToolStripMenuItem_File_Clear_OptionsClear.Size = new System.Drawing.Size(226, 22);
        this._ToolStripMenuItem_File_Clear_OptionsClear.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_FILE_OPTIONS_CLEAROPTIONS;
        this._ToolStripMenuItem_File_Clear_OptionsClear.Click += new System.EventHandler(this.ToolStripMenuItem_File_Options_ClearOptions_Click);
        // 
        // _ToolStripSeparator_StartOnWindowsStartup
        // 
        this._ToolStripSeparator_StartOnWindowsStartup.Name = "_ToolStripSeparator_StartOnWindowsStartup";
        this._ToolStripSeparator_StartOnWindowsStartup.Size = new System.Drawing.Size(223, 6);
        // 
        // _ToolStripMenuItem_File_Exit
        // 
        this._ToolStripMenuItem_File_Exit.Image = global::DallaRia.WindowsApp.Properties.Resources.Exit_16;
        this._ToolStripMenuItem_File_Exit.Name = "_ToolStripMenuItem_File_Exit";
        this._ToolStripMenuItem_File_Exit.Size = new System.Drawing.Size(226, 22);
        this._ToolStripMenuItem_File_Exit.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_FILE_EXIT;
        this._ToolStripMenuItem_File_Exit.Click += new System.EventHandler(this.ToolStripMenuItem_File_Exit_Click);
        // 
        // _ToolStripMenuItem_File_About
        // 
        this._ToolStripMenuItem_File_About.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this._ToolStripMenuItem_File_About.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this._ToolStripMenuItem_File_About.Image = global::DallaRia.WindowsApp.Properties.Resources.Help_16;
        this._ToolStripMenuItem_File_About.Name = "_ToolStripMenuItem_File_About";
        this._ToolStripMenuItem_File_About.Size = new System.Drawing.Size(28, 20);
        this._ToolStripMenuItem_File_About.ToolTipText = global::DallaRia.WindowsApp.Properties.Resources.TOOLSTRIPBUTTON_FILE_HELP_ABOUT_TEXT;
        this._ToolStripMenuItem_File_About.Click += new System.EventHandler(this.OpenAppUrl);
        // 
        // _ToolStripMenuItem_Events
        // 
        this._ToolStripMenuItem_Events.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Events_CopyMenu});
        this._ToolStripMenuItem_Events.Name = "_ToolStripMenuItem_Tools_Events";
        this._ToolStripMenuItem_Events.Size = new System.Drawing.Size(43, 20);
        this._ToolStripMenuItem_Events.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS_EVENTS;
        this._ToolStripMenuItem_Events.DropDownOpening += new System.EventHandler(this.ToolStripMenuItem_File_Events_Click);
        // 
        // _ToolStripMenuItem_Events_CopyMenu
        // 
        this._ToolStripMenuItem_Events_CopyMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_File_Events_CopyMenu_Data_Uid,
            this._ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData});
        this._ToolStripMenuItem_Events_CopyMenu.Image = global::DallaRia.WindowsApp.Properties.Resources.Clipboard_16;
        this._ToolStripMenuItem_Events_CopyMenu.Name = "_ToolStripMenuItem_Events_CopyMenu";
        this._ToolStripMenuItem_Events_CopyMenu.Size = new System.Drawing.Size(102, 22);
        this._ToolStripMenuItem_Events_CopyMenu.Text = global::DallaRia.WindowsApp.Properties.Resources.TOOLSTRIPITEM_TOOLS_EVENTS_COPYMENU;
        // 
        // _ToolStripMenuItem_File_Events_CopyMenu_Data_Uid
        // 
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_Uid.Image = global::DallaRia.WindowsApp.Properties.Resources.Uid_16;
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_Uid.Name = "_ToolStripMenuItem_File_Events_CopyMenu_Data_Uid";
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_Uid.Size = new System.Drawing.Size(143, 22);
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_Uid.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_AUTOCOPY1_UID;
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_Uid.Click += new System.EventHandler(this.ToolStripMenuItem_Options_Copy_Data_Uid_Click);
        // 
        // _ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData
        // 
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData.Image = global::DallaRia.WindowsApp.Properties.Resources.Json_16;
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData.Name = "_ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData";
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData.Size = new System.Drawing.Size(143, 22);
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_AUTOCOPY1_DATA_RECORDS;
        this._ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData.Click += new System.EventHandler(this.ToolStripMenuItem_Options_Copy_Data_RecordsData_Click);
        // 
        // _ToolStripMenuItem_Tools
        // 
        this._ToolStripMenuItem_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Tools_MakeNFCTagsReadOnly,
            this._ToolStripMenuItem_Options_NfcReaderType});
        this._ToolStripMenuItem_Tools.Name = "_ToolStripMenuItem_Tools";
        this._ToolStripMenuItem_Tools.Size = new System.Drawing.Size(42, 20);
        this._ToolStripMenuItem_Tools.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS;
        // 
        // _ToolStripMenuItem_Tools_MakeNFCTagsReadOnly
        // 
        this._ToolStripMenuItem_Tools_MakeNFCTagsReadOnly.Image = global::DallaRia.WindowsApp.Properties.Resources.Lock_16;
        this._ToolStripMenuItem_Tools_MakeNFCTagsReadOnly.Name = ResourceStrings.GetString(23337);
        this._ToolStripMenuItem_Tools_MakeNFCTagsReadOnly.Size = new System.Drawing.Size(264, 22);
        this._ToolStripMenuItem_Tools_MakeNFCTagsReadOnly.Text = ResourceStrings.GetString(23414);
        this._ToolStripMenuItem_Tools_MakeNFCTagsReadOnly.Click += new System.EventHandler(this.ToolStripMenuItem_File_Options_MakeNFCTagsReadOnly_Click);
        // 
        // _ToolStripMenuItem_Options_NfcReaderType
        // 
        this._ToolStripMenuItem_Options_NfcReaderType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Options_NfcReader_Usb,
            this._ToolStripMenuItem_Options_NfcReader_Serial});
        this._ToolStripMenuItem_Options_NfcReaderType.Image = global::DallaRia.WindowsApp.Properties.Resources.Reader_16;
        this._ToolStripMenuItem_Options_NfcReaderType.Name = "_ToolStripMenuItem_Options_NfcReaderType";
        this._ToolStripMenuItem_Options_NfcReaderType.Size = new System.Drawing.Size(264, 22);
        this._ToolStripMenuItem_Options_NfcReaderType.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_NFCREADERTYPE;
        // 
        // _ToolStripMenuItem_Options_NfcReader_Usb
        // 
        this._ToolStripMenuItem_Options_NfcReader_Usb.Image = global::DallaRia.WindowsApp.Properties.Resources.USB_16;
        this._ToolStripMenuItem_Options_NfcReader_Usb.Name = "_ToolStripMenuItem_Options_NfcReader_Usb";
        this._ToolStripMenuItem_Options_NfcReader_Usb.Size = new System.Drawing.Size(140, 22);
        this._ToolStripMenuItem_Options_NfcReader_Usb.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_NFCREADERTYPE_PCSC;
        this._ToolStripMenuItem_Options_NfcReader_Usb.Click += new System.EventHandler(this.ToolStripMenuItem_File_Options_NfcReader_Usb_Click);
        // 
        // _ToolStripMenuItem_Options_NfcReader_Serial
        // 
        this._ToolStripMenuItem_Options_NfcReader_Serial.Image = global::DallaRia.WindowsApp.Properties.Resources.Serial_16;
        this._ToolStripMenuItem_Options_NfcReader_Serial.Name = "_ToolStripMenuItem_Options_NfcReader_Serial";
        this._ToolStripMenuItem_Options_NfcReader_Serial.Size = new System.Drawing.Size(140, 22);
        this._ToolStripMenuItem_Options_NfcReader_Serial.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_NFCREADERTYPE_SERIAL;
        this._ToolStripMenuItem_Options_NfcReader_Serial.Click += new System.EventHandler(this.ToolStripMenuItem_File_Options_NfcReader_Serial_Click);
        // 
        // _ToolStripMenuItem_File_Options_Clear
        // 
        this._ToolStripMenuItem_File_Options_Clear.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved,
            this._ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched});
        this._ToolStripMenuItem_File_Options_Clear.Name = "_ToolStripMenuItem_File_Options_Clear";
        this._ToolStripMenuItem_File_Options_Clear.Size = new System.Drawing.Size(48, 20);
        this._ToolStripMenuItem_File_Options_Clear.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_CLEAR;
        // 
        // _ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved
        // 
        this._ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved.Image = global::DallaRia.WindowsApp.Properties.Resources.Clear_16;
        this._ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved.Name = "_ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved";
        this._ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved.Size = new System.Drawing.Size(282, 22);
        this._ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_FILE_OPTIONS_CLEARRECORDSWHENNFCTAGREMOVED;
        this._ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved.Click += new System.EventHandler(this.ToolStripMenuItem_File_Options_ClearRecordsWhenNFCTagRemoved_Click);
        // 
        // _ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched
        // 
        this._ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched.Image = global::DallaRia.WindowsApp.Properties.Resources.Revert_16;
        this._ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched.Name = "_ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched";
        this._ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched.Size = new System.Drawing.Size(282, 22);
        this._ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_FILE_OPTIONS_PROMPTTOOVERWRITEWHENNFCTAGTOUCHED;
        this._ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched.Click += new System.EventHandler(this.ToolStripMenuItem_File_Options_PromptToOverwriteWhenNFCTagTouched_Click);
        // 
        // _ToolStripMenuItem_File_Options
        // 
        this._ToolStripMenuItem_File_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Options_AutoPerformFirstRecordAction,
            this._ToolStripSeparator_File_ResultFileGroup,
            this._ToolStripMenuItem_File_Options_AutoPaste,
            this._ToolStripMenuItem_File_Options_AutoPaste_Options,
            this._ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow,
            this._ToolStripSeparator_File_ResultFileGroup_OptionsMenu,
            this._ToolStripMenuItem_File_ExternalAppGroup,
            this._ToolStripSeparator_Options_AutoStart,
            this._ToolStripMenuItem_File_ResultFileGroup,
            this._ToolStripMenuItem_Options_More});
        this._ToolStripMenuItem_File_Options.Name = "_ToolStripMenuItem_File_Options";
        this._ToolStripMenuItem_File_Options.Size = new System.Drawing.Size(95, 20);
        this._ToolStripMenuItem_File_Options.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS;
        // 
        // _ToolStripMenuItem_Options_AutoPerformFirstRecordAction
        // 
        this._ToolStripMenuItem_Options_AutoPerformFirstRecordAction.Image = global::DallaRia.WindowsApp.Properties.Resources.Action_16;
        this._ToolStripMenuItem_Options_AutoPerformFirstRecordAction.Name = "_ToolStripMenuItem_Options_AutoPerformFirstRecordAction";
        this._ToolStripMenuItem_Options_AutoPerformFirstRecordAction.Size = new System.Drawing.Size(263, 22);
        this._ToolStripMenuItem_Options_AutoPerformFirstRecordAction.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_AUTOPERFORMFIRSTRECORDACTION;
        this._ToolStripMenuItem_Options_AutoPerformFirstRecordAction.Click += new System.EventHandler(this.ToolStripMenuItem_File_Options_AutoPerformFirstRecordAction_Click);
        // 
        // _ToolStripSeparator_File_ResultFileGroup
        // 
        this._ToolStripSeparator_File_ResultFileGroup.Name = "_ToolStripSeparator_File_ResultFileGroup";
        this._ToolStripSeparator_File_ResultFileGroup.Size = new System.Drawing.Size(260, 6);
        // 
        // _ToolStripMenuItem_File_Options_AutoPaste
        // 
        this._ToolStripMenuItem_File_Options_AutoPaste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Options_AutoPaste_Uid,
            this._ToolStripMenuItem_Options_AutoPaste_RecordsText,
            this._ToolStripMenuItem_Options_AutoPaste_RecordsData,
            this._ToolStripMenuItem_Options_AutoPaste_TagData});
        this._ToolStripMenuItem_File_Options_AutoPaste.Image = global::DallaRia.WindowsApp.Properties.Resources.Paste_16;
        this._ToolStripMenuItem_File_Options_AutoPaste.Name = "_ToolStripMenuItem_File_Options_AutoPaste";
        this._ToolStripMenuItem_File_Options_AutoPaste.Size = new System.Drawing.Size(263, 22);
        this._ToolStripMenuItem_File_Options_AutoPaste.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_AUTOCOPY;
        // 
        // _ToolStripMenuItem_Options_AutoPaste_Uid
        // 
        this._ToolStripMenuItem_Options_AutoPaste_Uid.Image = global::DallaRia.WindowsApp.Properties.Resources.Uid_16;
        this._ToolStripMenuItem_Options_AutoPaste_Uid.Name = "_ToolStripMenuItem_Options_AutoPaste_Uid";
        this._ToolStripMenuItem_Options_AutoPaste_Uid.Size = new System.Drawing.Size(143, 22);
        this._ToolStripMenuItem_Options_AutoPaste_Uid.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_AUTOCOPY1_UID;
        this._ToolStripMenuItem_Options_AutoPaste_Uid.Click += new System.EventHandler(this.OptionAutoPasteUidToolStripMenuItem_Click);
        // 
        // _ToolStripMenuItem_Options_AutoPaste_RecordsText
        // 
        this._ToolStripMenuItem_Options_AutoPaste_RecordsText.Image = global::DallaRia.WindowsApp.Properties.Resources.ABC_16;
        this._ToolStripMenuItem_Options_AutoPaste_RecordsText.Name = "_ToolStripMenuItem_Options_AutoPaste_RecordsText";
        this._ToolStripMenuItem_Options_AutoPaste_RecordsText.Size = new System.Drawing.Size(143, 22);
        this._ToolStripMenuItem_Options_AutoPaste_RecordsText.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_AUTOCOPY1_DATA_RECORDSTEXT;
        this._ToolStripMenuItem_Options_AutoPaste_RecordsText.Click += new System.EventHandler(this.OptionAutoPasteRecordsTextstripMenuItem_Click);
        // 
        // _ToolStripMenuItem_Options_AutoPaste_RecordsData
        // 
        this._ToolStripMenuItem_Options_AutoPaste_RecordsData.Image = global::DallaRia.WindowsApp.Properties.Resources.Json_16;
        this._ToolStripMenuItem_Options_AutoPaste_RecordsData.Name = "_ToolStripMenuItem_Options_AutoPaste_RecordsData";
        this._ToolStripMenuItem_Options_AutoPaste_RecordsData.Size = new System.Drawing.Size(143, 22);
        this._ToolStripMenuItem_Options_AutoPaste_RecordsData.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_AUTOCOPY1_DATA_RECORDS;
        this._ToolStripMenuItem_Options_AutoPaste_RecordsData.Click += new System.EventHandler(this.OptionAutoPasteRecordsDatatMenuItem_Click);
        // 
        // _ToolStripMenuItem_Options_AutoPaste_TagData
        // 
        this._ToolStripMenuItem_Options_AutoPaste_TagData.Image = global::DallaRia.WindowsApp.Properties.Resources.Json_16;
        this._ToolStripMenuItem_Options_AutoPaste_TagData.Name = "_ToolStripMenuItem_Options_AutoPaste_TagData";
        this._ToolStripMenuItem_Options_AutoPaste_TagData.Size = new System.Drawing.Size(143, 22);
        this._ToolStripMenuItem_Options_AutoPaste_TagData.Text = "&Copy all tag data to clipboard";
        this._ToolStripMenuItem_Options_AutoPaste_TagData.Click += new System.EventHandler(this.OptionAutoPasteAllDatatMenuItem_Click);
        // 
        // _ToolStripMenuItem_File_Options_AutoPaste_Options
        // 
        this._ToolStripMenuItem_File_Options_AutoPaste_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter,
            this._ToolStripMenuItem_Options_AutoPaste_Options_AppendTab});
        this._ToolStripMenuItem_File_Options_AutoPaste_Options.Image = global::DallaRia.WindowsApp.Properties.Resources.Add_16;
        this._ToolStripMenuItem_File_Options_AutoPaste_Options.Name = "_ToolStripMenuItem_File_Options_AutoPaste_Options";
        this._ToolStripMenuItem_File_Options_AutoPaste_Options.Size = new System.Drawing.Size(263, 22);
        this._ToolStripMenuItem_File_Options_AutoPaste_Options.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_AUTOCOPY_APPEND;
        // 
        // _ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter
        // 
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter.Image = global::DallaRia.WindowsApp.Properties.Resources.Enter_16;
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter.Name = "_ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter";
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter.Size = new System.Drawing.Size(101, 22);
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_COPY_REVERT_APPEND_OPTIONS_ENTER;
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter.Click += new System.EventHandler(this.AppendEnterMenuItem_Click);
        // 
        // _ToolStripMenuItem_Options_AutoPaste_Options_AppendTab
        // 
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendTab.Image = global::DallaRia.WindowsApp.Properties.Resources.Tab_16;
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendTab.Name = "_ToolStripMenuItem_Options_AutoPaste_Options_AppendTab";
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendTab.Size = new System.Drawing.Size(101, 22);
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendTab.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_COPY_REVERT_APPEND_OPTIONS_TAB;
        this._ToolStripMenuItem_Options_AutoPaste_Options_AppendTab.Click += new System.EventHandler(this.AppendTabMenuItem_Click);
        // 
        // _ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow
        // 
        this._ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow.Image = global::DallaRia.WindowsApp.Properties.Resources.Chrome_16;
        this._ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow.Name = "_ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow";
        this._ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow.Size = new System.Drawing.Size(263, 22);
        this._ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_FILE_OPTIONS_AUTOCOPY_OPTIONS_OPENURLINSAMEWINDOW;
        this._ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow.Visible = false;
        this._ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow.Click += new System.EventHandler(this.OpenInSameBrowserWindowToolStripMenuItem_Click);
        // 
        // _ToolStripSeparator_File_ResultFileGroup_OptionsMenu
        // 
        this._ToolStripSeparator_File_ResultFileGroup_OptionsMenu.Name = "_ToolStripSeparator_File_ResultFileGroup_OptionsMenu";
        this._ToolStripSeparator_File_ResultFileGroup_OptionsMenu.Size = new System.Drawing.Size(260, 6);
        // 
        // _ToolStripMenuItem_File_ExternalAppGroup
        // 
        this._ToolStripMenuItem_File_ExternalAppGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Options_ExternalAppGroup_SelectExe,
            this._ToolStripSeparator_ExternalAppGroup,
            this._ToolStripMenuItem_File_ExternalAppGroup_ResetExe});
        this._ToolStripMenuItem_File_ExternalAppGroup.Image = global::DallaRia.WindowsApp.Properties.Resources.Windows_16;
        this._ToolStripMenuItem_File_ExternalAppGroup.Name = "_ToolStripMenuItem_File_ExternalAppGroup";
        this._ToolStripMenuItem_File_ExternalAppGroup.Size = new System.Drawing.Size(263, 22);
        this._ToolStripMenuItem_File_ExternalAppGroup.Text = ResourceStrings.GetString(24372);
        // 
        // _ToolStripMenuItem_Options_ExternalAppGroup_SelectExe
        // 
        this._ToolStripMenuItem_Options_ExternalAppGroup_SelectExe.Image = global::DallaRia.WindowsApp.Properties.Resources.Open_16;
        this._ToolStripMenuItem_Options_ExternalAppGroup_SelectExe.Name = "_ToolStripMenuItem_Options_ExternalAppGroup_SelectExe";
        this._ToolStripMenuItem_Options_ExternalAppGroup_SelectExe.Size = new System.Drawing.Size(171, 22);
        this._ToolStripMenuItem_Options_ExternalAppGroup_SelectExe.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_RESULTFILEGROUP_EXTERNALAPP_SAVEEXE;
        this._ToolStripMenuItem_Options_ExternalAppGroup_SelectExe.Click += new System.EventHandler(this.ToolStripMenuItem_Options_ExternalAppGroup_SelectExe_Click);
        // 
        // _ToolStripSeparator_ExternalAppGroup
        // 
        this._ToolStripSeparator_ExternalAppGroup.Name = ResourceStrings.GetString(20059);
        this._ToolStripSeparator_ExternalAppGroup.Size = new System.Drawing.Size(168, 6);
        // 
        // _ToolStripMenuItem_File_ExternalAppGroup_ResetExe
        // 
        this._ToolStripMenuItem_File_ExternalAppGroup_ResetExe.Image = global::DallaRia.WindowsApp.Properties.Resources.Clear_16;
        this._ToolStripMenuItem_File_ExternalAppGroup_ResetExe.Name = "_ToolStripMenuItem_File_ExternalAppGroup_ResetExe";
        this._ToolStripMenuItem_File_ExternalAppGroup_ResetExe.Size = new System.Drawing.Size(171, 22);
        this._ToolStripMenuItem_File_ExternalAppGroup_ResetExe.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_EXTERNALAPPGROUP_RESULTFILEGROUP_CLEARFILE;
        this._ToolStripMenuItem_File_ExternalAppGroup_ResetExe.Click += new System.EventHandler(this.ToolStripMenuItem_Options_ExternalAppGroup_ResetExe_Click);
        // 
        // _ToolStripSeparator_Options_AutoStart
        // 
        this._ToolStripSeparator_Options_AutoStart.Name = "_ToolStripSeparator_Options_AutoStart";
        this._ToolStripSeparator_Options_AutoStart.Size = new System.Drawing.Size(260, 6);
        // 
        // _ToolStripMenuItem_File_ResultFileGroup
        // 
        this._ToolStripMenuItem_File_ResultFileGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Options_ResultFileGroup_SaveFile,
            this._ToolStripSeparator_ResultFileGroup,
            this._ToolStripMenuItem_File_ResultFileGroup_ClearFile});
        this._ToolStripMenuItem_File_ResultFileGroup.Image = global::DallaRia.WindowsApp.Properties.Resources.Log_16;
        this._ToolStripMenuItem_File_ResultFileGroup.Name = "_ToolStripMenuItem_File_ResultFileGroup";
        this._ToolStripMenuItem_File_ResultFileGroup.Size = new System.Drawing.Size(263, 22);
        this._ToolStripMenuItem_File_ResultFileGroup.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS_RESULTFILEGROUP;
        // 
        // _ToolStripMenuItem_Options_ResultFileGroup_SaveFile
        // 
        this._ToolStripMenuItem_Options_ResultFileGroup_SaveFile.Image = global::DallaRia.WindowsApp.Properties.Resources.Open_16;
        this._ToolStripMenuItem_Options_ResultFileGroup_SaveFile.Name = "_ToolStripMenuItem_Options_ResultFileGroup_SaveFile";
        this._ToolStripMenuItem_Options_ResultFileGroup_SaveFile.Size = new System.Drawing.Size(163, 22);
        this._ToolStripMenuItem_Options_ResultFileGroup_SaveFile.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_RESULTFILEGROUP_SAVEFILE;
        this._ToolStripMenuItem_Options_ResultFileGroup_SaveFile.Click += new System.EventHandler(this.ToolStripMenuItem_Options_ResultFileGroup_SaveFile_Click);
        // 
        // _ToolStripSeparator_ResultFileGroup
        // 
        this._ToolStripSeparator_ResultFileGroup.Name = ResourceStrings.GetString(24573);
        this._ToolStripSeparator_ResultFileGroup.Size = new System.Drawing.Size(160, 6);
        // 
        // _ToolStripMenuItem_File_ResultFileGroup_ClearFile
        // 
        this._ToolStripMenuItem_File_ResultFileGroup_ClearFile.Image = global::DallaRia.WindowsApp.Properties.Resources.Clear_16;
        this._ToolStripMenuItem_File_ResultFileGroup_ClearFile.Name = "_ToolStripMenuItem_File_ResultFileGroup_ClearFile";
        this._ToolStripMenuItem_File_ResultFileGroup_ClearFile.Size = new System.Drawing.Size(163, 22);
        this._ToolStripMenuItem_File_ResultFileGroup_ClearFile.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_EXTERNALAPPGROUP_RESULTFILEGROUP_CLEARFILE;
        this._ToolStripMenuItem_File_ResultFileGroup_ClearFile.Click += new System.EventHandler(this.clearFileMenuForResultsToolStripMenuItem_Click);
        // 
        // _ToolStripMenuItem_Options_More
        // 
        this._ToolStripMenuItem_Options_More.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Options_More_First,
            this._ToolStripMenuItem_Options_More_Append});
        this._ToolStripMenuItem_Options_More.Name = ResourceStrings.GetString(24101);
        this._ToolStripMenuItem_Options_More.Size = new System.Drawing.Size(263, 22);
        this._ToolStripMenuItem_Options_More.Text = ResourceStrings.GetString(24131);
        this._ToolStripMenuItem_Options_More.Visible = false;
        // 
        // _ToolStripMenuItem_Options_More_First
        // 
        this._ToolStripMenuItem_Options_More_First.Name = ResourceStrings.GetString(24182);
        this._ToolStripMenuItem_Options_More_First.Size = new System.Drawing.Size(125, 22);
        this._ToolStripMenuItem_Options_More_First.Text = ResourceStrings.GetString(24197);
        // 
        // _ToolStripMenuItem_Options_More_Append
        // 
        this._ToolStripMenuItem_Options_More_Append.Name = ResourceStrings.GetString(24207);
        this._ToolStripMenuItem_Options_More_Append.Size = new System.Drawing.Size(125, 22);
        this._ToolStripMenuItem_Options_More_Append.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_OPTIONS_AUTOCOPY_APPEND;
        // 
        // _ToolStripMenuItem_Tools_Community
        // 
        this._ToolStripMenuItem_Tools_Community.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Community_Facebook,
            this._ToolStripMenuItem_Community_X,
            this._ToolStripMenuItem_Community_YouTube,
            this._ToolStripSeparator_Mobile_Website,
            this._ToolStripMenuItem_Community_DallaRia,
            this._ToolStripMenuItem_Community_About});
        this._ToolStripMenuItem_Tools_Community.Name = "_ToolStripMenuItem_Tools_Community";
        this._ToolStripMenuItem_Tools_Community.Size = new System.Drawing.Size(58, 20);
        this._ToolStripMenuItem_Tools_Community.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS_COMMUNITY;
        // 
        // _ToolStripMenuItem_Community_Facebook
        // 
        this._ToolStripMenuItem_Community_Facebook.Image = global::DallaRia.WindowsApp.Properties.Resources.Facebook_16;
        this._ToolStripMenuItem_Community_Facebook.Name = "_ToolStripMenuItem_Community_Facebook";
        this._ToolStripMenuItem_Community_Facebook.Size = new System.Drawing.Size(205, 22);
        this._ToolStripMenuItem_Community_Facebook.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS_COMMUNITY_FACEBOOK;
        this._ToolStripMenuItem_Community_Facebook.Click += new System.EventHandler(this.OpenFacebookPage);
        // 
        // _ToolStripMenuItem_Community_X
        // 
        this._ToolStripMenuItem_Community_X.Image = global::DallaRia.WindowsApp.Properties.Resources.Twitter_16;
        this._ToolStripMenuItem_Community_X.Name = "_ToolStripMenuItem_Community_X";
        this._ToolStripMenuItem_Community_X.Size = new System.Drawing.Size(205, 22);
        this._ToolStripMenuItem_Community_X.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS_COMMUNITY_X;
        this._ToolStripMenuItem_Community_X.Click += new System.EventHandler(this.OpenXPage);
        // 
        // _ToolStripMenuItem_Community_YouTube
        // 
        this._ToolStripMenuItem_Community_YouTube.Image = global::DallaRia.WindowsApp.Properties.Resources.YouTube_16;
        this._ToolStripMenuItem_Community_YouTube.Name = "_ToolStripMenuItem_Community_YouTube";
        this._ToolStripMenuItem_Community_YouTube.Size = new System.Drawing.Size(205, 22);
        this._ToolStripMenuItem_Community_YouTube.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS_COMMUNITY_YOUTUBE;
        this._ToolStripMenuItem_Community_YouTube.Click += new System.EventHandler(this.OpenYouTubePage);
        // 
        // _ToolStripSeparator_Mobile_Website
        // 
        this._ToolStripSeparator_Mobile_Website.Name = "_ToolStripSeparator_Mobile_Website";
        this._ToolStripSeparator_Mobile_Website.Size = new System.Drawing.Size(202, 6);
        // 
        // _ToolStripMenuItem_Community_DallaRia
        // 
        this._ToolStripMenuItem_Community_DallaRia.Image = global::DallaRia.WindowsApp.Properties.Resources.Help_16;
        this._ToolStripMenuItem_Community_DallaRia.Name = "_ToolStripMenuItem_Community_DallaRia";
        this._ToolStripMenuItem_Community_DallaRia.Size = new System.Drawing.Size(205, 22);
        this._ToolStripMenuItem_Community_DallaRia.Text = global::DallaRia.WindowsApp.Properties.Resources.TOOLS_COMMUNITY_APP;
        this._ToolStripMenuItem_Community_DallaRia.Click += new System.EventHandler(this.OpenAppUrlFromCommunity);
        // 
        // _ToolStripMenuItem_Community_About
        // 
        this._ToolStripMenuItem_Community_About.Image = global::DallaRia.WindowsApp.Properties.Resources.DallaRia_16;
        this._ToolStripMenuItem_Community_About.Name = ResourceStrings.GetString(23913);
        this._ToolStripMenuItem_Community_About.Size = new System.Drawing.Size(251, 22);
        this._ToolStripMenuItem_Community_About.Text = global::DallaRia.WindowsApp.Properties.Resources.APP_TITLE_DISPLAYNAME;
        this._ToolStripMenuItem_Community_About.Click += new System.EventHandler(this.ToolStripMenuItem_Community_About_Click);
        // 
        // _ToolStripMenuItem_Help
        // 
        this._ToolStripMenuItem_Help.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this._ToolStripMenuItem_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this._ToolStripMenuItem_Help.Image = global::DallaRia.WindowsApp.Properties.Resources.Feedback_16;
        this._ToolStripMenuItem_Help.Name = "_ToolStripMenuItem_Help";
        this._ToolStripMenuItem_Help.Size = new System.Drawing.Size(28, 20);
        this._ToolStripMenuItem_Help.ToolTipText = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS_HELP_TEXT;
        this._ToolStripMenuItem_Help.Click += new System.EventHandler(this.ToolStripMenuItem_Help_SendFeedback_Click);
        // 
        // _ToolStripMenuItem_Store
        // 
        this._ToolStripMenuItem_Store.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this._ToolStripMenuItem_Store.Image = global::DallaRia.WindowsApp.Properties.Resources.Cart_16;
        this._ToolStripMenuItem_Store.Name = "_ToolStripMenuItem_Tools_Encoder";
        this._ToolStripMenuItem_Store.Size = new System.Drawing.Size(28, 20);
        this._ToolStripMenuItem_Store.ToolTipText = global::DallaRia.WindowsApp.Properties.Resources.TOOLSTRIP_TOOLS_ENCODERBUTTON_TEXT;
        this._ToolStripMenuItem_Store.Click += new System.EventHandler(this.ToolStripMenuItem_Store_Click);
        // 
        // _ToolStripMenuItem_Encoder
        // 
        this._ToolStripMenuItem_Encoder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripMenuItem_Encoder_Download,
            this._ToolStripMenuItem_Encoder_Website});
        this._ToolStripMenuItem_Encoder.ForeColor = System.Drawing.Color.SteelBlue;
        this._ToolStripMenuItem_Encoder.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this._ToolStripMenuItem_Encoder.Name = "_ToolStripMenuItem_File_Tools_Community";
        this._ToolStripMenuItem_Encoder.Size = new System.Drawing.Size(98, 20);
        this._ToolStripMenuItem_Encoder.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS_COMMUNITY_CLOTHING;
        // 
        // _ToolStripMenuItem_Encoder_Download
        // 
        this._ToolStripMenuItem_Encoder_Download.Image = global::DallaRia.WindowsApp.Properties.Resources.Download_16;
        this._ToolStripMenuItem_Encoder_Download.Name = "_ToolStripMenuItem_File_Tools_Community_OrderClothingOnline";
        this._ToolStripMenuItem_Encoder_Download.Size = new System.Drawing.Size(200, 22);
        this._ToolStripMenuItem_Encoder_Download.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS_COMMUNITY_CLOTHING_ORDERONLINE;
        this._ToolStripMenuItem_Encoder_Download.Click += new System.EventHandler(this.ToolStripMenuItem_Tools_Encoder_Click);
        // 
        // _ToolStripMenuItem_Encoder_Website
        // 
        this._ToolStripMenuItem_Encoder_Website.Image = global::DallaRia.WindowsApp.Properties.Resources.DallaRia_16;
        this._ToolStripMenuItem_Encoder_Website.Name = "_ToolStripMenuItem_File_Tools_Community_OpenClothingCompanyWebsite";
        this._ToolStripMenuItem_Encoder_Website.Size = new System.Drawing.Size(200, 22);
        this._ToolStripMenuItem_Encoder_Website.Text = global::DallaRia.WindowsApp.Properties.Resources.MENU_TOOLS_COMMUNITY_CLOTHING_OPENWEBSITE;
        this._ToolStripMenuItem_Encoder_Website.Click += new System.EventHandler(this.ToolStripMenuItem_File_Tools_OpenEncoderWebsite_Click);
        // 
        // _Panel_Main
        // 
        this._StatusStrip1_Panel_Main.AutoSize = true;
        this._StatusStrip1_Panel_Main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this._StatusStrip1_Panel_Main.Controls.Add(this._StatusStrip1);
        this._StatusStrip1_Panel_Main.Dock = System.Windows.Forms.DockStyle.Bottom;
        this._StatusStrip1_Panel_Main.Location = new System.Drawing.Point(0, 314);
        this._StatusStrip1_Panel_Main.Name = "_Panel_Main";
        this._StatusStrip1_Panel_Main.Size = new System.Drawing.Size(684, 22);
        this._StatusStrip1_Panel_Main.TabIndex = 14;
        // 
        // _StatusStrip1
        // 
        this._StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripStatusLabel_AppVersion,
            this._ToolStripStatusLabel_Feedback});
        this._StatusStrip1.Location = new System.Drawing.Point(0, 0);
        this._StatusStrip1.Name = "_StatusStrip1";
        this._StatusStrip1.Size = new System.Drawing.Size(684, 22);
        this._StatusStrip1.TabIndex = 1;
        this._StatusStrip1.Text = "statusStrip1";
        // 
        // _ToolStripStatusLabel_AppVersion
        // 
        this._ToolStripStatusLabel_AppVersion.Name = "_ToolStripStatusLabel_AppVersion";
        this._ToolStripStatusLabel_AppVersion.Size = new System.Drawing.Size(606, 17);
        this._ToolStripStatusLabel_AppVersion.Spring = true;
        // 
        // _ToolStripStatusLabel_Feedback
        // 
        this._ToolStripStatusLabel_Feedback.IsLink = true;
        this._ToolStripStatusLabel_Feedback.Margin = new System.Windows.Forms.Padding(9, 3, 0, 2);
        this._ToolStripStatusLabel_Feedback.Name = "_ToolStripStatusLabel_Feedback";
        this._ToolStripStatusLabel_Feedback.Size = new System.Drawing.Size(54, 17);
        this._ToolStripStatusLabel_Feedback.Text = "Support";
        this._ToolStripStatusLabel_Feedback.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this._ToolStripStatusLabel_Feedback.ToolTipText = "Send feedback via email.";
        this._ToolStripStatusLabel_Feedback.Click += new System.EventHandler(this.ToolStripStatusLabel_Feedback_Click);
        // 
        // _ContainerMain_Panel
        // 
        this._MainContainer_Panel.Controls.Add(this._TabControl);
        this._MainContainer_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._MainContainer_Panel.Location = new System.Drawing.Point(0, 24);
        this._MainContainer_Panel.Name = "_ContainerMain_Panel";
        this._MainContainer_Panel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
        this._MainContainer_Panel.Size = new System.Drawing.Size(684, 290);
        this._MainContainer_Panel.TabIndex = 15;
        // 
        // _TabControl
        // 
        this._TabControl.Controls.Add(this._TabPage_Ndef);
        this._TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this._TabControl.ImageList = this._ImageList1;
        this._TabControl.ItemSize = new System.Drawing.Size(90, 18);
        this._TabControl.Location = new System.Drawing.Point(3, 0);
        this._TabControl.Name = "_TabControl";
        this._TabControl.SelectedIndex = 0;
        this._TabControl.Size = new System.Drawing.Size(678, 287);
        this._TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
        this._TabControl.TabIndex = 0;
        this._TabControl.TabStop = false;
        this._TabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl_Selected);
        // 
        // _TabPage_Ndef
        // 
        this._TabPage_Ndef.Controls.Add(this._NdefView);
        this._TabPage_Ndef.ImageIndex = 0;
        this._TabPage_Ndef.Location = new System.Drawing.Point(4, 22);
        this._TabPage_Ndef.Name = "_TabPage_Ndef";
        this._TabPage_Ndef.Padding = new System.Windows.Forms.Padding(1, 3, 3, 3);
        this._TabPage_Ndef.Size = new System.Drawing.Size(670, 261);
        this._TabPage_Ndef.TabIndex = 0;
        this._TabPage_Ndef.UseVisualStyleBackColor = true;
        // 
        // _NdefView
        // 
        this._NdefView.Dock = System.Windows.Forms.DockStyle.Fill;
        this._NdefView.Location = new System.Drawing.Point(1, 3);
        this._NdefView.Margin = new System.Windows.Forms.Padding(0);
        this._NdefView.Name = "_NdefView";
        this._NdefView.Size = new System.Drawing.Size(666, 255);
        this._NdefView.TabIndex = 0;
        // 
        // _ImageList1
        // 
        this._ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_ImageList1.ImageStream")));
        this._ImageList1.TransparentColor = System.Drawing.Color.Transparent;
        this._ImageList1.Images.SetKeyName(0, "DefaultScreen");
        // 
        // _ToolStrip_NfcReader
        // 
        this._ToolStrip_NfcReader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this._ToolStrip_NfcReader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripLabel_NfcReader,
            this._ToolStripComboBox_NfcReader});
        this._ToolStrip_NfcReader.Location = new System.Drawing.Point(0, 24);
        this._ToolStrip_NfcReader.Name = "_ToolStrip_NfcReader";
        this._ToolStrip_NfcReader.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this._ToolStrip_NfcReader.Size = new System.Drawing.Size(684, 25);
        this._ToolStrip_NfcReader.TabIndex = 16;
        this._ToolStrip_NfcReader.Text = "toolStrip1";
        // 
        // _ToolStripLabel_NfcReader
        // 
        this._ToolStripLabel_NfcReader.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this._ToolStripLabel_NfcReader.Image = global::DallaRia.WindowsApp.Properties.Resources.Reader_16;
        this._ToolStripLabel_NfcReader.IsLink = true;
        this._ToolStripLabel_NfcReader.Name = "_ToolStripLabel_NfcReader";
        this._ToolStripLabel_NfcReader.Size = new System.Drawing.Size(16, 22);
        this._ToolStripLabel_NfcReader.ToolTipText = "Select NFC Reader";
        // 
        // _ToolStripComboBox_NfcReader
        // 
        this._ToolStripComboBox_NfcReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this._ToolStripComboBox_NfcReader.DropDownWidth = 325;
        this._ToolStripComboBox_NfcReader.Name = "_ToolStripComboBox_NfcReader";
        this._ToolStripComboBox_NfcReader.Size = new System.Drawing.Size(200, 25);
        this._ToolStripComboBox_NfcReader.ToolTipText = "Select NFC Reader";
        this._ToolStripComboBox_NfcReader.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBox_NfcReader_SelectedIndexChanged);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(684, 336);
        this.Controls.Add(this._ToolStrip_NfcReader);
        this.Controls.Add(this._MainContainer_Panel);
        this.Controls.Add(this._StatusStrip1_Panel_Main);
        this.Controls.Add(this._MenuStrip1);
        this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.MainMenuStrip = this._MenuStrip1;
        this.Name = "MainForm";
        this.Text = global::DallaRia.WindowsApp.Properties.Resources.APP_TITLE_DISPLAYNAME;
        this.Loaded += new System.EventHandler(this.MainForm_Loaded);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.Resize += new System.EventHandler(this.MainForm_Resize);
        this._Container_NotifyIcon_ContextMenuStrip.ResumeLayout(false);
        this._MenuStrip1.ResumeLayout(false);
        this._MenuStrip1.PerformLayout();
        this._StatusStrip1_Panel_Main.ResumeLayout(false);
        this._StatusStrip1_Panel_Main.PerformLayout();
        this._StatusStrip1.ResumeLayout(false);
        this._StatusStrip1.PerformLayout();
        this._MainContainer_Panel.ResumeLayout(false);
        this._TabControl.ResumeLayout(false);
        this._TabPage_Ndef.ResumeLayout(false);
        this._ToolStrip_NfcReader.ResumeLayout(false);
        this._ToolStrip_NfcReader.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Checks the app version after a short delay and, when a reader is present, opens the store once.
    /// </summary>
    private void VerifyVersion()
    {
        // This pause delays the version check by 1 s after the form has loaded.
        Thread.Sleep(1000);

        // The store is considered only when the version check returns true and a reader is
        // present. The reader question and the store touch the window, so they run on the UI thread.
        if (AppHelper.CheckAppVersion(AppState.WindowsApp, false, false, false))
        {
            // Invoke returns object, so the bool result is unboxed. The pool thread blocks while
            // the reader prompt may be waiting on the user.
            if ((bool)Invoke((Func<bool>)HasNFCReader))
            {
                // This store step runs on the UI thread too. Its return value is not used.
                Invoke((Func<bool>)ShowStoreOnce);
            }
        }
    }

    /// <summary>
    /// Shows the final notice once the cut-off date has passed.
    /// </summary>
    private void ShowMessage()
    {
        try
        {
            // The cut-off (31 August, parsed with the invariant culture) is compared against local
            // time. Any failure is swallowed by the empty catch below.
            var isAfterLaunch = DateTime.Now >= DateTime.Parse("8/31/2024", System.Globalization.CultureInfo.InvariantCulture);

            if (isAfterLaunch)
            {
                // This 10 s pause happens only after the cut-off check has passed.
                var timeSpan = TimeSpan.FromSeconds(10);

                Thread.Sleep((int)timeSpan.TotalMilliseconds);

                // The method runs on a thread-pool task, so InvokeRequired is true and the warning
                // is marshalled to the UI thread.
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)this.ShowFinalWarning);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Shows a final warning and closes the app.
    /// </summary>
    private void ShowFinalWarning()
    {
        // The modal box blocks the UI thread until the user dismisses it. Only then does the next
        // line run.
        MessageBox.Show("We hope you had a wonderful experience using DallaRia for desktop inventory management. \r\n\r\nGoing forward, we have FREE fashion and lifestyle tag content you may use without an NFC tap at \r\nhttps://clothing.dallaria.com", "Thank you!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Close is what ends the form here. The user is not asked to confirm.
        Close();
    }

    #endregion

    #region Fields

    /// <summary>
    /// The pipe server is created in the constructor and started only at run time. Dispose
    /// detaches, disposes and nulls it.
    /// </summary>
    private NamedPipeServer _OneInstanceBetweenProcesses;
    /// <summary>
    /// This owns the designer components created with it. Dispose releases it first.
    /// </summary>
    private IContainer _Container = null;
    /// <summary>
    /// The tray icon is the way back to the window while ShowInTaskbar is false after minimizing.
    /// Double-clicking it toggles the window between minimized and normal.
    /// </summary>
    private NotifyIcon _Container_NotifyIcon;
    private MenuStrip _MenuStrip1;
    private ToolStripMenuItem _ToolStripMenuItem_File;
    private ToolStripMenuItem _ToolStripMenuItem_File_Exit;
    private Panel _StatusStrip1_Panel_Main;
    private StatusStrip _StatusStrip1;
    private ToolStripStatusLabel _ToolStripStatusLabel_AppVersion;
    /// <summary>
    /// This label's Text is bound to AppVersionText. Clicking it shows the about dialog.
    /// </summary>
    private ToolStripStatusLabel _ToolStripStatusLabel_Feedback;
    private Panel _MainContainer_Panel;
    private TabControl _TabControl;
    /// <summary>
    /// This is the only tab page. CurrentScreenControl compares the selection against it.
    /// </summary>
    private TabPage _TabPage_Ndef;
    private ToolStripMenuItem _ToolStripMenuItem_File_About;
    private ToolStripMenuItem _ToolStripMenuItem_Tools_Community;
    private ToolStripMenuItem _ToolStripMenuItem_Community_About;
    private ToolStripMenuItem _ToolStripMenuItem_Help;
    private ToolStripMenuItem _ToolStripMenuItem_Store;
    private ToolStripMenuItem _ToolStripMenuItem_Community_Facebook;
    private ToolStripMenuItem _ToolStripMenuItem_Community_X;
    private ToolStripMenuItem _ToolStripMenuItem_Community_YouTube;
    private ToolStripMenuItem _ToolStripMenuItem_Tools;
    /// <summary>
    /// This holds the tab icons. The NDEF tab uses image index 0.
    /// </summary>
    private ImageList _ImageList1;
    private ContextMenuStrip _Container_NotifyIcon_ContextMenuStrip;
    private ToolStripMenuItem _ToolStripMenuItem_Close;
    /// <summary>
    /// This is the tray menu's enabled item. It shares EnabledChecked with the File menu item
    /// below.
    /// </summary>
    private ToolStripMenuItem _ToolStripMenuItem_AppEnabled;
    private ToolStripSeparator _ToolStripSeparator_NotifyMenu_ToolbarFileMenu;
    /// <summary>
    /// This is the File menu's enabled item. It toggles the same AppState.Enabled as the tray item.
    /// </summary>
    private ToolStripMenuItem _ToolStripMenuItem_File_AppEnabled;
    private ToolStripMenuItem _ToolStripMenuItem_Show;
    private ToolStripMenuItem _ToolStripMenuItem_File_Options_Clear;
    private ToolStripSeparator _ToolStripSeparator_StartOnWindowsStartup;
    private ToolStripMenuItem _ToolStripMenuItem_Tools_MakeNFCTagsReadOnly;
    private ToolStripMenuItem _ToolStripMenuItem_Options_NfcReaderType;
    private ToolStripMenuItem _ToolStripMenuItem_Options_NfcReader_Usb;
    private ToolStripMenuItem _ToolStripMenuItem_Options_NfcReader_Serial;
    private ToolStripMenuItem _ToolStripMenuItem_Events;
    private ToolStripMenuItem _ToolStripMenuItem_Events_CopyMenu;
    /// <summary>
    /// This item is enabled only while the view has a tag. That is set each time the Events menu
    /// opens.
    /// </summary>
    private ToolStripMenuItem _ToolStripMenuItem_File_Events_CopyMenu_Data_Uid;
    /// <summary>
    /// This item is enabled only while the view has records. That is set each time the Events menu
    /// opens.
    /// </summary>
    private ToolStripMenuItem _ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData;
    private ToolStripSeparator _ToolStripSeparator_Mobile_Website;
    private ToolStripMenuItem _ToolStripMenuItem_Options_AutoStart;
    private ToolStripMenuItem _ToolStripMenuItem_Tools_Speaker;
    private ToolStripMenuItem _ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved;
    private ToolStripMenuItem _ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched;
    private ToolStripMenuItem _ToolStripMenuItem_Encoder;
    private ToolStripMenuItem _ToolStripMenuItem_Encoder_Website;
    /// <summary>
    /// This item is hidden at construction when the encoder is installed.
    /// </summary>
    private ToolStripMenuItem _ToolStripMenuItem_Encoder_Download;
    private ToolStripMenuItem _ToolStripMenuItem_File_Clear_OptionsClear;
    private ToolStripSeparator _ToolStripSeparator_PlaySounds;
    private ToolStripSeparator _ToolStripSeparator_AutoStart;
    private ToolStripMenuItem _ToolStripMenuItem_File_Options;
    private ToolStripMenuItem _ToolStripMenuItem_File_ExternalAppGroup;
    private ToolStripMenuItem _ToolStripMenuItem_Options_ExternalAppGroup_SelectExe;
    private ToolStripSeparator _ToolStripSeparator_ExternalAppGroup;
    private ToolStripMenuItem _ToolStripMenuItem_File_ExternalAppGroup_ResetExe;
    private ToolStripMenuItem _ToolStripMenuItem_File_ResultFileGroup;
    private ToolStripMenuItem _ToolStripMenuItem_Options_ResultFileGroup_SaveFile;
    private ToolStripSeparator _ToolStripSeparator_ResultFileGroup;
    private ToolStripMenuItem _ToolStripMenuItem_File_ResultFileGroup_ClearFile;
    private ToolStripSeparator _ToolStripSeparator_Options_AutoStart;
    /// <summary>
    /// The NDEF records view fills the only tab. The copy, load and screen-control calls are made
    /// on it.
    /// </summary>
    private NdefRecordsView _NdefView;
    private ToolStripMenuItem _ToolStripMenuItem_File_Options_AutoPaste;
    private ToolStripMenuItem _ToolStripMenuItem_Options_AutoPaste_Uid;
    private ToolStripMenuItem _ToolStripMenuItem_Options_AutoPaste_RecordsText;
    private ToolStripMenuItem _ToolStripMenuItem_Options_AutoPaste_RecordsData;
    private ToolStripSeparator _ToolStripSeparator_File_ResultFileGroup_OptionsMenu;
    private ToolStripMenuItem _ToolStripMenuItem_File_Options_AutoPaste_Options;
    private ToolStripMenuItem _ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter;
    private ToolStripMenuItem _ToolStripMenuItem_Options_AutoPaste_Options_AppendTab;
    private ToolStripMenuItem _ToolStripMenuItem_Community_DallaRia;
    /// <summary>
    /// The designer makes this item invisible. Its check state is still bound to
    /// OpenUrlInSameBrowserWindow.
    /// </summary>
    private ToolStripMenuItem _ToolStripMenuItem_File_Options_AutoPaste_Options_OpenUrlInSameBrowserWindow;
    private ToolStrip _ToolStrip_NfcReader;
    private ToolStripLabel _ToolStripLabel_NfcReader;
    /// <summary>
    /// This lists the model's NfcReaders pairs. A selection change writes the pair's Value into the
    /// adapter's ReaderName.
    /// </summary>
    private ToolStripComboBox _ToolStripComboBox_NfcReader;
    private ToolStripMenuItem _ToolStripMenuItem_Options_AutoPerformFirstRecordAction;
    private ToolStripSeparator _ToolStripSeparator_File_ResultFileGroup;
    private ToolStripMenuItem _ToolStripMenuItem_Options_AutoPaste_TagData;
    /// <summary>
    /// The designer hides this group, and its two sub-items have no click handlers here.
    /// </summary>
    private ToolStripMenuItem _ToolStripMenuItem_Options_More;
    private ToolStripMenuItem _ToolStripMenuItem_Options_More_First;
    private ToolStripMenuItem _ToolStripMenuItem_Options_More_Append;

    #endregion
}
