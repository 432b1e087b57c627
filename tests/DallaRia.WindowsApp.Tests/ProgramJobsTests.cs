using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DallaRia.NfcOld.Records;
using DallaRia.UtilityOld;
using DallaRia.UtilityOld.Errors;
using DallaRia.UtilityOld.IO.NamedPipes;
using DallaRia.WindowsApp.Properties;
using Xunit;

namespace DallaRia.WindowsApp.Tests
{
    public class ProgramJobsTests
    {
        /// <summary>
        /// How long a wait allows for work on Mono's pool: the version check, the 10 s notice task and
        /// a process's output lines. Each window earlier tests opened leaves its notice task asleep
        /// there, and once the threads are busy the pool starts a queued task only each half second.
        /// </summary>
        private const int PoolDelay = 60000;

        [Fact]
        public void MainOpensTheWindowWithItsTrayIconAndFileExitShutsItDown()
        {
            TestHost.ReaderFolder("Reader A");
            var settings = AppState.WindowsApp;
            MainForm window = null;
            var output = RunProgram(form =>
            {
                window = form;
                Assert.NotNull(AppState.WindowsApp);
                // Main loads the settings anew, so they are a new object.
                Assert.NotSame(settings, AppState.WindowsApp);
                Assert.NotNull(TestHost.Get<object>(typeof(AppState), "nfcController"));
                Assert.True(TestHost.Get<NotifyIcon>(form, "_Container_NotifyIcon").Visible);
                WaitForVersionCheck();
                TestHost.Click(form, "_ToolStripMenuItem_File_Exit");
            });
            Assert.True(window.IsDisposed);
            // Exiting releases the NFC controller.
            Assert.Null(TestHost.Get<object>(typeof(AppState), "nfcController"));
            Assert.Contains("&sc=start", output);
            Assert.Contains("&sc=end", output);
        }

        [Fact]
        public void ASecondStartExitsAndHandsItsFileToTheRunningWindow()
        {
            TestHost.ReaderFolder("Reader A");
            var first = WriteRecords("first.gttgs", "From the argument");
            var second = WriteRecords("second.gttgs", "From a second start");
            // The first instance listens on a pipe of its own, so the forwarded path reaches the window in this process.
            var running = StartExe(null, Directory.CreateDirectory(Path.Combine(TestHost.Root, "pipes")).FullName);
            var started = false;
            running.OutputDataReceived += (s, e) => started |= e.Data != null && e.Data.Contains("&sc=start");
            running.BeginOutputReadLine();
            try
            {
                // The second start counts as a second instance only after the first has reported
                // its start.
                Assert.True(SpinWait.SpinUntil(() => started, PoolDelay));
                // Even without a file, a second start exits at once with code 0.
                Assert.Contains("already running", RunExe(null));
                RunProgram(form =>
                {
                    var model = TestHost.Get<RecordsViewModel>(TestHost.Get<NdefRecordsView>(form, "_NdefView"), "NdefViewModel");
                    Assert.Equal("From the argument", model.Records.Single().ToString());
                    // This start uses the default temp folder, so its path goes to the window in
                    // this process, not to the child.
                    Assert.Contains("already running", RunExe(second));
                    Assert.True(TestHost.Pump(() => model.Records.Single().ToString() == "From a second start"));
                    WaitForVersionCheck();
                }, first);
            }
            finally
            {
                if (!running.HasExited) running.Kill();
                // NfcFileToOpen is shared static state that Main sets from its argument; it is
                // cleared so later windows do not load the file.
                AppState.NfcFileToOpen = null;
            }
        }

