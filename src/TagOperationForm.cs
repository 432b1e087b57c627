/*
 * Runs one NFC operation per tag presented: it encodes the given records, erases, or formats,
 * depending on OperationMode. The constructor binds control properties to a TagWriterModel and
 * subscribes to the reader's tag-changed event, which Dispose removes. On a tag, the handler sets
 * the found state, waits one second, and works on the tag through an NDEF connection. It then
 * passes a TagModel holding the result or an exception to OnTagChanged on the UI thread. Changes
 * reach the controls after the model's OnChanged is called.
 */
using DallaRia.NfcOld.Ndef;
using DallaRia.NfcOld.Reader;
using DallaRia.NfcOld.Records;
using DallaRia.NfcOld.Util;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.Errors;
using DallaRia.UtilityOld.Windows.Forms;
using DallaRia.WindowsApp.Ndef;
using DallaRia.WindowsApp.Properties;
using System;
using System.Threading;
using System.Windows.Forms;

sealed partial class TagOperationForm : DallaRia.UtilityOld.Windows.Controls.Form
{
    public TagOperationForm()
    {
        //
        // The InitializeComponent() call is required for Windows Forms designer support.
        //
        InitializeComponent();

        // The model is assigned before the bindings below, since each binding maps a control
        // property onto a property of this TagWriterModel.
        TagOperationFormModel = new TagWriterModel();

        AddDataBinding(this, control => control.Text, (TagWriterModel model) => model.FormText);
        AddDataBinding(_helpLabel, control => control.Text, (TagWriterModel model) => model.TagsCountText);
        AddDataBinding(_statusPanel, control => control.BackColor, (TagWriterModel model) => model.PanelBackColor);
        AddDataBinding(_statusLabel, control => control.Text, (TagWriterModel model) => model.StatusText);
        AddDataBinding(_statusLabel, control => control.ForeColor, (TagWriterModel model) => model.StatusForeColor);
        AddDataBinding(_checkBoxReadOnly, control => control.Visible, (TagWriterModel model) => model.CheckBoxReadOnlyVisible);
        AddDataBinding(_checkBoxReadOnly, control => control.Checked, (TagWriterModel model) => model.CheckBoxReadOnlyChecked);

        AppState.NfcController.NfcReaderAdapter.NfcTagChanged += NfcTagChanged;

        // The tracked name includes OperationMode as the new model holds it at this point, before
        // any caller has set the mode.
        AppState.AnalyticsController.TrackScreen(CurrentScreenControlName);
    }

    /// <summary>
    /// In Encode mode, these are the records written to every tag presented.
    /// </summary>
    public Record[] Records
    {
        get => TagOperationFormModel.Records;
        set => TagOperationFormModel.Records = value;
    }

    /// <summary>
    /// The model is held by the base form, and the `as` cast yields null if a model of another type
    /// was assigned there.
    /// </summary>
    TagWriterModel TagOperationFormModel { get => Model as TagWriterModel; set => Model = value; }

    public TagWriterModel.OperationMode OperationMode { get => TagOperationFormModel.Mode; set => TagOperationFormModel.Mode = value; }

    /// <summary>
    /// For example, in Encode mode this gives "TagOperationForm Encode".
    /// </summary>
    public override string CurrentScreenControlName => $"{GetType().Name} {OperationMode}";

