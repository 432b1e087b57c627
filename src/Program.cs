/*
 * Application entry point. It fixes console mode, then registers handlers that add reader details
 * to system info and report every AppException: it logs the exception, then prints it in color or
 * shows an error form. A .gttgs file argument is recorded, a second running copy hands that file
 * off and exits, and then AppState is initialized, the version is checked and the certificate
 * service is stopped. MainForm then runs on the STA thread, and AppState shuts down when the form
 * closes. Any escaping exception sets exit code 1 and goes to ErrorHelper. Exit shuts down state
 * and always terminates the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.CommandLine;
using DallaRia.UtilityOld.Errors;
using DallaRia.UtilityOld.Exceptions;
using DallaRia.UtilityOld.IO.NamedPipes;
using DallaRia.UtilityOld.Windows.Application;
using DallaRia.UtilityOld.Windows.Drawing;

static class Program
{
    #region FIELDS
    private static MainForm mainForm;

    #endregion

    #region METHODS

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        try
        {
#pragma warning disable
            // Fixed at false, so every IsConsole check here and in AppState takes its windowed
            // branch.
            bool hasConsole = false;
#pragma warning restore
            ConsoleHelper.IsConsole = hasConsole;
            {
                // Reading NfcController here creates the NFC manager if system info is generated
                // before Initialize.
                SystemInfo.SystemInfoGenerating += (sender, e) =>
                {
                    var extraData = new System.Text.StringBuilder();
                    extraData.AppendFormat("Reader: {0}{1}"
                                                , AppState.NfcController.NfcReaderAdapter.ReaderName
                                                , Environment.NewLine);

                    extraData.AppendFormat("AutoOpenExternalApp: {0}{1}"
                                                , AppState.WindowsApp.ExternalAppFileName
                                                , Environment.NewLine);

                    e.ExtraData = extraData.ToString();
                };

                ErrorHelper.AppExceptionThrown += new EventHandler<AppExceptionEventArgs>((sender, e) =>
                {
                    try
                    {
                        var frm = sender as DallaRia.UtilityOld.Windows.Controls.Form;
                        if (frm != null)
                        {
                            var controlName = frm.CurrentScreenControlName;
                        }
                        else if (sender is DallaRia.UtilityOld.Windows.Controls.View)
                        {
                            var controlName =
                                (sender as DallaRia.UtilityOld.Windows.Controls.View).CurrentScreenControlName;
                        }
                    }
                    catch (Exception) { }

                    // Logging happens first, whatever the mode, so remote logs receive even errors
                    // that end the process.
                    var appEx = e.AppException;
                    LogException(appEx);

                    if (ConsoleHelper.IsConsole)
                    {
                        var savedColor = Console.ForegroundColor;

                        var color = savedColor;
                        // Warning maps to yellow, Error to red and Severe to magenta. Any other
                        // severity keeps the current color.
                        switch (e.AppException.Severity)
                        {
                            case Severity.Warning:
                                color = ConsoleColor.Yellow;
                                break;

                            case Severity.Error:
                                color = ConsoleColor.Red;
                                break;

                            case Severity.Severe:
                                color = ConsoleColor.Magenta;
                                break;
                        }
                        Console.ForegroundColor = color;
                        Console.WriteLine(string.Format("Error detected. Title: {0}"
                                        + "  Description: {1}"
                                        , e.AppException.Title
                                        , e.AppException.Message), true);

                        if (e.AppException.InnerException != null)
                        {
                            Console.WriteLine(e.AppException.InnerException.ToString(), true);
                        }

                        Console.ForegroundColor = savedColor;
                        Console.WriteLine("");
                    }
                    else
                    {
                        DallaRia.UtilityOld.Windows.Errors.WindowsErrorHelper.ShowErrorForm(e.AppException);

                        // A severe error in windowed mode ends the process with exit code 1 after
                        // the error form is shown.
                        if (e.AppException.Severity == Severity.Severe)
                        {
                            Environment.ExitCode = 1;
                            Exit();
                        }
                    }

                });
                // The heading is printed in green, and the previous color is restored afterwards.
                var headingColor = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine(ResourceStrings.GetString(16778),
                                    AssemblyHelper.GetCompany(),
                                    AssemblyHelper.GetProduct(),
                                    AssemblyHelper.GetVersionString());
                Console.WriteLine();
                Console.ForegroundColor = headingColor;
            }

            // Only the first argument is kept, and only if it is an existing file ending in
            // .gttgs, compared case-insensitively. For example, an existing TAG.GTTGS is accepted,
            // while tag.txt is ignored.
            if (args.Count() > 0)
            {
                if (File.Exists(args[0]))
                {
                    if (args[0].EndsWith(".gttgs", System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        AppState.NfcFileToOpen = args[0];
                    }
                }
            }

            // Runs after argument parsing so the path can be forwarded, and before Initialize so a
            // second copy exits before loading settings or starting an analytics session.
            HandleInstance();

            AppState.Initialize();

            if (!ConsoleHelper.IsConsole)
            {
                Console.WriteLine(ResourceStrings.GetString(16827));
            }

            AppHelper.CheckAppVersion(AppState.WindowsApp, false, false, false);


            // In windowed mode this may terminate the process if the service cannot be stopped.
            AppState.StopCertService();

            // Detaches from any console before the UI starts.
            ConsoleHelper.FreeConsole();

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            FontHelper.DefaultFont =
                new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            // Exit closes the form through this field. The using block disposes the form once Run
            // returns.
            using (mainForm = new MainForm())
            {
                System.Windows.Forms.Application.Run(mainForm);
            }
            AppState.Shutdown();
        }
        catch (Exception ex)
        {
            Environment.ExitCode = 1;
            ErrorHelper.HandleException(null,ex);
        }
    }

    private static void HandleInstance()
    {
        var isAlreadyRunning = ProcessHelper.IsCurrentProcessAlreadyRunning();
        if (isAlreadyRunning)
        {
            // Only a file path is sent to the running copy over MainForm's EncodedStrings.WindowsApp
            // pipe, waiting up to one second. A second launch without a file simply exits.
            if (!string.IsNullOrEmpty(AppState.NfcFileToOpen))
            {
                using (var client = new NamedPipeClient(EncodedStrings.WindowsApp))
                {
                    client.Send(AppState.NfcFileToOpen, TimeSpan.FromSeconds(1));
                }
            }
            Console.WriteLine("Application {0} is already running, this process will self terminate", AssemblyHelper.GetCompanyProduct());
            Exit();

        }
    }

    /// <summary>
    /// Sends the exception to Loggly only when a token is configured. Send failures are printed
    /// rather than rethrown, so the error handler keeps going.
    /// </summary>
    private static void LogException(AppException appException)
    {
        if (!string.IsNullOrEmpty(BuildConstants.LogglyToken))
        {
            try
            {
                var exceptionEvent = new DallaRia.WindowsApp.Analytics.ExceptionEvent(appException);
                DallaRia.UtilityOld.Loggly.LogglyClient.Log(BuildConstants.LogglyToken, exceptionEvent, new string[] { ResourceStrings.GetString(16498), ResourceStrings.GetString(16486) });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
    }

    /// <summary>
    /// Shuts down state, then waits for Enter in console mode unless a debugger is attached, or
    /// closes the main form otherwise. The finally block makes Environment.Exit run with the
    /// current exit code even if Shutdown throws.
    /// </summary>
    public static void Exit()
    {
        try
        {
            AppState.Shutdown();

#pragma warning disable 162
            if (ConsoleHelper.IsConsole)
            {
                if (!Debugger.IsAttached)
                {
                    Console.WriteLine("Press Enter to close...");

                    Console.ReadLine();
                }
            }
            else
            {
                if (mainForm != null)
                {
                    mainForm.Close();
                }
            }
#pragma warning restore 162
        }
        finally
        {
            Environment.Exit(Environment.ExitCode);
        }
    }
    #endregion
}
