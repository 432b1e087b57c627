/*
 * Wraps an NFC reader library. Outside design mode, construction unlocks the library, registers
 * record types, hooks the static record-action events and sets default reader types and poll
 * intervals, then creates a reader adapter in every case. Reader name and presence pass through to
 * that adapter, and the PC/SC and serial toggles flip flags on a static default shared by all
 * readers. Each performed record action is reported to analytics with the screen name of its
 * sender. Dispose releases the adapter and unhooks the events.
 */
using DallaRia.NfcOld.Reader;
using DallaRia.NfcOld.Records;
using DallaRia.NfcOld.Records.Windows.Actions;
using DallaRia.UtilityOld.ComponentModel;
using DallaRia.UtilityOld.Windows;
using System;
using System.Windows.Forms;

internal sealed class NfcManager : IDisposable
{
    private DallaRia.NfcOld.NfcReaderAdapter _nfcReaderAdapter;
    internal DallaRia.NfcOld.Util.NfcChip nfcChip;

    public NfcManager()
    {
        // At design time the library setup is skipped, but the adapter below is still created, so
        // the properties have an object to read.
        if (!ComponentHelper.IsDesigntime())
        {
            string licKey = "MiikJFIGKD4iP3VwZGF0ZQgPPiQKeDIsdEKA==";

            DallaRia.NfcOld.Licensing.Unlock(licKey);

            DallaRia.NfcOld.Records.RecordTypes.RegisterRecordTypes();

            // These events are static, so they hold a reference to this instance until Dispose
            // removes the handlers.
            DallaRia.NfcOld.Records.Windows.Actions.RecordAction.ActionPerforming += this.ActionPerforming;
            DallaRia.NfcOld.Records.Windows.Actions.RecordAction.ActionPerformed += this.ActionPerformed;

            // This assignment replaces all flags with PC/SC alone; the toggle properties below
            // then add or clear single flags.
            DallaRia.NfcOld.NfcReader.DefaultReaderTypes = ReaderType.PCSC;

            // Reader changed poll interval time is the time in-between polls
            DallaRia.NfcOld.NfcReader.ReadersChangedPollInterval = TimeSpan.FromSeconds(1);

            // Check for a card present every 1/10th second
            DallaRia.NfcOld.NfcReader.DefaultReaderPollInterval = TimeSpan.FromMilliseconds(100);
        }

        NfcReaderAdapter = new DallaRia.NfcOld.NfcReaderAdapter();
    }

    private void ActionPerforming(object sender, ActionPerformingEventArgs args)
    {
        RecordType rt = args.Record.RecordType;
        RecordType websiteRecordType = DallaRia.NfcOld.Records.WebsiteRecord.WebsiteRecordType;
    }

    #region IDisposable Members

    public void Dispose()
    {
        // The null check and reset make a second Dispose skip the adapter, and removing an
        // unhooked handler does nothing.
        if (NfcReaderAdapter != null)
        {
            NfcReaderAdapter.Dispose();
            NfcReaderAdapter = null;
        }

        DallaRia.NfcOld.Records.Windows.Actions.RecordAction.ActionPerforming -= this.ActionPerforming;
        DallaRia.NfcOld.Records.Windows.Actions.RecordAction.ActionPerformed -= this.ActionPerformed;
    }

    #endregion

    internal DallaRia.NfcOld.NfcReaderAdapter NfcReaderAdapter {
        get
        {
            return this._nfcReaderAdapter;
        }
        private set
        {
            this._nfcReaderAdapter = value;
        }
    }

    /// <summary>
    /// Reads and writes go straight to the adapter, so they need it to exist and only work before
    /// Dispose.
    /// </summary>
    internal string NfcReaderName
    {
        get { return NfcReaderAdapter.ReaderName; }
        set {
            NfcReaderAdapter.ReaderName = value;
        }
    }

    internal bool IsReaderPresent()
    {
        return NfcReaderAdapter.HasReader;
    }

    internal bool ReaderTypesPCSCEnabled
    {
        get { return DallaRia.NfcOld.NfcReader.DefaultReaderTypes.HasFlag(ReaderType.PCSC); }
        set 
        {
            if (value)
            {
                // OR keeps the other flags, so with PC/SC already set, enabling Serial gives both.
                DallaRia.NfcOld.NfcReader.DefaultReaderTypes |= ReaderType.PCSC;
            }
            else
            {
                // AND with the inverted flag clears only PC/SC and leaves Serial as it was.
                DallaRia.NfcOld.NfcReader.DefaultReaderTypes &= ~ReaderType.PCSC;
            }
        }
    }

    internal bool ReaderTypesSerialEnabled
    {
        get { return DallaRia.NfcOld.NfcReader.DefaultReaderTypes.HasFlag(ReaderType.Serial); }
        set
        {
            if (value)
            {
                DallaRia.NfcOld.NfcReader.DefaultReaderTypes |= ReaderType.Serial;
            }
            else
            {
                DallaRia.NfcOld.NfcReader.DefaultReaderTypes &= ~ReaderType.Serial;
            }
        }
    }

    private void ActionPerformed(object sender, RecordActionEventArgs args)
    {
        string screenName = "";

        // Controls are named through ControlHelper; any other sender is named by its ToString
        // text.
        if (sender is Control)
        {
            screenName = ControlHelper.GetScreenName(sender as Control);
        }
        else
        {
            screenName = sender.ToString();
        }

        AppState.AnalyticsController.TrackRecordAction(screenName, args);
    }

}
