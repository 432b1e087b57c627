/*
 * Shows and edits the NDEF records of the last NFC tag that was read or the last file that was
 * opened, in a Windows Forms view bound to a RecordsViewModel. Tag events from
 * AppState.NfcController can arrive off the UI thread. HandleTagChanged reads the tag into a
 * TagModel through GetTagModel. SetTagModel then runs on the UI thread: it fills the shared
 * Records collection, runs the optional auto action and pastes, writes the result file and starts
 * the external app. Toolbar and context-menu handlers edit that same collection, and each edit
 * made here is followed by RefreshRecordsPanel and then NdefViewModel.OnChanged, so the panel and
 * the bound button and status-label states stay in step. Tag writes go through a modal
 * TagOperationForm, and while it is open this view stops listening for tag changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DallaRia.NfcOld;
using DallaRia.NfcOld.Ndef;
using DallaRia.NfcOld.Reader;
using DallaRia.NfcOld.Records;
using DallaRia.NfcOld.Records.Windows.Actions;
using DallaRia.WindowsApp.Nfc.Records;
using DallaRia.NfcOld.Util;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.Errors;
using DallaRia.UtilityOld.Exceptions;
using DallaRia.UtilityOld.Serialization;
using DallaRia.UtilityOld.Windows;
using DallaRia.UtilityOld.Windows.Forms;
using DallaRia.WindowsApp.Ndef;
using DallaRia.WindowsApp.Properties;
using AppControls = DallaRia.UtilityOld.Windows.Controls;

internal sealed class NdefRecordsView : AppControls.View
{
    #region Constructors

    public NdefRecordsView()
    {
        InitializeComponent();

        // The model is stored through the base Model property, so the data bindings below and
        // every later NdefViewModel access go through that one object.
        this.NdefViewModel = new RecordsViewModel();

        // The records control is handed the view model's own Records collection rather than a
        // copy. Edits made through either one are therefore seen by both, and RefreshRecordsPanel
        // only has to re-add this single control.
        this.fRecordsControl = new RecordsControl()
        {
            Dock = DockStyle.Fill,
            Records = this.NdefViewModel.Records,
            RecordContextMenuStrip = this.fRecordContextMenuStrip,
        };

        // Each binding ties one control property to one view-model property. The values are
        // re-read when NdefViewModel.OnChanged is called, which is why every edit path ends with
        // that call.
        this.AddDataBinding(this.fButtonClearRecords, c => c.Enabled, (RecordsViewModel m) => m.ButtonClearRecordsEnabled);
        this.AddDataBinding(this.fButtonEncode, c => c.Enabled, (RecordsViewModel m) => m.ButtonEncodeEnabled);
        this.AddDataBinding(this.fButtonFormat, c => c.Enabled, (RecordsViewModel m) => m.ButtonFormatEnabled);
        this.AddDataBinding(this.fButtonErase, c => c.Enabled, (RecordsViewModel m) => m.ButtonEraseEnabled);
        this.AddDataBinding(this.fButtonSaveFile, c => c.Enabled, (RecordsViewModel m) => m.ButtonSaveFileEnabled);
        this.AddDataBinding(this.fToolStripStatusLabelChip, c => c.Text, (RecordsViewModel m) => m.ChipText);
        this.AddDataBinding(this.fToolStripStatusLabelChip, c => c.Visible, (RecordsViewModel m) => m.ChipVisible);
        this.AddDataBinding(this.fToolStripStatusLabelTagUid, c => c.Text, (RecordsViewModel m) => m.TagUidText);
        this.AddDataBinding(this.fToolStripStatusLabelTagUid, c => c.Visible, (RecordsViewModel m) => m.TagUidVisible);
        this.AddDataBinding(this.fToolStripStatusLabelFormat, c => c.Text, (RecordsViewModel m) => m.TagFormattedText);
        this.AddDataBinding(this.fToolStripStatusLabelFormat, c => c.Visible, (RecordsViewModel m) => m.TagFormattedVisible);
        this.AddDataBinding(this.fToolStripStatusLabelLock, c => c.Visible, (RecordsViewModel m) => m.TagReadOnly);
        this.AddDataBinding(this.fToolStripStatusLabelDataLength, c => c.Text, (RecordsViewModel m) => m.TagDataLengthText);
        this.AddDataBinding(this.fToolStripStatusLabelDataLength, c => c.Visible, (RecordsViewModel m) => m.TagDataLengthVisible);

        // Before any tag or file has been loaded, the container shows the no-tag panel.
        this.SetConnectControlsPanelItems();

        // In the designer the view stops here, so no app-wide events are subscribed and no
        // record-type menu is built.
        if (this.IsDesigntime()) return;

        this.fRecordsControl.RecordsChanged += this.HandleRecordsControlRecordsChanged;

        // Builds the add-record menu from every registered record type except the one whose key
        // matches the excluded resource string, sorted by display name. Each item carries its
        // RecordType in Tag, and HandleAddRecordToolStripMenuItemDropDownItemClick reads it back
        // from there.
        foreach (var recordType in RecordTypes.GetRecordTypes().Where(p => p.Key != ResourceStrings.GetString(19693)).OrderBy(p => p.Name))
        {
            var recordTypeToolStripMenuItem = new AppControls.ToolStripMenuItem
            {
                Image = recordType.Icon16,
                Text = recordType.Name,
                Tag = recordType,
            };
            recordTypeToolStripMenuItem.Click += this.HandleAddRecordToolStripMenuItemDropDownItemClick;
            this.fAddRecordContextMenuStrip.Items.Add(recordTypeToolStripMenuItem);
        }

        // Reader changes are subscribed here, but tag changes are subscribed in HandleLoad.
        // Dispose removes both.
        AppState.NfcController.NfcReaderAdapter.ReaderChanged += this.HandleReaderReaderChanged;
    }

    #endregion

    #region Events

    private void HandleReaderReaderChanged(object sender, EventArgs e)
    {
        try
        {
            // If the event is raised off the UI thread, the handler re-enters itself through
            // Invoke, so OnChanged and the binding updates it triggers always run on the control's
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.HandleReaderReaderChanged(sender, e)));
            }
            else
            {
                this.NdefViewModel.OnChanged();
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleLoad(object sender, EventArgs e)
    {
        try
        {
            // The tag-changed subscription is made at load time, not in the constructor, and it is
            // skipped in the designer.
            if (this.IsDesigntime() == false)
            {
                this.SetNfcTagChangedHandler();

                AppState.EnabledChanged += this.HandleAppEnabledChanged;
            }

            // A file path set on AppState before the view loads is opened right away. A read or
            // parse failure ends up in the catch below.
            if (string.IsNullOrEmpty(AppState.NfcFileToOpen) == false)
            {
                this.LoadNfcFile(AppState.NfcFileToOpen);
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleLoaded(object sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only when the container was created. In the code shown it is
        // never assigned, so this branch is skipped unless something else sets it.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        if (disposing)
        {
            // Undoes the subscriptions on the shared AppState objects made in the constructor and
            // HandleLoad, so those events no longer call into a disposed view. In the designer
            // nothing was subscribed, so nothing is removed.
            if (this.IsDesigntime() == false)
            {
                this.RemoveNfcTagChangedHandler();
                AppState.NfcController.NfcReaderAdapter.ReaderChanged -= this.HandleReaderReaderChanged;

                AppState.EnabledChanged -= this.HandleAppEnabledChanged;

                this.fRecordsControl.RecordsChanged -= this.HandleRecordsControlRecordsChanged;
            }

            // fRecordsControl may be detached from the panel at this point, because
            // RefreshRecordsPanel removes it whenever there are no records. So it is disposed here
            // explicitly.
            if (this.fRecordsControl != null)
            {
                this.fRecordsControl.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    private RecordsViewModel NdefViewModel
    {
        // The cast with 'as' yields null if Model holds any other type, and every caller would
        // then fail with a NullReferenceException.
        get { return this.Model as RecordsViewModel; }
        set { this.Model = value; }
    }

    #endregion

    #region DallaRia.WindowController

    private void HandleChipLabelLinkClicked(object sender, EventArgs e)
    {
        try
        {
            // The chip status label is a link, and clicking it opens the URL stored in the
            // application resources.
            ProcessHelper.OpenUrl(Resources.DALLARIA_NFC_CHIPTYPES);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void SetNfcTagChangedHandler()
    {
        // Subscribes only while the event has no handlers at all. Repeated calls from HandleLoad
        // and MakeWriteTagRequest therefore never add a second copy of this handler.
        if (AppState.NfcController.NfcReaderAdapter.NfcTagChanged == null)
        {
            AppState.NfcController.NfcReaderAdapter.NfcTagChanged += this.HandleTagChanged;
        }
    }

    private void RemoveNfcTagChangedHandler()
    {
        // Removes this view's handler only when some handler is attached. MakeWriteTagRequest
        // calls this so that touching a tag during a write does not reload this view.
        if (AppState.NfcController.NfcReaderAdapter.NfcTagChanged != null)
        {
            AppState.NfcController.NfcReaderAdapter.NfcTagChanged -= this.HandleTagChanged;
        }
    }

    private void HandleTagChanged(object sender, NfcTagChangedEventArgs e)
    {
        try
        {
            // A non-null tag means a tag was presented; null means the tag was removed.
            if (e.NfcTag != null)
            {
                // The overwrite prompt appears only when records are present and the setting is
                // on. Any answer other than Yes drops the new tag, and the current records and tag
                // model stay as they are.
                if (this.NdefViewModel.HasRecords && AppState.WindowsApp.PromptToOverwriteWhenNfcTagTouched && MessageBox.Show("Existing records will be lost.\n\nAre you sure you want to continue?", "Prompt to overwrite records", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // The result file is deleted on the UI thread before the new tag is read.
                // SetTagModel then writes a fresh one.
                this.Invoke((MethodInvoker)(() => AppState.DeleteResultFile()));
                // GetTagModel does the tag I/O on the calling thread. Only SetTagModel, which
                // updates the UI, marshals to the UI thread.
                var tagModel = GetTagModel(e.NfcTag);
                this.SetTagModel(tagModel, AppState.NfcController.NfcReaderAdapter.NfcReader.Properties.DeviceName);
            }
            else
            {
                // On removal the controller's chip reference is cleared. ClearTagModel(null) then
                // resets the tag model, and it clears the records only if
                // ClearRecordsWhenNfcTagRemoved is set.
                AppState.NfcController.nfcChip = null;
                this.ClearTagModel(null);
            }
        }
        catch (Exception ex)
        {
            // The exception is handed to the UI thread because this handler may run on the
            // reader's thread.
            this.Invoke((MethodInvoker)(() => ErrorHelper.HandleException(sender, ex)));
        }
    }

    /// <summary>
    /// Reports NfcException through result.Exception instead of throwing; other exception types
    /// still reach the caller. For a null tag the model comes back with its fields unset; when
    /// Connect returns false, it holds an NfcException.
    /// </summary>
    private TagModel GetTagModel(Tag tag)
    {
        var result = new TagModel();
        if (tag != null)
        {
            try
            {
                var ndefTechnology = NdefTechnology.Get(tag);
                try
                {
                    if (ndefTechnology.Connect())
                    {
                        var nfcChip = tag.NfcChip;
                        // The chip is published to the controller as soon as the connection
                        // succeeds, before the remaining tag properties are read.
                        AppState.NfcController.nfcChip = nfcChip;

                        result.Uid = ndefTechnology.TagUIDString();
                        result.ReadOnly = ndefTechnology.IsWritable == false;
                        result.NfcChip = nfcChip;
                        // True only for a writable tag that can be locked. Example: IsWritable
                        // true with CanMakeReadOnly true gives true, while an already read-only
                        // tag always gives false.
                        result.CanMakeReadOnly = ndefTechnology.CanMakeReadOnly == true && result.ReadOnly == false;
                        result.Formatted = ndefTechnology.IsFormatted;

                        var ndefMessage = ndefTechnology.GetNdefMessage();
                        if (ndefMessage != null)
                        {
                            result.DataLength = ndefMessage.Length;
                            result.Records = Record.GetRecords(ndefMessage);
                        }
                        else
                        {
                            // When the tag holds no NDEF message, an empty array and a length of 0
                            // are used. A model without an Exception therefore always has non-null
                            // Records.
                            result.DataLength = 0;
                            result.Records = new Record[0];
                        }
                    }
                    else
                    {
                        result.Exception = new NfcException("The tag cannot be connected.");
                    }
                }
                finally
                {
                    // Runs whether Connect succeeded, returned false, or threw, so the technology
                    // object is released on every path out of the inner try.
                    ndefTechnology?.Dispose();
                }
            }
            catch (NfcException ex)
            {
                result.Exception = ex;
            }
        }
        return result;
    }

    private void SetTagModel(TagModel tagModel, string readerDeviceName)
    {
        // Callers may be on the reader thread. The method calls itself again through Invoke and
        // returns, so everything below runs on the UI thread only.
        if (this.InvokeRequired)
        {
            this.Invoke((MethodInvoker)(() => this.SetTagModel(tagModel, readerDeviceName)));
            return;
        }

        try
        {
            CursorHelper.ShowCursor(Cursors.WaitCursor);

            try
            {
                // The model is assigned first so that HasTag, HasRecords and the serialized
                // TagModel used further down refer to the new tag.
                this.NdefViewModel.TagModel = tagModel;
                if (tagModel.Exception == null)
                {
                    // Success path: sound, analytics, records, then the optional auto action and
                    // pastes. Each of the later steps throws an AppException to the outer catch,
                    // and that exception skips every step after it, including the result file and
                    // the external app.
                    AppState.PlayTagReadSound();

                    AppState.AnalyticsController.TrackTagEvent(this.CurrentScreenControlName, tagModel);

                    this.SetRecords(tagModel.Records);
                    if (this.NdefViewModel.HasRecords)
                    {
                        try
                        {
                            if (AppState.WindowsApp.AutoPerformFirstRecordAction)
                            {
                                // The HasRecords check guards this call, and only the first
                                // record's primary action runs, if its type has one.
                                var record = this.NdefViewModel.Records.FirstOrDefault();
                                var recordAction = RecordTypeActions.GetPrimaryAction(record.RecordType);
                                if (recordAction != null)
                                {
                                    recordAction.PerformAction(record, this);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new AppException(Severity.Warning, "Auto perform primary action failed.", "The primary record action failed to be performed for one of the records.\r\n\r\nCheck the tag records for any that might be invalid, and turn off the Auto Perform First Record Action setting if the issue persists.", ex);
                        }

                        try
                        {
                            if (AppState.WindowsApp.AutoPasteRecordsData)
                            {
                                // Each paste sends the data string followed by the AutoPasteAppend
                                // value, each paired with its own flag, to the foreground process.
                                WindowHelper.SendStringsToForegroundProcess(new List<Tuple<string, bool>>()
                                {
                                    new Tuple<string, bool>(this.NdefViewModel.RecordsJson, true),
                                    new Tuple<string, bool>(this.NdefViewModel.AutoPasteAppend, false),
                                });
                            }
                            if (AppState.WindowsApp.AutoPasteRecordsText)
                            {
                                WindowHelper.SendStringsToForegroundProcess(new List<Tuple<string, bool>>()
                                {
                                    new Tuple<string, bool>(this.NdefViewModel.RecordsText, true),
                                    new Tuple<string, bool>(this.NdefViewModel.AutoPasteAppend, false),
                                });
                            }
                            if (AppState.WindowsApp.AutoPasteTagData)
                            {
                                WindowHelper.SendStringsToForegroundProcess(new List<Tuple<string, bool>>()
                                {
                                    new Tuple<string, bool>(SerializationHelper.ToJson(this.NdefViewModel.TagModel, false), true),
                                    new Tuple<string, bool>(this.NdefViewModel.AutoPasteAppend, false),
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new AppException(Severity.Warning, "Paste aborted.", "Some or all text and/or data may not have been pasted.\r\n\r\nCheck that you don't have anything selected before the paste and stop the paste otherwise.\r\n\r\nSometimes pasting fails even though no app or process is active along with the paste. Simply just try again.", ex);
                        }
                    }
                    // The UID paste is outside the HasRecords block, so it also runs for a tag
                    // that has no records.
                    try
                    {
                        if (AppState.WindowsApp.AutoPasteUid)
                        {
                            WindowHelper.SendStringsToForegroundProcess(new List<Tuple<string, bool>>()
                            {
                                new Tuple<string, bool>(tagModel.Uid, true),
                                new Tuple<string, bool>(this.NdefViewModel.AutoPasteAppend, false),
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new AppException(Severity.Warning, "Paste aborted.", "Some or all text and/or data may not have been pasted.\r\n\r\nCheck that you don't have anything selected before the paste and stop the paste otherwise.\r\n\r\nSometimes pasting fails even though no app or process is active along with the paste. Simply just try again.", ex);
                    }
                }
                else
                {
                    // Failure path: the error sound plays and the records list is emptied.
                    // RefreshRecordsPanel then shows the model's exception message.
                    AppState.PlayEncodingErrorSound();
                    this.SetRecords(new Record[0]);
                }
                try
                {
                    // The result file is written for both outcomes. On failure the serialized
                    // model includes its Exception.
                    AppState.WriteResultFile(SerializationHelper.ToJson(tagModel, false), true);
                }
                catch (Exception ex)
                {
                    throw new AppException(Severity.Warning, ResourceStrings.GetString(18510), ResourceStrings.GetString(18530), ex, false);
                }

                try
                {
                    AppState.StartExternalApp();
                }
                catch (Exception ex)
                {
                    throw new AppException(Severity.Warning, ResourceStrings.GetString(18510), ResourceStrings.GetString(18530), ex, false);
                }
            }
            catch (Exception ex)
            {
                // Every warning thrown above ends up here. The panel refresh and OnChanged after
                // this block still run, so the view reflects whatever was set before the failure.
                this.HandleException(ex);
            }

            this.RefreshRecordsPanel();

            this.NdefViewModel.OnChanged();
        }
        finally
        {
            CursorHelper.RevertCursor();
        }
    }

    public bool HasTag()
    {
        return this.NdefViewModel.TagModel != null;
    }

    public void CopyUid()
    {
        // Does nothing when no tag has been read or the UID is empty or whitespace, so the
        // clipboard is left unchanged.
        if (this.NdefViewModel.TagModel != null)
        {
            if (string.IsNullOrWhiteSpace(this.NdefViewModel.TagModel.Uid) == false)
            {
                Clipboard.SetText(this.NdefViewModel.TagModel.Uid, TextDataFormat.Text);
            }
        }
    }

    private void ClearTagModel(TagModel tagModel)
    {
        if (this.InvokeRequired)
        {
            this.Invoke((MethodInvoker)(() => this.ClearTagModel(tagModel)));
            return;
        }

        // HandleTagChanged passes null here. The records are kept unless
        // ClearRecordsWhenNfcTagRemoved is set, so the last tag's records can still be edited or
        // saved after the tag is removed.
        this.NdefViewModel.TagModel = tagModel;
        if (AppState.WindowsApp.ClearRecordsWhenNfcTagRemoved)
        {
            this.SetRecords(new Record[0]);
            this.RefreshRecordsPanel();
        }
        this.NdefViewModel.OnChanged();
    }

    public bool HasAnyRecords()
    {
        return this.NdefViewModel.HasRecords;
    }

    public void CopyRecordsJson()
    {
        if (this.HasAnyRecords())
        {
            Clipboard.SetText(this.NdefViewModel.RecordsJson, TextDataFormat.Text);
        }
    }

    private void HandleButtonClearRecordsClick(object sender, EventArgs e)
    {
        try
        {
            // Clear, then refresh, then notify: RefreshRecordsPanel reads HasRecords and HasTag,
            // and OnChanged updates the bound button states to match.
            this.NdefViewModel.Records.Clear();
            this.RefreshRecordsPanel();
            this.NdefViewModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void SetRecords(string records)
    {
        // The text is parsed as the JSON record format that SaveRecords writes. A parse failure
        // propagates to the caller, and the current records are left as they were.
        var recordsArray = Record.FromJson(records);
        this.SetRecords(recordsArray);
        this.RefreshRecordsPanel();
        this.NdefViewModel.OnChanged();
    }

    private void SetRecords(Record[] records)
    {
        // Replaces the contents of the existing collection instead of assigning a new one, so
        // fRecordsControl, which holds the same collection, keeps seeing it. A null array leaves
        // the list empty.
        this.NdefViewModel.Records.Clear();
        records?.ToList().ForEach(record => this.NdefViewModel.Records.Add(record));
    }

    /// <summary>
    /// Shows one of three states: the records control when there are records, a message label when
    /// a tag is present without records, and the no-tag panel otherwise. The label or panel of the
    /// last refresh is disposed; Controls.Clear detaches without disposing, which lets the single
    /// fRecordsControl be added again on later refreshes.
    /// </summary>
    private void RefreshRecordsPanel()
    {
        fRecordsContainerPanel.SuspendLayout();
        // The list is copied with ToList before disposing, because disposing a control removes it
        // from the collection being enumerated.
        foreach (var control in this.fRecordsContainerPanel.Controls.Cast<Control>().Where(c => c != this.fRecordsControl).ToList())
        {
            control.Dispose();
        }
        this.fRecordsContainerPanel.Controls.Clear();

        if (this.NdefViewModel.HasRecords)
        {
            this.fRecordsControl.Records = this.NdefViewModel.Records;
            this.fRecordsContainerPanel.Controls.Add(this.fRecordsControl);
        }
        else if (this.NdefViewModel.HasTag)
        {
            var label = new AppControls.Label() { Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleCenter, Padding = new Padding(6, 6, 6, 0) };
            // Both the label and the whole view are set to 517×40, so this state also changes the
            // size of the view.
            this.Size = label.Size = new Size(517, 40);
            this.fRecordsContainerPanel.Controls.Add(label);

            if (this.NdefViewModel.TagModel.Exception == null)
            {
                label.Text = "No NFC records found on tag.";
                label.ForeColor = SystemColors.ControlDarkDark;
            }
            else
            {
                label.Text = this.NdefViewModel.TagModel.ExceptionMessage;
                label.ForeColor = Color.Red;
            }
        }
        else
        {
            // A new no-tag panel is created on each such refresh. The previous one was disposed by
            // the loop above.
            this.SetConnectControlsPanelItems();
        }

        fRecordsContainerPanel.ResumeLayout(true);
    }

    private void HandleRecordsControlRecordsChanged(object sender, EventArgs e)
    {
        // Edits made inside the records control only need the bound states updated. The control
        // already shows its own change, so there is no refresh here.
        this.NdefViewModel.OnChanged();
    }

    private void SetConnectControlsPanelItems()
    {
        var noTagPanel = new NoTagPanel()
        {
            Dock = DockStyle.Fill,
        };

        this.fRecordsContainerPanel.Controls.Add(noTagPanel);
    }

    private void HandleAddRecordToolStripMenuItemClick(object sender, EventArgs e)
    {
        try
        {
            // The add-record menu, built in the constructor, opens at the mouse position rather
            // than under the button.
            this.fAddRecordContextMenuStrip.Show(Cursor.Position);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleRecordContextMenuStripOpening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            // Stores the record control that was right-clicked. The edit, delete, move, copy and
            // action handlers all read this field, so it has to be set before any of them runs.
            this.fContextMenuStripRecordSourceControl = (sender as ContextMenuStrip).SourceControl as RecordControl;
            // The action submenu is rebuilt on every opening from the actions for the clicked
            // record's type. Each item's Tag holds the RecordAction that
            // HandleRecordActionToolStripMenuItemClick runs.
            this.fEditRecordDropDownMenuItem.DropDownItems.Clear();

            foreach (var recordAction in DallaRia.NfcOld.Records.Windows.Actions.RecordTypeActions.GetActions(this.fContextMenuStripRecordSourceControl.Record.RecordType))
            {
                var recordActionToolStripMenuItem = new AppControls.ToolStripMenuItem()
                {
                    Image = recordAction.Icon16,
                    Text = recordAction.Name,
                    Tag = recordAction,
                };
                recordActionToolStripMenuItem.Click += this.HandleRecordActionToolStripMenuItemClick;
                this.fEditRecordDropDownMenuItem.DropDownItems.Add(recordActionToolStripMenuItem);
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleClipboardCopyRecordStringToolStripMenuItemClick(object sender, EventArgs e)
    {
        try
        {
            Clipboard.SetText(this.fContextMenuStripRecordSourceControl.Record.ToString());
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleClipboardCopyRecordJsonToolStripMenuItemClick(object sender, EventArgs e)
    {
        try
        {
            Clipboard.SetText(this.fContextMenuStripRecordSourceControl.Record.ToJson());
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleDeleteRecordToolStripMenuItemClick(object sender, EventArgs e)
    {
        try
        {
            // The record is removed by reference from the shared collection, and the panel is
            // rebuilt from what remains.
            this.NdefViewModel.Records.Remove(this.fContextMenuStripRecordSourceControl.Record);
            this.RefreshRecordsPanel();
            this.NdefViewModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleUpDownRecordToolStripMenuItemDropDownOpening(object sender, EventArgs e)
    {
        try
        {
            var recordIndex = this.NdefViewModel.Records.IndexOf(this.fContextMenuStripRecordSourceControl.Record);
            // Example with 3 records: at index 0, Up is disabled and Down is enabled (1 < 3). At
            // index 2, Up is enabled and Down is disabled (3 < 3 is false).
            this.fUpRecordToolStripMenuItem.Enabled = (recordIndex >= 1);
            this.fDownRecordToolStripMenuItem.Enabled = (recordIndex + 1 < this.NdefViewModel.Records.Count);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleUpRecordToolStripMenuItemClick(object sender, EventArgs e)
    {
        try
        {
            var recordIndex = this.NdefViewModel.Records.IndexOf(this.fContextMenuStripRecordSourceControl.Record);
            // Removes the record and re-inserts it one place earlier. Example: [A, B, C] with B at
            // index 1 becomes [A, C], then [B, A, C].
            this.NdefViewModel.Records.RemoveAt(recordIndex);
            this.NdefViewModel.Records.Insert(recordIndex - 1, this.fContextMenuStripRecordSourceControl.Record);
            this.RefreshRecordsPanel();
            this.NdefViewModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleDownRecordToolStripMenuItemClick(object sender, EventArgs e)
    {
        try
        {
            var recordIndex = this.NdefViewModel.Records.IndexOf(this.fContextMenuStripRecordSourceControl.Record);
            // Removes the record and re-inserts it one place later. Example: [A, B, C] with B at
            // index 1 becomes [A, C], then inserting at 2 gives [A, C, B].
            this.NdefViewModel.Records.RemoveAt(recordIndex);
            this.NdefViewModel.Records.Insert(recordIndex + 1, this.fContextMenuStripRecordSourceControl.Record);
            this.RefreshRecordsPanel();
            this.NdefViewModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleRecordActionToolStripMenuItemClick(object sender, EventArgs e)
    {
        try
        {
            (((ToolStripMenuItem)sender).Tag as RecordAction).PerformAction(this.fContextMenuStripRecordSourceControl.Record, this);
        }
        catch(Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    #endregion

    #region Handlers

    private void HandleAddRecordToolStripMenuItemDropDownItemClick(object sender, EventArgs e)
    {
        try
        {
            // The RecordType comes from the menu item's Tag, which the constructor set.
            var recordType = ((ToolStripMenuItem)sender).Tag as RecordType;

            var record = this.GetRecord(recordType);
            // A null result means the dialog was not confirmed, and then nothing is added.
            if (record != null)
            {
                this.NdefViewModel.Records.Add(record);
                this.RefreshRecordsPanel();
                this.NdefViewModel.OnChanged();
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private Record GetRecord(RecordType recordType, Record record = null)
    {
        using (var form = new RecordForm()
        {
            RecordType = recordType,
            Record = record,
        })
        {
            // Only an OK result returns the form's record. Any other dialog result returns null,
            // which callers treat as cancel. Passing an existing record opens the form for
            // editing.
            return form.ShowDialog(this) == DialogResult.OK ?
                form.Record :
                null;
        }
    }

    private void HandleFileOpenButtonClick(object sender, EventArgs e)
    {
        try
        {
            using (var openFileDialog = new OpenFileDialog()
            {
                Title = "Open NFC data file...",
                Filter = "NFC Files|*.nfc|All Files|*.*",
            })
            {
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The wait cursor is shown only while the chosen file loads, and the
                        // finally block restores it even when loading throws.
                        CursorHelper.ShowCursor(Cursors.WaitCursor);
                        this.LoadNfcFile(openFileDialog.FileName);
                    }
                    finally
                    {
                        CursorHelper.RevertCursor();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    internal void LoadNfcFile(string path)
    {
        // The whole file is read as text and parsed by SetRecords(string), which replaces every
        // current record.
        var fileData = File.ReadAllText(path);
        this.SetRecords(fileData);
    }

    private void HandleFileSaveButtonClick(object sender, EventArgs e)
    {
        try
        {
            this.SaveRecords(this.NdefViewModel.Records.ToArray());
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void SaveRecords(Record[] records)
    {
        using (var saveFileDialog = new SaveFileDialog()
        {
            Title = "Save NFC data file as...",
            Filter = "NFC Files|*.nfc|All Files|*.*",
        })
        {
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // Writes the view model's current records as JSON, the format that LoadNfcFile
                    // reads back.
                    var recordsJson = RecordHelper.ToJson(this.NdefViewModel.Records.ToArray(), false);
                    File.WriteAllText(saveFileDialog.FileName, recordsJson);
                }
                finally
                {
                    CursorHelper.RevertCursor();
                }
            }
        }
    }

    private void HandleEditRecordToolStripMenuItemClick(object sender, EventArgs e)
    {
        try
        {
            // SourceControl is whatever the menu was opened on. Anything other than a
            // RecordControl is ignored.
            RecordControl recordControl = this.fRecordContextMenuStrip.SourceControl as RecordControl;

            if (recordControl != null)
            {
                this.EditRecord(recordControl);
            }
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    internal void EditRecord(RecordControl recordControl)
    {
        if (recordControl.Record == null)
        {
            return;
        }

        // The form edits a clone, so cancelling the dialog leaves the original record untouched. A
        // record whose Clone does not produce a Record is not edited.
        var record = recordControl.Record.Clone() as Record;
        if (record == null)
        {
            return;
        }

        var result = this.GetRecord(recordControl.Record.RecordType, record);
        if (result == null)
        {
            return;
        }

        // Replaces the record at the control's Index when that position still exists, and
        // otherwise appends. Example: with 3 records, Index 1 replaces the second one, while Index
        // 3 adds a fourth.
        if (this.NdefViewModel.Records.Count > recordControl.Index)
        {
            this.NdefViewModel.Records.RemoveAt(recordControl.Index);
            this.NdefViewModel.Records.Insert(recordControl.Index, result);
        }
        else
        {
            this.NdefViewModel.Records.Add(result);
        }

        this.RefreshRecordsPanel();

        this.NdefViewModel.OnChanged();
    }

    private void HandleToolStripButtonEncodeClick(object sender, EventArgs e)
    {
        try
        {
            this.MakeWriteTagRequest(TagWriterModel.OperationMode.Encode, this.NdefViewModel.Records.ToArray());
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleToolStripButtonFormatClick(object sender, EventArgs e)
    {
        try
        {
            // Format and Erase pass no records, so the form gets null. Only Encode sends the
            // current list.
            this.MakeWriteTagRequest(TagWriterModel.OperationMode.Format);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void HandleToolStripButtonEraseClick(object sender, EventArgs e)
    {
        try
        {
            this.MakeWriteTagRequest(TagWriterModel.OperationMode.Erase);
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    private void MakeWriteTagRequest(TagWriterModel.OperationMode operation, Record[] records = null)
    {
        // The tag handler is removed for the whole time the modal form is open, so a tag touched
        // for the write does not also replace this view's records. It is re-added after the dialog
        // closes, even though the form's result is not checked.
        this.RemoveNfcTagChangedHandler();

        using (var form = new TagOperationForm()
        {
            OperationMode = operation,
            Records = records,
        })
        {
            form.ShowDialog(this);
        }
        AppState.AnalyticsController.TrackScreen(this.CurrentScreenControlName);

        this.SetNfcTagChangedHandler();
    }

    #endregion

    #region WindowsApp

    private void HandleAppEnabledChanged(object sender, EventArgs e)
    {
        try
        {
            // Mirrors the application-wide enabled flag onto this view. The subscription is made
            // in HandleLoad.
            this.Enabled = AppState.Enabled;
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Builds the toolbar, status strip, record container and both context menus, and wires their
    /// events to the handlers above. The status strip's Spring label takes up the spare width,
    /// which pushes the data-length label to the right edge.
    /// </summary>
    private void InitializeComponent()
    {
        this.fToolStrip = new AppControls.ToolStrip();
        this.fButtonAddRecord = new AppControls.ToolStripButton();
        this.fButtonClearRecords = new AppControls.ToolStripButton();
        this.fToolStripSeparator1 = new AppControls.ToolStripSeparator();
        this.fButtonOpenFile = new AppControls.ToolStripButton();
        this.fButtonSaveFile = new AppControls.ToolStripButton();
        this.fToolStripSeparator2 = new AppControls.ToolStripSeparator();
        this.fButtonEncode = new AppControls.ToolStripButton();
        this.fButtonFormat = new AppControls.ToolStripButton();
        this.fButtonErase = new AppControls.ToolStripButton();
        this.fToolStripSeparator3 = new AppControls.ToolStripSeparator();
        this.fStatusStrip = new AppControls.StatusStrip();
        this.fToolStripStatusLabelTagUid = new AppControls.ToolStripStatusLabel();
        this.fToolStripStatusLabelChip = new AppControls.ToolStripStatusLabel();
        this.fToolStripStatusLabelFormat = new AppControls.ToolStripStatusLabel();
        this.fToolStripStatusLabelLock = new AppControls.ToolStripStatusLabel();
        this.fToolStripStatusLabelSpring = new AppControls.ToolStripStatusLabel();
        this.fToolStripStatusLabelDataLength = new AppControls.ToolStripStatusLabel();
        this.fPanel = new AppControls.Panel();
        this.fRecordsContainerPanel = new AppControls.Panel();
        this.fRecordContextMenuStrip = new AppControls.ContextMenuStrip();
        this.fEditRecordDropDownMenuItem = new AppControls.ToolStripMenuItem();
        this.fToolStripSeparator4 = new AppControls.ToolStripSeparator();
        this.fEditRecordToolStripMenuItem = new AppControls.ToolStripMenuItem();
        this.fDeleteRecordToolStripMenuItem = new AppControls.ToolStripMenuItem();
        this.fUpDownRecordToolStripMenuItem = new AppControls.ToolStripMenuItem();
        this.fUpRecordToolStripMenuItem = new AppControls.ToolStripMenuItem();
        this.fDownRecordToolStripMenuItem = new AppControls.ToolStripMenuItem();
        this.fToolStripSeparator5 = new AppControls.ToolStripSeparator();
        this.fClipboardToolStripMenuItem = new AppControls.ToolStripMenuItem();
        this.fClipboardCopyRecordStringToolStripMenuItem = new AppControls.ToolStripMenuItem();
        this.fClipboardCopyRecordJsonToolStripMenuItem = new AppControls.ToolStripMenuItem();
        this.fAddRecordContextMenuStrip = new AppControls.ContextMenuStrip();
        this.fToolStrip.SuspendLayout();
        this.fStatusStrip.SuspendLayout();
        this.fPanel.SuspendLayout();
        this.fRecordContextMenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // fToolStrip
        // 
        this.fToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.fToolStrip.Items.AddRange(new ToolStripItem[] {
            this.fButtonAddRecord,
            this.fButtonClearRecords,
            this.fToolStripSeparator1,
            this.fButtonOpenFile,
            this.fButtonSaveFile,
            this.fToolStripSeparator2,
            this.fButtonEncode,
            this.fButtonFormat,
            this.fButtonErase,
            this.fToolStripSeparator3});
        this.fToolStrip.Location = new Point(0, 0);
        this.fToolStrip.Name = ResourceStrings.GetString(20243);
        this.fToolStrip.Size = new Size(578, 25);
        this.fToolStrip.TabIndex = 0;
        // 
        // fButtonAddRecord
        // 
        this.fButtonAddRecord.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.fButtonAddRecord.Image = Resources.New_16;
        this.fButtonAddRecord.ImageTransparentColor = Color.Magenta;
        this.fButtonAddRecord.Name = ResourceStrings.GetString(20229);
        this.fButtonAddRecord.Size = new Size(23, 22);
        this.fButtonAddRecord.ToolTipText = ResourceStrings.GetString(20286);
        this.fButtonAddRecord.Click += this.HandleAddRecordToolStripMenuItemClick;
        // 
        // fButtonClearRecords
        // 
        this.fButtonClearRecords.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.fButtonClearRecords.Image = Resources.Clear_16;
        this.fButtonClearRecords.ImageTransparentColor = Color.Magenta;
        this.fButtonClearRecords.Name = ResourceStrings.GetString(20271);
        this.fButtonClearRecords.Size = new Size(23, 22);
        this.fButtonClearRecords.ToolTipText = ResourceStrings.GetString(20291);
        this.fButtonClearRecords.Click += this.HandleButtonClearRecordsClick;
        // 
        // fToolStripSeparator1
        // 
        this.fToolStripSeparator1.Margin = new Padding(6, 0, 6, 0);
        this.fToolStripSeparator1.Name = ResourceStrings.GetString(20349);
        this.fToolStripSeparator1.Size = new Size(6, 25);
        // 
        // fButtonOpenFile
        // 
        this.fButtonOpenFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.fButtonOpenFile.Image = Resources.Open_16;
        this.fButtonOpenFile.ImageTransparentColor = Color.Magenta;
        this.fButtonOpenFile.Name = ResourceStrings.GetString(20329);
        this.fButtonOpenFile.Size = new Size(23, 22);
        this.fButtonOpenFile.ToolTipText = ResourceStrings.GetString(20353);
        this.fButtonOpenFile.Click += this.HandleFileOpenButtonClick;
        // 
        // fButtonSaveFile
        // 
        this.fButtonSaveFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.fButtonSaveFile.Image = Resources.Save_16;
        this.fButtonSaveFile.ImageTransparentColor = Color.Magenta;
        this.fButtonSaveFile.Name = ResourceStrings.GetString(20410);
        this.fButtonSaveFile.Size = new Size(23, 22);
        this.fButtonSaveFile.ToolTipText = ResourceStrings.GetString(20434);
        this.fButtonSaveFile.Click += this.HandleFileSaveButtonClick;
        // 
        // fToolStripSeparator2
        // 
        this.fToolStripSeparator2.Margin = new Padding(6, 0, 6, 0);
        this.fToolStripSeparator2.Name = ResourceStrings.GetString(20465);
        this.fToolStripSeparator2.Size = new Size(6, 25);
        // 
        // fButtonEncode
        // 
        this.fButtonEncode.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.fButtonEncode.Image = Resources.Record_16;
        this.fButtonEncode.ImageTransparentColor = Color.Magenta;
        this.fButtonEncode.Name = ResourceStrings.GetString(20461);
        this.fButtonEncode.Size = new Size(23, 22);
        this.fButtonEncode.ToolTipText = ResourceStrings.GetString(18708);
        this.fButtonEncode.Click += this.HandleToolStripButtonEncodeClick;
        // 
        // fButtonFormat
        // 
        this.fButtonFormat.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.fButtonFormat.Image = Resources.Format_16;
        this.fButtonFormat.ImageTransparentColor = Color.Magenta;
        this.fButtonFormat.Name = ResourceStrings.GetString(19995);
        this.fButtonFormat.Size = new Size(23, 22);
        this.fButtonFormat.ToolTipText = ResourceStrings.GetString(20017);
        this.fButtonFormat.Click += this.HandleToolStripButtonFormatClick;
        // 
        // fButtonErase
        // 
        this.fButtonErase.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.fButtonErase.Image = Resources.Erase_16;
        this.fButtonErase.ImageTransparentColor = Color.Magenta;
        this.fButtonErase.Name = ResourceStrings.GetString(20014);
        this.fButtonErase.Size = new Size(23, 22);
        this.fButtonErase.ToolTipText = ResourceStrings.GetString(18692);
        this.fButtonErase.Click += this.HandleToolStripButtonEraseClick;
        // 
        // fToolStripSeparator3
        // 
        this.fToolStripSeparator3.Margin = new Padding(6, 0, 6, 0);
        this.fToolStripSeparator3.Name = ResourceStrings.GetString(20059);
        this.fToolStripSeparator3.Size = new Size(6, 25);
        // 
        // fStatusStrip
        // 
        this.fStatusStrip.Items.AddRange(new ToolStripItem[] {
            this.fToolStripStatusLabelTagUid,
            this.fToolStripStatusLabelChip,
            this.fToolStripStatusLabelFormat,
            this.fToolStripStatusLabelLock,
            this.fToolStripStatusLabelSpring,
            this.fToolStripStatusLabelDataLength});
        this.fStatusStrip.Location = new Point(0, 266);
        this.fStatusStrip.Name = ResourceStrings.GetString(20087);
        this.fStatusStrip.Size = new Size(576, 22);
        this.fStatusStrip.SizingGrip = false;
        this.fStatusStrip.TabIndex = 1;
        this.fStatusStrip.Text = ResourceStrings.GetString(20091);
        // 
        // fToolStripStatusLabelTagUid
        // 
        this.fToolStripStatusLabelTagUid.Margin = new Padding(9, 3, 0, 2);
        this.fToolStripStatusLabelTagUid.Name = ResourceStrings.GetString(20072);
        this.fToolStripStatusLabelTagUid.Size = new Size(26, 17);
        this.fToolStripStatusLabelTagUid.Text = ResourceStrings.GetString(20096);
        // 
        // fToolStripStatusLabelChip
        // 
        this.fToolStripStatusLabelChip.Image = Resources.Chip_16;
        this.fToolStripStatusLabelChip.IsLink = true;
        this.fToolStripStatusLabelChip.Margin = new Padding(12, 3, 0, 2);
        this.fToolStripStatusLabelChip.Name = ResourceStrings.GetString(20108);
        this.fToolStripStatusLabelChip.Size = new Size(50, 17);
        this.fToolStripStatusLabelChip.Text = ResourceStrings.GetString(20133);
        this.fToolStripStatusLabelChip.Click += this.HandleChipLabelLinkClicked;
        // 
        // fToolStripStatusLabelFormat
        // 
        this.fToolStripStatusLabelFormat.Image = Resources.Format_16;
        this.fToolStripStatusLabelFormat.Margin = new Padding(12, 3, 0, 2);
        this.fToolStripStatusLabelFormat.Name = ResourceStrings.GetString(20130);
        this.fToolStripStatusLabelFormat.Size = new Size(92, 17);
        this.fToolStripStatusLabelFormat.Text = ResourceStrings.GetString(20160);
        // 
        // fToolStripStatusLabelLock
        // 
        this.fToolStripStatusLabelLock.Image = Resources.Lock_16;
        this.fToolStripStatusLabelLock.Margin = new Padding(12, 3, 0, 2);
        this.fToolStripStatusLabelLock.Name = ResourceStrings.GetString(20170);
        this.fToolStripStatusLabelLock.Size = new Size(77, 17);
        this.fToolStripStatusLabelLock.Text = ResourceStrings.GetString(20207);
        // 
        // fToolStripStatusLabelSpring
        // 
        this.fToolStripStatusLabelSpring.Name = ResourceStrings.GetString(19729);
        this.fToolStripStatusLabelSpring.Size = new Size(185, 17);
        this.fToolStripStatusLabelSpring.Spring = true;
        // 
        // fToolStripStatusLabelDataLength
        // 
        this.fToolStripStatusLabelDataLength.Name = ResourceStrings.GetString(19764);
        this.fToolStripStatusLabelDataLength.Size = new Size(86, 17);
        this.fToolStripStatusLabelDataLength.Text = ResourceStrings.GetString(19755);
        // 
        // fPanel
        // 
        this.fPanel.BorderStyle = BorderStyle.FixedSingle;
        this.fPanel.Controls.Add(this.fRecordsContainerPanel);
        this.fPanel.Controls.Add(this.fStatusStrip);
        this.fPanel.Dock = DockStyle.Fill;
        this.fPanel.Location = new Point(0, 25);
        this.fPanel.Margin = new Padding(0);
        this.fPanel.Name = ResourceStrings.GetString(19807);
        this.fPanel.Size = new Size(578, 290);
        this.fPanel.TabIndex = 2;
        // 
        // fRecordsContainerPanel
        // 
        this.fRecordsContainerPanel.AutoScroll = true;
        this.fRecordsContainerPanel.Dock = DockStyle.Fill;
        this.fRecordsContainerPanel.Location = new Point(0, 0);
        this.fRecordsContainerPanel.Margin = new Padding(0);
        this.fRecordsContainerPanel.Name = ResourceStrings.GetString(19777);
        this.fRecordsContainerPanel.Size = new Size(576, 266);
        this.fRecordsContainerPanel.TabIndex = 1;
        // 
        // fRecordContextMenuStrip
        // 
        this.fRecordContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.fEditRecordDropDownMenuItem,
            this.fToolStripSeparator4,
            this.fEditRecordToolStripMenuItem,
            this.fDeleteRecordToolStripMenuItem,
            this.fUpDownRecordToolStripMenuItem,
            this.fToolStripSeparator5,
            this.fClipboardToolStripMenuItem});
        this.fRecordContextMenuStrip.Name = ResourceStrings.GetString(19830);
        this.fRecordContextMenuStrip.Size = new Size(156, 126);
        this.fRecordContextMenuStrip.Opening += this.HandleRecordContextMenuStripOpening;
        // 
        // fEditRecordDropDownMenuItem
        // 
        this.fEditRecordDropDownMenuItem.Image = Resources.Action_16;
        this.fEditRecordDropDownMenuItem.Name = ResourceStrings.GetString(19822);
        this.fEditRecordDropDownMenuItem.Size = new Size(155, 22);
        this.fEditRecordDropDownMenuItem.Text = ResourceStrings.GetString(19847);
        // 
        // fToolStripSeparator4
        // 
        this.fToolStripSeparator4.Name = ResourceStrings.GetString(19894);
        this.fToolStripSeparator4.Size = new Size(152, 6);
        // 
        // fEditRecordToolStripMenuItem
        // 
        this.fEditRecordToolStripMenuItem.Image = Resources.Edit_16;
        this.fEditRecordToolStripMenuItem.Name = ResourceStrings.GetString(19874);
        this.fEditRecordToolStripMenuItem.Size = new Size(155, 22);
        this.fEditRecordToolStripMenuItem.Text = ResourceStrings.GetString(19910);
        this.fEditRecordToolStripMenuItem.Click += this.HandleEditRecordToolStripMenuItemClick;
        // 
        // fDeleteRecordToolStripMenuItem
        // 
        this.fDeleteRecordToolStripMenuItem.Image = Resources.Erase_16;
        this.fDeleteRecordToolStripMenuItem.Name = ResourceStrings.GetString(19914);
        this.fDeleteRecordToolStripMenuItem.Size = new Size(155, 22);
        this.fDeleteRecordToolStripMenuItem.Text = ResourceStrings.GetString(19938);
        this.fDeleteRecordToolStripMenuItem.Click += this.HandleDeleteRecordToolStripMenuItemClick;
        // 
        // fUpDownRecordToolStripMenuItem
        // 
        this.fUpDownRecordToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.fUpRecordToolStripMenuItem,
            this.fDownRecordToolStripMenuItem});
        this.fUpDownRecordToolStripMenuItem.Image = Resources.UpDown_16;
        this.fUpDownRecordToolStripMenuItem.Name = ResourceStrings.GetString(19472);
        this.fUpDownRecordToolStripMenuItem.Size = new Size(155, 22);
        this.fUpDownRecordToolStripMenuItem.Text = ResourceStrings.GetString(19470);
        this.fUpDownRecordToolStripMenuItem.DropDownOpening += this.HandleUpDownRecordToolStripMenuItemDropDownOpening;
        // 
        // fUpRecordToolStripMenuItem
        // 
        this.fUpRecordToolStripMenuItem.Image = Resources.Up_16;
        this.fUpRecordToolStripMenuItem.Name = ResourceStrings.GetString(19506);
        this.fUpRecordToolStripMenuItem.Size = new Size(105, 22);
        this.fUpRecordToolStripMenuItem.Text = ResourceStrings.GetString(19498);
        this.fUpRecordToolStripMenuItem.Click += this.HandleUpRecordToolStripMenuItemClick;
        // 
        // fDownRecordToolStripMenuItem
        // 
        this.fDownRecordToolStripMenuItem.Image = Resources.Down_16;
        this.fDownRecordToolStripMenuItem.Name = ResourceStrings.GetString(19541);
        this.fDownRecordToolStripMenuItem.Size = new Size(105, 22);
        this.fDownRecordToolStripMenuItem.Text = ResourceStrings.GetString(19535);
        this.fDownRecordToolStripMenuItem.Click += this.HandleDownRecordToolStripMenuItemClick;
        // 
        // fToolStripSeparator5
        // 
        this.fToolStripSeparator5.Name = ResourceStrings.GetString(19572);
        this.fToolStripSeparator5.Size = new Size(152, 6);
        // 
        // fClipboardToolStripMenuItem
        // 
        this.fClipboardToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.fClipboardCopyRecordStringToolStripMenuItem,
            this.fClipboardCopyRecordJsonToolStripMenuItem});
        this.fClipboardToolStripMenuItem.Image = Resources.Clipboard_16;
        this.fClipboardToolStripMenuItem.Name = ResourceStrings.GetString(19552);
        this.fClipboardToolStripMenuItem.Size = new Size(155, 22);
        this.fClipboardToolStripMenuItem.Text = ResourceStrings.GetString(19611);
        // 
        // fClipboardCopyRecordStringToolStripMenuItem
        // 
        this.fClipboardCopyRecordStringToolStripMenuItem.Image = Resources.ABC_16;
        this.fClipboardCopyRecordStringToolStripMenuItem.Name = ResourceStrings.GetString(19584);
        this.fClipboardCopyRecordStringToolStripMenuItem.Size = new Size(145, 22);
        this.fClipboardCopyRecordStringToolStripMenuItem.Text = ResourceStrings.GetString(19618);
        this.fClipboardCopyRecordStringToolStripMenuItem.Click += this.HandleClipboardCopyRecordStringToolStripMenuItemClick;
        // 
        // fClipboardCopyRecordJsonToolStripMenuItem
        // 
        this.fClipboardCopyRecordJsonToolStripMenuItem.Image = Resources.Json_16;
        this.fClipboardCopyRecordJsonToolStripMenuItem.Name = ResourceStrings.GetString(19664);
        this.fClipboardCopyRecordJsonToolStripMenuItem.Size = new Size(145, 22);
        this.fClipboardCopyRecordJsonToolStripMenuItem.Text = ResourceStrings.GetString(19696);
        this.fClipboardCopyRecordJsonToolStripMenuItem.Click += this.HandleClipboardCopyRecordJsonToolStripMenuItemClick;
        // 
        // fAddRecordContextMenuStrip
        // 
        this.fAddRecordContextMenuStrip.Name = ResourceStrings.GetString(19830);
        this.fAddRecordContextMenuStrip.Size = new Size(61, 4);
        // 
        // NdefRecordsView
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.fPanel);
        this.Controls.Add(this.fToolStrip);
        this.Margin = new Padding(0);
        this.Name = ResourceStrings.GetString(19684);
        this.Size = new Size(578, 315);
        this.Loaded += this.HandleLoaded;
        this.Load += this.HandleLoad;
        this.fToolStrip.ResumeLayout(false);
        this.fToolStrip.PerformLayout();
        this.fStatusStrip.ResumeLayout(false);
        this.fStatusStrip.PerformLayout();
        this.fPanel.ResumeLayout(false);
        this.fPanel.PerformLayout();
        this.fRecordContextMenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    /// <summary>
    /// This is the only records control. RefreshRecordsPanel detaches and re-adds it as the state
    /// changes, and Dispose disposes it.
    /// </summary>
    private RecordsControl fRecordsControl;
    /// <summary>
    /// Set each time the record context menu opens, and read by every record menu handler that acts
    /// on the clicked record.
    /// </summary>
    private RecordControl fContextMenuStripRecordSourceControl;
    private System.ComponentModel.IContainer components;
    private AppControls.ToolStrip fToolStrip;
    private AppControls.ToolStripButton fButtonAddRecord;
    private AppControls.ToolStripButton fButtonErase;
    private AppControls.StatusStrip fStatusStrip;
    private AppControls.ToolStripStatusLabel fToolStripStatusLabelChip;
    private AppControls.ToolStripStatusLabel fToolStripStatusLabelFormat;
    private AppControls.ToolStripStatusLabel fToolStripStatusLabelDataLength;
    private AppControls.ToolStripStatusLabel fToolStripStatusLabelTagUid;
    private AppControls.ToolStripStatusLabel fToolStripStatusLabelSpring;
    private AppControls.ToolStripButton fButtonSaveFile;
    private AppControls.ToolStripButton fButtonOpenFile;
    private AppControls.Panel fPanel;
    private AppControls.ToolStripSeparator fToolStripSeparator3;
    private AppControls.Panel fRecordsContainerPanel;
    private AppControls.ContextMenuStrip fRecordContextMenuStrip;
    private AppControls.ToolStripMenuItem fClipboardToolStripMenuItem;
    private AppControls.ToolStripMenuItem fClipboardCopyRecordStringToolStripMenuItem;
    private AppControls.ToolStripMenuItem fClipboardCopyRecordJsonToolStripMenuItem;
    private AppControls.ToolStripMenuItem fDeleteRecordToolStripMenuItem;
    private AppControls.ToolStripMenuItem fEditRecordToolStripMenuItem;
    private AppControls.ToolStripSeparator fToolStripSeparator4;
    private AppControls.ToolStripMenuItem fUpDownRecordToolStripMenuItem;
    private AppControls.ToolStripMenuItem fUpRecordToolStripMenuItem;
    private AppControls.ToolStripMenuItem fDownRecordToolStripMenuItem;
    private AppControls.ToolStripSeparator fToolStripSeparator2;
    private AppControls.ToolStripButton fButtonClearRecords;
    private AppControls.ToolStripButton fButtonEncode;
    private AppControls.ContextMenuStrip fAddRecordContextMenuStrip;
    private AppControls.ToolStripSeparator fToolStripSeparator1;
    private AppControls.ToolStripMenuItem fEditRecordDropDownMenuItem;
    private AppControls.ToolStripSeparator fToolStripSeparator5;
    private AppControls.ToolStripButton fButtonFormat;
    private AppControls.ToolStripStatusLabel fToolStripStatusLabelLock;
}
