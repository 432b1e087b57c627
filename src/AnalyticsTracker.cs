/*
 * Sends usage analytics through one MeasurementProtocol built in the constructor. Every public
 * method checks that instance first and does nothing when it is null, so tracking is off when no
 * analytics endpoint is configured or after Dispose. Session start and end report the same
 * resource-string screen name with a begin or end status. The NFC, tag and record-action methods
 * all go through TrackEvent, which fills in the category and action from resource strings.
 */
using System;
using System.Windows.Forms;
using DallaRia.NfcOld.Records.Windows.Actions;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.Google;
using DallaRia.WindowsApp.Ndef;

internal class AnalyticsTracker : IDisposable
{
    #region Private fields

    private MeasurementProtocol _measurementProtocol;

    #endregion

    #region c'tor

    public AnalyticsTracker()
    {
        // A fresh Guid is used when there is no app state or its ClientId is empty, so each
        // tracker built in that case reports as a different client.
        var clientId = AppState.WindowsApp == null || AppState.WindowsApp.ClientId == Guid.Empty
            ? Guid.NewGuid()
            : AppState.WindowsApp.ClientId;

        // Without AnalyticsEndpoint no protocol exists, and tracking stays off for this tracker's
        // lifetime.
        if (BuildConstants.AnalyticsEndpoint != null)
        {
            // Screen size is read from the primary screen once, here, so later resolution changes
            // are not reflected.
            _measurementProtocol = new MeasurementProtocol(BuildConstants.AnalyticsEndpoint, clientId)
            {
                AppName = AssemblyHelper.GetProduct(),
                AppVersion = AssemblyHelper.GetAppVersion(),
                ScreenWidth = Screen.PrimaryScreen.Bounds.Width,
                ScreenHeight = Screen.PrimaryScreen.Bounds.Height
            };
        }
    }

    #endregion

    #region Public methods

    public void Dispose()
    {
        // Only drops the reference without disposing it; after this every tracking call becomes a
        // no-op.
        _measurementProtocol = null;
    }

    /// <summary>
    /// Call before EndSession so the begin and end reports share one screen name.
    /// </summary>
    public void StartSession()
    {
        if (_measurementProtocol != null)
            _measurementProtocol.TrackScreenAsync(ResourceStrings.GetString(25178), true, MeasurementProtocol.SessionStatus.Begin);
    }

    public void EndSession()
    {
        if (_measurementProtocol != null)
            _measurementProtocol.TrackScreenAsync(ResourceStrings.GetString(25178), true, MeasurementProtocol.SessionStatus.End);
    }

    public void TrackScreen(string pageTitle)
    {
        if (_measurementProtocol != null)
            _measurementProtocol.TrackScreenAsync(pageTitle, true);
    }

    /// <summary>
    /// Reports the operation's enum name as the action with a fixed value of 1; the tag and reader
    /// arguments are not sent.
    /// </summary>
    public void TrackNfcOperation(TagWriterModel.OperationMode operation, string screenName, TagModel tagModel, string nfcReaderName)
    {
        TrackEvent(screenName, ResourceStrings.GetString(25158), operation.ToString(), ResourceStrings.GetString(25155), 1);
    }

    public void TrackTagEvent(string screenName, TagModel tagModel)
    {
        // Unlike the other events, this one passes no value, so the value stays null.
        TrackEvent(screenName, ResourceStrings.GetString(25158), ResourceStrings.GetString(25160), ResourceStrings.GetString(25155));
    }

    public void TrackRecordAction(string screenName, RecordActionEventArgs recordActionEventArgs)
    {
        TrackEvent(screenName, ResourceStrings.GetString(25158), ResourceStrings.GetString(25205), recordActionEventArgs.ToString(), 1);
    }
    #endregion

    #region Private methods

    /// <summary>
    /// The single null guard for every event; label and value are optional and are forwarded as
    /// given, including null.
    /// </summary>
    private void TrackEvent(string screenName, string category, string action, string label = null, int? value = null)
    {
        if (_measurementProtocol != null)
            _measurementProtocol.TrackEventAsync(screenName, category, action, label, value);
    }
    #endregion
}