        [Fact]
        public void AFailingHandlerShowsTheErrorFormAndLogsTheException()
        {
            TestHost.ReaderFolder("Reader A");
            var missing = Path.Combine(TestHost.Root, "missing.gttgs");
            string title = null;
            var output = RunProgram(form =>
            {
                TestHost.OnDialog(dialog =>
                {
                    title = dialog.Text;
                    dialog.DialogResult = DialogResult.OK;
                });
                using (var client = new NamedPipeClient(EncodedStrings.WindowsApp))
                {
                    // The path names no file, so the handler that opens it throws on the window's
                    // side.
                    client.Send(missing, TimeSpan.FromSeconds(2));
                }
                Assert.True(TestHost.Pump(() => title != null));
                Assert.False(form.IsDisposed);
                WaitForVersionCheck();
            });
            AppState.NfcFileToOpen = null;
            // The error form's title is the exception's type name.
            Assert.Equal("FileNotFoundException", title);
            Assert.Contains("Loggly event", output);
            // The path must come after the event marker, so it is part of the logged event and not
            // of an earlier line.
            Assert.Contains(missing, output.Substring(output.IndexOf("Loggly event")));
        }

        [Fact]
        public void ReadersThatComeAndGoAreListedByTypeAndTheChosenOneIsUsed()
        {
            using (var form = OpenWithoutReader())
            {
                TestHost.ReaderFolder("Reader A");
                TestHost.ReaderFolder("Reader B");
                // This folder is a serial reader, so it stays hidden until the serial type is
                // turned on.
                TestHost.ReaderFolder("COM3");
                try
                {
                    Assert.True(TestHost.Pump(() => Listed(form) == "Reader A,Reader B"), Listed(form));
                    Combo(form).SelectedIndex = 1;
                    // The selected entry decides which reader the adapter uses.
                    Assert.Equal("Reader B", AppState.NfcController.NfcReaderAdapter.ReaderName);
                    TestHost.Click(form, "_ToolStripMenuItem_Options_NfcReader_Serial");
                    Assert.True(TestHost.Pump(() => Listed(form) == "Reader A,Reader B,COM3"), Listed(form));
                    TestHost.Click(form, "_ToolStripMenuItem_Options_NfcReader_Usb");
                    // Turning the USB type off leaves only the serial reader.
                    Assert.True(TestHost.Pump(() => Listed(form) == "COM3"), Listed(form));
                    TestHost.Click(form, "_ToolStripMenuItem_Options_NfcReader_Usb");
                    // ReaderFolder returns the folder's path, also for a reader that already
                    // exists.
                    Directory.Delete(TestHost.ReaderFolder("Reader A"));
                    // The kept entries stay in their order, and the ones that come back are added
                    // after them.
                    Assert.True(TestHost.Pump(() => Listed(form) == "COM3,Reader B"), Listed(form));
                }
                finally
                {
                    // The reader types are static and would otherwise carry over into later tests.
                    DallaRia.NfcOld.NfcReader.DefaultReaderTypes = DallaRia.NfcOld.Reader.ReaderType.PCSC;
                }
            }
        }

        /// <summary>
        /// The placeholder entry is listed when no reader is, and never beside a reader, also when
        /// several readers come or go at once.
        /// </summary>
        [Fact]
        public void ThePlaceholderIsListedExactlyWhenNoReaderIs()
        {
            using (var form = OpenWithoutReader())
            {
                Assert.Equal(EncodedStrings.UsbSubKey, Listed(form));
                foreach (var readers in new[] { "A,B", "C", "" })
                {
                    TestHost.RemoveAllReaders();
                    var names = readers.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    Array.ForEach(names, name => TestHost.ReaderFolder(name));
                    // For the empty case Split gives no names, so the placeholder is expected
                    // again.
                    Assert.True(TestHost.Pump(() => Listed(form) == (readers == "" ? EncodedStrings.UsbSubKey : readers)), readers);
                }
            }
        }

