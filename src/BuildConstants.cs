/// <summary>
/// Fixed build settings; Program reads LogglyToken and sends exception reports only when the token
/// is non-empty.
/// </summary>
static class BuildConstants
{
    #region FIELDS

    internal const bool IsDebug = false;

    internal const string BuildEnvironment = "Production";
    internal static readonly string AnalyticsEndpoint = "https://ssl.google-analytics.com";
    internal static readonly string LogglyToken = "YOUR_LOGGLY_TOKEN";
    internal const string NfcFileToOpenArgument = "DallaRiaWindowsAppNfcFileToOpen";
    #endregion FIELDS
}
