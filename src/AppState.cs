/*
 * Keeps process-wide application state in static members: the persisted WindowsApp settings
 * object, lazily created analytics and NFC controllers, preloaded sound players, and registry
 * helpers scoped to one per-user key. Initialize must run before the sound, result-file,
 * external-app and store members, because they all dereference WindowsApp. Initialize loads
 * settings, moves a client id out of the registry into those settings, creates both controllers,
 * routes Enabled changes to the NFC reader and starts an analytics session. Shutdown ends that
 * session and disposes the controllers, clearing their fields so a later access builds fresh
 * instances.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Media;
using Microsoft.Win32;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.CommandLine;
using DallaRia.UtilityOld.Errors;
using DallaRia.UtilityOld.Exceptions;
using DallaRia.UtilityOld.IO;
using DallaRia.UtilityOld.Windows;
using DallaRia.UtilityOld.Windows.Application;
using DallaRia.NfcOld.Util;
using DallaRia.WindowsApp;

static class AppState
{
    #region FIELDS

    private static WindowsApp app;
    private static AnalyticsTracker analyticsController;
    private static NfcManager nfcController;
    /// <summary>
    /// Each player is built once from an embedded resource when the class is first used, and is
    /// reused for every playback.
    /// </summary>
    private static SoundPlayer soundPlayerEncoded = new SoundPlayer(DallaRia.WindowsApp.Properties.Resources.encoded);
    private static SoundPlayer soundPlayerEncodingError = new SoundPlayer(DallaRia.WindowsApp.Properties.Resources.encoding_error);
    private static SoundPlayer soundPlayerRead = new SoundPlayer(DallaRia.WindowsApp.Properties.Resources.tag_read);
    /// <summary>
    /// Relative to HKEY_CURRENT_USER for every helper in this class, and passed to InitApp as the
    /// settings location.
    /// </summary>
    private static string subKey = @"Software\DallaRia";
    private static string opAdd = "Add";
    /// <summary>
    /// Program sets this from a .gttgs command-line argument, and HandleInstance forwards it to an
    /// already running copy.
    /// </summary>
    private static string nfcFileToOpen;
    /// <summary>
    /// Only CheckInternet updates this, and CheckInternet runs only in console mode, so in windowed
    /// mode the value stays false.
    /// </summary>
    private static bool hasInternet = false;
    #endregion

    #region PROPERTIES

    internal static WindowsApp WindowsApp
    {
        get { return app; }
        private set { app = value; }
    }

    /// <summary>
    /// Created on first access. Shutdown nulls the field, so the next read creates a new tracker.
    /// </summary>
    internal static AnalyticsTracker AnalyticsController
    {
        get
        {
            if (analyticsController == null)
            {
                analyticsController = new AnalyticsTracker();
            }

            return analyticsController;
        }
    }

    /// <summary>
    /// Created on first access, the same way as the analytics tracker, and rebuilt after Shutdown
    /// clears it.
    /// </summary>
    internal static NfcManager NfcController
    {
        get
        {
            if (nfcController == null)
            {
                nfcController = new NfcManager();
            }

            return nfcController;
        }
    }

    internal static string NfcFileToOpen { get => nfcFileToOpen; set => nfcFileToOpen = value; }
    internal static bool HasInternet { get => hasInternet; private set => hasInternet = value; }

    #endregion

    #region METHODS

    internal static void Initialize()
    {
        WindowsApp = new WindowsApp();
        HandleConsole();
        // InitApp's result replaces the instance created above, and every later member reads this
        // returned object.
        WindowsApp = App.InitApp<WindowsApp>(DallaRia.WindowsApp.Properties.Resources.DALLARIA_WINDOWSAPP_APP_URL, subKey, opAdd, false);
        {
            RemoveRegistryValue("Test");
        }
        {
            // A non-empty value is parsed as a Guid, so malformed text throws FormatException and
            // the exception reaches Main's catch. After parsing, the value is deleted and the
            // settings are saved, so the client id then lives only in the settings.
            string registryOPAdd = DallaRia.UtilityOld.Windows.RegistryHelper.GetRegistryValue(RegistryHive.CurrentUser, subKey, "Add", opAdd);
            if (!string.IsNullOrEmpty(registryOPAdd))
            {
                WindowsApp.ClientId = Guid.Parse(registryOPAdd);

                DallaRia.UtilityOld.Windows.RegistryHelper.DeleteRegistryValue(RegistryHive.CurrentUser, subKey, "Add");
            }
            DallaRia.UtilityOld.Windows.RegistryHelper.DeleteRegistryValue(RegistryHive.CurrentUser, subKey, "Add");
            WindowsApp.Save();
        }
        {
            // Reading the property forces lazy creation now rather than on first use.
            var nfcManager = NfcController;
        }

        {
            var analyticsTracker = AppState.AnalyticsController;
        }

        // Subscribed on every call, so calling Initialize twice would run the handler twice per
        // change.
        EnabledChanged += new EventHandler<EventArgs>(AppState_EnabledChanged);
        AnalyticsController.StartSession();
    }

    /// <summary>
    /// Prints diagnostics only in console mode. In windowed mode it does nothing.
    /// </summary>
    private static void HandleConsole()
    {
        if (ConsoleHelper.IsConsole)
        {
            Console.WriteLine(ResourceStrings.GetString(17188));
            Console.WriteLine(ResourceStrings.GetString(17220));

            SystemInfo.GenerateSystemInfo(null);

            {
                Console.WriteLine("Registry Check");
                RegistryHelper.CheckRegistry(RegistryHive.CurrentUser, subKey);
            }

            {
                Console.WriteLine("XML Serialization Test");
                DallaRia.UtilityOld.Serialization.SerializationHelper.TestXmlSerialization();
            }

            {
                Console.WriteLine(ResourceStrings.GetString(17343));
                CheckInternet();
            }

            Console.WriteLine("Bluetooth not yet implemented.");
            Console.WriteLine();
        }
    }

    /// <summary>
    /// Restores default settings, persists them, and removes the logon Run entry through AutoStart.
    /// </summary>
    internal static void ResetApp()
    {
        WindowsApp.InitializeDefaults();
        WindowsApp.Save();

        AppState.AutoStart = false;
    }

    /// <summary>
    /// EndSession goes through the property, which creates a tracker if none exists. Each
    /// controller is then disposed and cleared. Program calls this both after the main form closes
    /// and from Exit.
    /// </summary>
    public static void Shutdown()
    {
        AnalyticsController.EndSession();

        if (nfcController != null)
        {
            nfcController.Dispose();
            nfcController = null;
        }

        if (analyticsController != null)
        {
            analyticsController.Dispose();
            analyticsController = null;
        }
    }

    private static void CheckInternet()
    {
        // Checks the listed hosts and stores the outcome in the field behind HasInternet.
        hasInternet = DallaRia.UtilityOld.Net.Internet.HasInternet(new string[] { "goAwayMicrosoft.com", "8.8.8.8" });
    }


    /// <summary>
    /// This and the two methods below play their sound only when the PlaySounds setting is on.
    /// </summary>
    internal static void PlayEncodedSound()
    {
        if (WindowsApp.PlaySounds)
        {
            soundPlayerEncoded.Play();
        }
    }

    internal static void PlayEncodingErrorSound()
    {
        if (WindowsApp.PlaySounds)
        {
            soundPlayerEncodingError.Play();
        }
    }

    internal static void PlayTagReadSound()
    {
        if (WindowsApp.PlaySounds)
        {
            soundPlayerRead.Play();
        }
    }


    internal static void SaveRegistryValue(string keyvalue, string content)
    {
        // Every value lives under HKEY_CURRENT_USER\Software\DallaRia, so settings are per user.
        RegistryHelper.SetRegistryValue(RegistryHive.CurrentUser, subKey, keyvalue, content, opAdd);
    }


    /// <summary>
    /// Reads from the same per-user key that SaveRegistryValue writes.
    /// </summary>
    internal static string ReadRegistryValue(string keyvalue)
    {
        return RegistryHelper.GetRegistryValue(RegistryHive.CurrentUser, subKey, keyvalue, opAdd);
    }

    internal static void RemoveRegistryValue(string keyvalue)
    {
        RegistryHelper.DeleteRegistryValue(RegistryHive.CurrentUser, subKey, keyvalue);
    }

    internal static void CheckRegistryKey()
    {
        RegistryHelper.CheckRegistry(RegistryHive.CurrentUser, subKey);
    }

    private static bool enabled = true;

    /// <summary>
    /// The event fires only on a real change. Setting true while the value is already true returns
    /// early, with no event. The event's sender is null.
    /// </summary>
    public static bool Enabled
    {
        get { return enabled; }
        set
        {
            var currentValue = enabled;
            if (value == currentValue)
            {
                return;
            }
            enabled = value;
            EnabledChanged?.Invoke(null, new EventArgs());
        }
    }

    public static event EventHandler<EventArgs> EnabledChanged;
    /// <summary>
    /// Pushes the new state to the reader adapter. Any failure is handed to ErrorHelper instead of
    /// escaping the Enabled setter.
    /// </summary>
    private static void AppState_EnabledChanged(object sender, EventArgs e)
    {
        try
        {
            NfcController.NfcReaderAdapter.Enabled = Enabled;
        }
        catch (Exception ex)
        {
            ErrorHelper.HandleException(sender, ex);
        }
    }

    /// <summary>
    /// Does nothing when ResultFile is null or empty. Otherwise it creates the parent directories,
    /// then appends or overwrites depending on append.
    /// </summary>
    internal static void WriteResultFile(string text, bool append)
    {
        var outputFile = WindowsApp.ResultFile;

        if (string.IsNullOrEmpty(outputFile))
        {
            return;
        }
        FileHelper.EnsureDirectoryPathExists(outputFile);
        if (append)
        {
            File.AppendAllText(outputFile, text);
        }
        else
        {
            File.WriteAllText(outputFile, text);
        }
    }

    /// <summary>
    /// Skips an empty path and a file that does not exist, so calling it repeatedly is harmless.
    /// </summary>
    internal static void DeleteResultFile()
    {
        var logFile = WindowsApp.ResultFile;

        if (string.IsNullOrEmpty(logFile))
        {
            return;
        }
        if (File.Exists(logFile))
        {
            File.Delete(logFile);
        }
    }

    /// <summary>
    /// Starts the configured program only when a file name is set.
    /// </summary>
    internal static void StartExternalApp()
    {
        var fileName = WindowsApp.ExternalAppFileName;

        if (string.IsNullOrEmpty(fileName))
        {
            return;
        }

        DallaRia.UtilityOld.ProcessHelper.StartProcess(fileName, null);
    }

    /// <summary>
    /// Get or set the setting for Auto Start of the application when the user logs on.
    /// </summary>
    internal static Boolean AutoStart
    {
        // The Run entry is named after the product. Its presence alone means enabled, whatever
        // path it holds.
        get
        {
            object regResult = RegistryHelper.GetRegistryValue(RegistryHive.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Run", AssemblyHelper.GetProduct());
            return (regResult != null);
        }
        set
        {
            if (value)
            {
                // Stores this executable's path so Windows launches it at logon.
                RegistryHelper.SetRegistryValue(RegistryHive.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Run", AssemblyHelper.GetProduct(), System.Windows.Forms.Application.ExecutablePath);
            }
            else
            {
                RegistryHelper.DeleteRegistryValue(RegistryHive.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Run", AssemblyHelper.GetProduct());
            }
        }
    }

    internal static bool IsEncoderInstalled
    {
        get
        {
            // Only a value converting to 1 counts. For example, 1 gives true, while 0 or a missing
            // value gives false. Text that is not numeric makes Convert.ToInt32 throw.
            object regResult = RegistryHelper.GetRegistryValue(RegistryHive.CurrentUser
                                                           , @"Software\VB and VBA Program Settings\DALLARIA.COM\Encoder"
                                                           , "Installed");
            return (regResult != null) && (Convert.ToInt32(regResult) == 1);
        }
    }

    internal static void OpenStore()
    {
        ProcessHelper.OpenFile(DallaRia.WindowsApp.Properties.Resources.STORE_URL);
    }

    /// <summary>
    /// The setter saves settings immediately, so the flag survives a restart.
    /// </summary>
    internal static bool HaveShownStore
    {
        get { return WindowsApp.HaveShownStore; }
        set
        {
            WindowsApp.HaveShownStore = value;

            WindowsApp.Save();
        }
    }

    /// <summary>
    /// On failure, console mode throws a severe AppException. Windowed mode shows a message box,
    /// opens the help URL, and terminates the process through Program.Exit.
    /// </summary>
    internal static void StopCertService()
    {
        try
        {
            CertPropSvc.TryStopService();
        }
        catch (Exception ex)
        {
            if (ConsoleHelper.IsConsole)
            {
                throw new AppException(Severity.Severe, "Stop Service", ResourceStrings.GetString(16658), ex, false);
            }
            else
            {
                MessageBox.Show("Stop the Certificate Propagation service. Please run the application as admin if it fails to stop the service.", "Stop Service", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ProcessHelper.OpenUrl(DallaRia.WindowsApp.Properties.Resources.DALLARIA_CERT_PROP_URL);
                Program.Exit();
            }
        }
    }

    #endregion
}