        [Fact]
        public void TheEnabledItemsTurnTagReadingOffAndOn()
        {
            using (var form = ReadTagTests.OpenWithReader(out var model))
            {
                var view = TestHost.Get<NdefRecordsView>(form, "_NdefView");
                try
                {
                    TestHost.Click(form, "_ToolStripMenuItem_File_AppEnabled");
                    Assert.False(TestHost.Get<ToolStripMenuItem>(form, "_ToolStripMenuItem_AppEnabled").Checked);
                    Assert.False(view.Enabled);
                    TestHost.PlaceTag("Reader A", "D1010D5502646174616C7269612E636F6D");
                    // Expected to stay false for the whole 1.5 s: with reading off, the tag is not
                    // read.
                    Assert.False(TestHost.Pump(() => model.HasRecords, 1500));
                    TestHost.Click(form, "_ToolStripMenuItem_AppEnabled");
                    // The two menu items stay in step, so turning one on checks the other.
                    Assert.True(TestHost.Get<ToolStripMenuItem>(form, "_ToolStripMenuItem_File_AppEnabled").Checked);
                    Assert.True(TestHost.Pump(() => model.HasRecords));
                }
                finally
                {
                    // Enabled is static; it is restored even when an assert fails.
                    AppState.Enabled = true;
                    TestHost.RemoveTag("Reader A");
                }
            }
        }

        [Fact]
        public void MinimisingHidesToTheTrayFromWhereTheWindowComesBackOrCloses()
        {
            using (var form = ReadTagTests.OpenWithReader(out _))
            {
                var icon = TestHost.Get<NotifyIcon>(form, "_Container_NotifyIcon");
                var balloons = 0;
                icon.BalloonTipShown += (sender, e) => balloons++;
                Assert.True(TestHost.Pump(() => Listed(form) == "Reader A"));
                Minimise(form);
                Assert.True(balloons > 0);
                Assert.False(form.ShowInTaskbar);
                // Called through reflection because nothing can double-click the icon under Xvfb.
                TestHost.Call(icon, "OnDoubleClick", EventArgs.Empty);
                Assert.True(TestHost.Pump(() => form.WindowState == FormWindowState.Normal && form.ShowInTaskbar));
                Minimise(form);
                TestHost.Click(form, "_ToolStripMenuItem_Show");
                Assert.True(TestHost.Pump(() => form.WindowState == FormWindowState.Normal && form.ShowInTaskbar));
                TestHost.ReaderFolder("Reader B");
                // A fixed wait, since the list may already be right before the new reader has been
                // picked up.
                TestHost.Pump(() => false, 1500);
                Assert.Equal("Reader A,Reader B", Listed(form));
                TestHost.Click(form, "_ToolStripMenuItem_Close");
                Assert.True(TestHost.Pump(() => form.IsDisposed));
            }
        }

        /// <summary>
        /// Coming back from the tray makes the window anew; the records it shows stay, and the file
        /// named at start is not loaded again.
        /// </summary>
        [Fact]
        public void TheRecordsStayWhenTheWindowComesBackFromTheTray()
        {
            TestHost.RemoveAllReaders();
            TestHost.ReaderFolder("Reader A");
            AppState.NfcFileToOpen = WriteRecords("start.gttgs", "From the start file");
            try
            {
                using (var form = TestHost.OpenMainForm())
                {
                    var view = TestHost.Get<NdefRecordsView>(form, "_NdefView");
                    var model = TestHost.Get<RecordsViewModel>(view, "NdefViewModel");
                    Assert.Equal("From the start file", model.Records.Single().ToString());
                    TestHost.Click(view, "fButtonClearRecords");
                    Minimise(form);
                    TestHost.Click(form, "_ToolStripMenuItem_Show");
                    // The condition already holds, so a fixed wait is used to give a reload the
                    // time to happen.
                    TestHost.Pump(() => false, 1200);
                    Assert.Empty(model.Records);
                }
            }
            finally
            {
                AppState.NfcFileToOpen = null;
            }
        }