    /// <summary>
    /// A null NfcTag resets the found state and notifies. A non-null tag starts the operation
    /// selected by OperationMode.
    /// </summary>
    void NfcTagChanged(object sender, NfcTagChangedEventArgs e)
    {
        try
        {
            if (e.NfcTag != null)
            {
                // Invoke waits, so the found state finishes before the sleep and the tag work
                // begin. This includes the five-tag dialog if it appears.
                Invoke((Func<bool>)(() =>
                {
                    OnTagFoundState();
                    return true;
                }));
                // Blocks the calling thread for one second before the tag is touched.
                Thread.Sleep(1000);

                var tagModel = new TagModel();
                // The reader name is read before the tag work, so it can be passed on with the
                // result.
                var nfcReaderName = AppState.NfcController.NfcReaderAdapter.NfcReader.Properties.DeviceName;
                try
                {
                    // The NDEF object is disposed when the using block ends, including when an
                    // NfcException leaves it.
                    using (var ndef = NdefTechnology.Get(e.NfcTag))
                    {
                        // If Connect returns false, nothing is done and the tag is reported as an
                        // error.
                        if (ndef.Connect())
                        {
                            // Tag details are filled in before the operation is attempted.
                            tagModel.NfcChip = e.NfcTag.NfcChip;
                            tagModel.Uid = ndef.TagUIDString();
                            tagModel.Formatted = ndef.IsFormatted;
                            tagModel.CanMakeReadOnly = ndef.CanMakeReadOnly;

                            if (OperationMode == TagWriterModel.OperationMode.Encode)
                            {
                                tagModel.Records = TagOperationFormModel.Records;
                                // The message is built once, and its length is stored as
                                // DataLength before the write.
                                var ndefMessage = Record.ToNdefMessage(tagModel.Records, null);
                                tagModel.DataLength = ndefMessage.Length;
                                ndef.WriteNdefMessage(ndefMessage);
                                if (TagOperationFormModel.CheckBoxReadOnlyChecked)
                                {
                                    // Locking is attempted only when the checkbox is ticked, and
                                    // its result is stored as ReadOnly.
                                    tagModel.ReadOnly = ndef.MakeReadOnly();
                                }
                            }
                            else if (OperationMode == TagWriterModel.OperationMode.Erase)
                            {
                                // Erase calls Format with true, while Format mode below passes
                                // false.
                                ndef.Format(true);
                            }
                            else if (OperationMode == TagWriterModel.OperationMode.Format)
                            {
                                ndef.Format(false);
                            }
                        }
                        else
                        {
                            tagModel.Exception = new NfcException("The tag cannot be connected.");
                        }
                    }
                }
                catch (NfcException ex)
                {
                    // Only NfcException is kept on the tag model. Any other exception goes to the
                    // outer catch.
                    tagModel.Exception = ex;
                }

                // The result is applied on the UI thread.
                Invoke(new MethodInvoker(delegate
                {
                    OnTagChanged(tagModel, nfcReaderName);
                }));
            }
            else
            {
                Invoke(new MethodInvoker(delegate
                {
                    OnTagFoundState(true);
                }));
            }
        }
        catch (Exception ex)
        {
            // Invoke needs a window handle, so without one the error is dropped. The found state
            // is ended first, as OnTagChanged would.
            if (IsHandleCreated)
            {
                Invoke(new MethodInvoker(delegate
                {
                    CursorHelper.RevertCursor();
                    TagOperationFormModel.IsEncoding = false;
                    TagOperationFormModel.OnChanged();
                    ErrorHelper.HandleException(null, ex);
                }));
            }
        }
    }

    /// <summary>
    /// With notify false, the caller publishes the change itself.
    /// </summary>
    void OnTagFoundState(bool notify)
    {
        // A fresh TagModel clears any result shown for the previous tag.
        TagOperationFormModel.TagModel = new TagModel();
        if (notify)
        {
            TagOperationFormModel.OnChanged();
        }
    }

    void OnTagFoundState()
    {
        if (TagOperationFormModel.Mode == TagWriterModel.OperationMode.Encode)
        {
            // Encode mode only, when exactly five operations have succeeded. The found state below
            // follows once the dialog closes, as the caller then runs the write.
            if (TagOperationFormModel.TagOperationCount == 5)
            {
                if (MessageBox.Show("You've encoded 5 tags now. Pretty great, right?" + Environment.NewLine + Environment.NewLine + Resources.CommunityMessageDialog, Resources.Liked, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    ProcessHelper.OpenUrl(Resources.DALLARIA_ENCODER_URL);
                }
            }
        }
        // The wait cursor stays until OnTagChanged or the outer catch reverts it.
        CursorHelper.ShowCursor(Cursors.WaitCursor);
        TagOperationFormModel.IsEncoding = true;
        OnTagFoundState(false);
        TagOperationFormModel.OnChanged();
    }

    void OnTagChanged(TagModel tagModel, string nfcReaderName)
    {
        CursorHelper.RevertCursor();
        TagOperationFormModel.IsEncoding = false;
        if (tagModel.Exception == null)
        {
            AppState.PlayEncodedSound();
            TagOperationFormModel.TagModel = tagModel;
            // The count rises only on success, so it counts successful operations. The five-tag
            // check in OnTagFoundState reads this count.
            TagOperationFormModel.TagOperationCount++;
            AppState.AnalyticsController.TrackNfcOperation(OperationMode, CurrentScreenControlName, tagModel, nfcReaderName);
        }
        else
        {
            AppState.PlayEncodingErrorSound();
            // On failure, only the exception is copied onto the empty TagModel set by the found
            // state. The failed tag's UID and chip details are not kept.
            TagOperationFormModel.TagModel.Exception = tagModel.Exception;
        }
        TagOperationFormModel.OnChanged();
    }

    void _checkBoxReadOnly_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // The model follows the control, so the next encode reads the new value when deciding
            // whether to lock the tag.
            TagOperationFormModel.CheckBoxReadOnlyChecked = _checkBoxReadOnly.Checked;
            TagOperationFormModel.OnChanged();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    void _closeButton_Click(object sender, EventArgs e)
    {
        try
        {
            // DialogResult is set before Close, so a caller using ShowDialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }
}
