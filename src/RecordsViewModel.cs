using System;
using System.ComponentModel;
using System.Linq;
using DallaRia.NfcOld.Records;
using DallaRia.UtilityOld.ComponentModel;
using DallaRia.WindowsApp.Ndef;

/// <summary>
/// Records view model: the records being edited and the last tag read. No property notifies on its
/// own; the view calls OnChanged after each change.
/// </summary>
internal class RecordsViewModel : Model
{
    public RecordsViewModel()
    {
        Records = new BindingList<Record>();
    }

    #region Properties

    /// <summary>
    /// One collection for the model's life; its contents are replaced, never the collection.
    /// </summary>
    public BindingList<Record> Records { get; }

    /// <summary>
    /// The last tag read, or null when no tag is present.
    /// </summary>
    public TagModel TagModel { get; set; }

    public bool HasRecords
    {
        get { return Records.Count > 0; }
    }

    public bool HasTag
    {
        get { return TagModel != null; }
    }

    /// <summary>
    /// Same JSON as a saved records file.
    /// </summary>
    public string RecordsJson
    {
        get { return RecordHelper.ToJson(Records.ToArray(), false); }
    }

    /// <summary>
    /// The record strings, one per line.
    /// </summary>
    public string RecordsText
    {
        get { return string.Join(Environment.NewLine, Records.Select(r => r.ToString())); }
    }

    /// <summary>
    /// SendKeys code typed after each auto paste; empty when neither Enter nor Tab is chosen.
    /// </summary>
    public string AutoPasteAppend
    {
        get
        {
            if (AppState.WindowsApp.AutoPasteAppendEnter)
                return "{ENTER}";

            if (AppState.WindowsApp.AutoPasteAppendTab)
                return "{TAB}";

            return string.Empty;
        }
    }

    public bool ButtonClearRecordsEnabled
    {
        get { return HasRecords; }
    }

    public bool ButtonSaveFileEnabled
    {
        get { return HasRecords; }
    }

    /// <summary>
    /// The three tag buttons need a reader, so the view refreshes them on reader changes.
    /// </summary>
    public bool ButtonEncodeEnabled
    {
        get { return HasRecords && AppState.NfcController.IsReaderPresent(); }
    }

    public bool ButtonFormatEnabled
    {
        get { return AppState.NfcController.IsReaderPresent(); }
    }

    public bool ButtonEraseEnabled
    {
        get { return AppState.NfcController.IsReaderPresent(); }
    }

    public bool ChipVisible
    {
        get { return HasTag && TagModel.NfcChip != null; }
    }

    public string ChipText
    {
        get { return ChipVisible ? TagModel.NfcChip.Name : string.Empty; }
    }

    public bool TagUidVisible
    {
        get { return HasTag && !string.IsNullOrEmpty(TagModel.Uid); }
    }

    public string TagUidText
    {
        get { return TagUidVisible ? string.Format("UID: {0}", TagModel.Uid) : string.Empty; }
    }

    /// <summary>
    /// A failed read shows no format state or data length.
    /// </summary>
    public bool TagFormattedVisible
    {
        get { return HasTag && TagModel.Exception == null; }
    }

    public string TagFormattedText
    {
        get
        {
            if (!HasTag)
                return string.Empty;

            return TagModel.Formatted ? "Formatted" : "Not formatted";
        }
    }

    /// <summary>
    /// Drives the visibility of the lock label, whose text is fixed.
    /// </summary>
    public bool TagReadOnly
    {
        get { return HasTag && TagModel.ReadOnly; }
    }

    public bool TagDataLengthVisible
    {
        get { return TagFormattedVisible; }
    }

    public string TagDataLengthText
    {
        get { return HasTag ? string.Format("{0} bytes", TagModel.DataLength) : string.Empty; }
    }

    #endregion
}