        [Fact]
        public void AfterStartTheStoreOpensOnceWithAReaderAndWithoutOneTheReaderQuestionIsAsked()
        {
            TestHost.Start();
            TestHost.RemoveAllReaders();
            AppState.HaveShownStore = false;
            string question = null;
            Thread asking = null;
            TestHost.OnDialog(dialog =>
            {
                question = dialog.Text;
                asking = Thread.CurrentThread;
                dialog.DialogResult = DialogResult.Yes;
            });
            using (TestHost.OpenMainForm())
            {
                Assert.True(TestHost.Pump(() => TestHost.LinksOpened().Contains(Resources.STORE_READERS_URL), PoolDelay));
            }
            Assert.Equal(Resources.APP_WARNING_TITLE, question);
            // The question is asked on the test thread, where the window runs.
            Assert.Same(Thread.CurrentThread, asking);
            Assert.True(AppState.HaveShownStore);

            AppState.HaveShownStore = false;
            TestHost.ReaderFolder("Reader A");
            Func<int> storeOpenings = () => TestHost.LinksOpened().Count(link => link == Resources.STORE_URL);
            var before = storeOpenings();
            using (TestHost.OpenMainForm())
            {
                Assert.True(TestHost.Pump(() => storeOpenings() == before + 1, PoolDelay));
                Assert.True(AppState.HaveShownStore);
            }
            using (TestHost.OpenMainForm())
            {
                // HaveShownStore is already true, so this window must not open the store again.
                TestHost.Pump(() => false, 2000);
            }
            Assert.Equal(before + 1, storeOpenings());
        }

        [Fact]
        public void PastTheCutOffTheFinalNoticeShowsAndClosesTheWindow()
        {
            TestHost.ReaderFolder("Reader A");
            string notice = null;
            using (var form = TestHost.OpenMainForm())
            {
                // Set after the window opens, because the final notice comes later from a pool
                // task.
                TestHost.OnDialog(dialog =>
                {
                    notice = dialog.Text;
                    dialog.DialogResult = DialogResult.OK;
                });
                Assert.True(TestHost.Pump(() => form.IsDisposed, PoolDelay));
            }
            Assert.Equal("Thank you!", notice);
        }

        /// <summary>
        /// Opens the main window with no reader and answers the reader question, which the version
        /// check asks on the window's thread, so that it cannot come in the middle of a test.
        /// </summary>
        private static MainForm OpenWithoutReader()
        {
            TestHost.RemoveAllReaders();
            var asked = false;
            TestHost.OnDialog(dialog =>
            {
                asked = true;
                dialog.DialogResult = DialogResult.No;
            });
            var form = TestHost.OpenMainForm();
            Assert.True(TestHost.Pump(() => asked, PoolDelay));
            return form;
        }

        private static ComboBox Combo(MainForm form)
        {
            return TestHost.Get<ToolStripComboBox>(form, "_ToolStripComboBox_NfcReader").ComboBox;
        }

        private static string Listed(MainForm form)
        {
            // The keys of the items, in list order, joined by commas.
            return string.Join(",", Combo(form).Items.Cast<KeyValuePair<string, string>>().Select(item => item.Key));
        }

        /// <summary>
        /// Minimises the window as a window manager would (Xvfb has none): Mono's window state
        /// becomes Minimized, also for a handle made anew, and the window is told its size changed.
        /// </summary>
        private static void Minimise(Form form)
        {
            Action minimised = () =>
            {
                var hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");
                hwnd.GetField("cached_window_state", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(TestHost.Call(hwnd, "ObjectFromHandle", form.Handle), FormWindowState.Minimized);
            };
            minimised();
            // The state is set first so the resize handler sees a minimised window and hides it to
            // the tray.
            TestHost.Call(form, "OnResize", EventArgs.Empty);
            TestHost.Pump(() => false, 300);
            // Hiding to the tray can give the window a new handle whose cached state is not
            // Minimized, so the state is set again after the resize has been handled and pumped.
            minimised();
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
        }

        private static void WaitForVersionCheck()
        {
            TestHost.Pump(() => false, 1500);
        }

        private static string WriteRecords(string name, string text)
        {
            var path = Path.Combine(TestHost.Root, name);
            File.WriteAllText(path, RecordHelper.ToJson(new DallaRia.NfcOld.Records.Record[] { new TextRecord { Text = text } }, false));
            return path;
        }

        private static Process StartExe(string argument, string tempFolder = null)
        {
            // The exe path and the argument are quoted so that paths with spaces stay one
            // argument.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DallaRia.WindowsApp.exe") + "\"" + (argument == null ? "" : " \"" + argument + "\""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            if (tempFolder != null)
            {
                // Only the child's environment changes; this process keeps its own temp folder,
                // and with it a separate pipe.
                start.EnvironmentVariables["TMPDIR"] = tempFolder;
            }
            return Process.Start(start);
        }

        /// <summary>
        /// Runs the program as a second start; it must end by itself with code 0.
        /// </summary>
        private static string RunExe(string argument)
        {
            using (var process = StartExe(argument))
            {
                // A second start that hangs is killed so it does not outlive the test.
                if (!process.WaitForExit(20000))
                {
                    process.Kill();
                    Assert.Fail("The second start did not exit");
                }
                Assert.Equal(0, process.ExitCode);
                // Read here, not asynchronously, so the read does not wait for the pool (see PoolDelay).
                return process.StandardOutput.ReadToEnd();
            }
        }

        /// <summary>
        /// Runs Program.Main on its own STA thread; once the main window shows, the action runs on
        /// that thread, then File ▸ Exit closes the window unless the action did. Returns the console output.
        /// </summary>
        private static string RunProgram(Action<MainForm> whileRunning, params string[] args)
        {
            // Main adds handlers to these two static events; their values are saved here and put
            // back in the finally block, so handlers from one run do not stay attached into the
            // next test.
            var events = new[] { typeof(ErrorHelper).GetField("AppExceptionThrown", BindingFlags.Static | BindingFlags.NonPublic), typeof(SystemInfo).GetField("SystemInfoGenerating", BindingFlags.Static | BindingFlags.NonPublic) };
            var handlers = events.Select(e => e.GetValue(null)).ToArray();
            var console = Console.Out;
            var output = new StringWriter();
            // Synchronized because the program writes from pool threads as well as its own thread;
            // the caller's writer is put back in the finally block.
            Console.SetOut(TextWriter.Synchronized(output));
            Exception failure = null;
            var thread = new Thread(() =>
            {
                EventHandler idle = null;
                // Idle fires many times before the main window is visible; those calls return
                // without acting.
                idle = (sender, e) =>
                {
                    var form = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                    {
                        return;
                    }
                    // Removed before the action runs, so the action runs once even though the
                    // action pumps messages and raises Idle again.
                    Application.Idle -= idle;
                    try
                    {
                        whileRunning(form);
                    }
                    catch (Exception ex)
                    {
                        // Kept here and rethrown on the test thread, because an exception left on
                        // this thread would not fail the test.
                        failure = ex;
                    }
                    // Main returns only when the window closes; without this, Join would wait the
                    // full 30 s and then fail.
                    if (!form.IsDisposed)
                    {
                        TestHost.Click(form, "_ToolStripMenuItem_File_Exit");
                    }
                };
                Application.Idle += idle;
                TestHost.Call(typeof(Program), "Main", (object)args);
            });
            // Windows Forms needs a single-threaded apartment for the message loop that Main runs.
            thread.SetApartmentState(ApartmentState.STA);
            try
            {
                thread.Start();
                Assert.True(thread.Join(30000), "Program.Main did not return");
            }
            finally
            {
                Console.SetOut(console);
                for (var i = 0; i < events.Length; i++)
                {
                    events[i].SetValue(null, handlers[i]);
                }
            }
            if (failure != null)
            {
                // Rethrown with its original stack, after console and handlers have been restored.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            return output.ToString();
        }
    }
}
