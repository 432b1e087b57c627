using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DallaRia.UtilityOld.Windows.Application;
using DallaRia.WindowsApp.Main;
using DallaRia.WindowsApp.Properties;
using Microsoft.Win32;
using Xunit;

namespace DallaRia.WindowsApp.Tests
{
    public class OptionJobsTests
    {
        /// <summary>
        /// This array runs in parallel with Items: entry i of one belongs to entry i of the other.
        /// Entries 5 to 8 are the auto-paste choices, and 9 and 10 are the append choices.
        /// </summary>
        static readonly string[] Options =
        {
            "ClearRecordsWhenNfcTagRemoved", "PromptToOverwriteWhenNfcTagTouched", "MakeNfcTagsReadOnly", "AutoPerformFirstRecordAction", "PlaySounds",
            "AutoPasteUid", "AutoPasteRecordsText", "AutoPasteRecordsData", "AutoPasteTagData", "AutoPasteAppendEnter", "AutoPasteAppendTab",
        };

        static readonly string[] Items =
        {
            "_ToolStripMenuItem_Clear_ClearRecordsWhenNFCTagRemoved", "_ToolStripMenuItem_Clear_PromptToOverwriteWhenNFCTagTouched", "_ToolStripMenuItem_Tools_MakeNFCTagsReadOnly",
            "_ToolStripMenuItem_Options_AutoPerformFirstRecordAction", "_ToolStripMenuItem_Tools_Speaker",
            "_ToolStripMenuItem_Options_AutoPaste_Uid", "_ToolStripMenuItem_Options_AutoPaste_RecordsText", "_ToolStripMenuItem_Options_AutoPaste_RecordsData",
            "_ToolStripMenuItem_Options_AutoPaste_TagData", "_ToolStripMenuItem_Options_AutoPaste_Options_AppendEnter", "_ToolStripMenuItem_Options_AutoPaste_Options_AppendTab",
        };

        // The settings as a restart loads them, the way AppState.Initialize does.
        static WindowsApp Restart()
        {
            return App.InitApp<WindowsApp>(Resources.DALLARIA_WINDOWSAPP_APP_URL, @"Software\DallaRia", "Add", false);
        }

        static bool Setting(object settings, string name)
        {
            // This throws unless name is a bool property of settings.
            return (bool)settings.GetType().GetProperty(name).GetValue(settings);
        }

        // Opens the main window with a reader present and the store already shown, so nothing else opens meanwhile;
        // it stays open until its version check (1 s after start) has run.
        static void WithMainForm(Action<MainForm> test)
        {
            TestHost.Start();
            // The reset runs here and again in finally, so each test starts from the defaults and
            // leaves them behind.
            AppState.ResetApp();
            AppState.HaveShownStore = true;
            TagOperationJobsTests.UseOnlyReader("Reader A");
            try
            {
                var opened = Stopwatch.StartNew();
                using (var form = TestHost.OpenMainForm())
                {
                    test(form);
                    // Waits until 1500 ms after opening, which is 500 ms past the version check,
                    // before the form is disposed.
                    TestHost.Pump(() => opened.ElapsedMilliseconds > 1500);
                }
            }
            finally
            {
                AppState.ResetApp();
            }
        }

        // Runs the action inside the next modal dialog; its failure is raised here after the dialog closes.
        static void InDialog(Action<Form> inside, Action open)
        {
            Exception failure = null;
            var seen = false;
            // Registered before open() because the dialog is modal: open() returns only after the
            // dialog has closed.
            TestHost.OnDialog(dialog =>
            {
                seen = true;
                try
                {
                    inside(dialog);
                }
                catch (Exception ex)
                {
                    failure = ex;
                    // Closing on failure lets open() return instead of blocking the test.
                    dialog.Close();
                }
            });
            open();
            // False means that no dialog opened at all.
            Assert.True(seen);
            if (failure != null)
            {
                // Rethrows with the stack trace the exception had inside the dialog.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        // Waits until the links opened since `before` hold each expected one (by its start, as often as listed) and returns them.
        static string[] LinksSince(int before, params string[] expected)
        {
            string[] links = null;
            Func<string[]> missing = () =>
            {
                // Skip(before) ignores links opened earlier. Each opened link is removed from
                // `left` once it matches, so an expected start that is listed twice needs two
                // links.
                var left = (links = TestHost.LinksOpened().Skip(before).ToArray()).ToList();
                return expected.Where(e =>
                {
                    var i = left.FindIndex(l => l.StartsWith(e));
                    if (i >= 0)
                    {
                        left.RemoveAt(i);
                    }
                    return i < 0;
                }).ToArray();
            };
            // Waits up to 15000 ms. The second check then reports whichever entries are still
            // missing.
            TestHost.Pump(() => missing().Length == 0, 15000);
            Assert.Empty(missing());
            return links;
        }

        /// <summary>Job 13: each check item is saved at once and holds after a restart; Reset puts all back to the defaults.</summary>
        [Fact]
        public void EachOptionIsSavedAtOnceAndResetRestoresTheDefaults()
        {
            WithMainForm(form =>
            {
                for (var i = 0; i < Options.Length; i++)
                {
                    // The expected value is the opposite of the current one, so the test holds
                    // whatever the defaults are.
                    var expected = !Setting(AppState.WindowsApp, Options[i]);
                    TestHost.Click(form, Items[i]);
                    Assert.Equal(expected, TestHost.Get<ToolStripMenuItem>(form, Items[i]).Checked);
                    // Reading through Restart proves the value was saved when the item was
                    // clicked, not when the form closed.
                    Assert.Equal(expected, Setting(Restart(), Options[i]));
                }

                // Clearing the options asks first, and this answers that dialog with OK.
                TestHost.AnswerDialog(DialogResult.OK);
                TestHost.Click(form, "_ToolStripMenuItem_File_Clear_OptionsClear");
                // A new WindowsApp holds the defaults.
                var defaults = new WindowsApp();
                var saved = Restart();
                for (var i = 0; i < Options.Length; i++)
                {
                    Assert.Equal(Setting(defaults, Options[i]), Setting(saved, Options[i]));
                    Assert.Equal(Setting(defaults, Options[i]), TestHost.Get<ToolStripMenuItem>(form, Items[i]).Checked);
                }
            });
        }

        /// <summary>Rule: turning on one auto-paste choice, or one append choice, turns off the others of its group and nothing else.</summary>
        [Fact]
        public void AutoPasteChoicesExcludeEachOther()
        {
            TestHost.Start();
            var model = new SettingsViewModel();
            // One group is Options 5 to 8 (auto-paste), the other Options 9 and 10 (append).
            var groups = new[] { Options.Skip(5).Take(4).ToArray(), Options.Skip(9).ToArray() };
            try
            {
                foreach (var group in groups)
                {
                    foreach (var chosen in group)
                    {
                        foreach (var name in Options.Skip(5))
                        {
                            // Before each choice, every auto-paste and append option is switched
                            // on, so the choice must switch off the rest of its own group.
                            typeof(WindowsApp).GetProperty(name).SetValue(AppState.WindowsApp, true);
                        }
                        typeof(SettingsViewModel).GetProperty(chosen).SetValue(model, true);
                        var saved = Restart();
                        foreach (var name in Options.Skip(5))
                        {
                            // For example, choosing AutoPasteUid leaves AutoPasteUid,
                            // AutoPasteAppendEnter and AutoPasteAppendTab on, and RecordsText,
                            // RecordsData and TagData off.
                            Assert.Equal(name == chosen || !group.Contains(name), Setting(saved, name));
                        }
                    }
                }
            }
            finally
            {
                AppState.ResetApp();
            }
        }

        /// <summary>Job 14: the result file and the external app, once chosen, are shown in the menu, saved, and cleared again.</summary>
        [Fact]
        public void ResultFileAndExternalAppAreChosenAndCleared()
        {
            var resultFile = Path.Combine(TestHost.Root, "result.json");
            var externalApp = Path.Combine(TestHost.Root, "app.sh");
            File.WriteAllText(externalApp, "#!/bin/sh\n");
            WithMainForm(form =>
            {
                foreach (var choice in new[]
                {
                    new { Path = resultFile, Choose = "_ToolStripMenuItem_Options_ResultFileGroup_SaveFile", Clear = "_ToolStripMenuItem_File_ResultFileGroup_ClearFile", Unset = ResourceStrings.GetString(25148) },
                    new { Path = externalApp, Choose = "_ToolStripMenuItem_Options_ExternalAppGroup_SelectExe", Clear = "_ToolStripMenuItem_File_ExternalAppGroup_ResetExe", Unset = ResourceStrings.GetString(25123) },
                })
                {
                    var chooser = TestHost.Get<ToolStripMenuItem>(form, choice.Choose);
                    var clear = TestHost.Get<ToolStripMenuItem>(form, choice.Clear);
                    Assert.Equal(choice.Unset, chooser.Text);
                    Assert.False(clear.Enabled);

                    // Queued before the click because the file dialog blocks until it is answered.
                    TestHost.AnswerFileDialog(choice.Path);
                    chooser.PerformClick();
                    Assert.Equal(choice.Path, chooser.Text);
                    Assert.True(clear.Enabled);
                    // One loop covers both choices, so the path is looked for in either saved
                    // field.
                    Assert.Contains(choice.Path, new[] { Restart().ResultFile, Restart().ExternalAppFileName });

                    TestHost.Click(form, choice.Clear);
                    Assert.Equal(choice.Unset, chooser.Text);
                    Assert.False(clear.Enabled);
                    // Both fields must be null. In the first pass the app was never set; in the
                    // second, the result file was already cleared.
                    Assert.Null(Restart().ResultFile ?? Restart().ExternalAppFileName);
                }
            });
        }

        /// <summary>Job 15: Start with Windows writes the product's Run value with the program path and deletes it again.</summary>
        [Fact]
        public void StartWithWindowsWritesAndDeletesTheRunValue()
        {
            const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
            // The Run value is named after the assembly's product name. key is null when the Run
            // key does not exist.
            var product = typeof(AppState).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            Func<object> value = () =>
            {
                using (var key = Registry.CurrentUser.OpenSubKey(run))
                {
                    return key?.GetValue(product);
                }
            };
            WithMainForm(form =>
            {
                var item = TestHost.Get<ToolStripMenuItem>(form, "_ToolStripMenuItem_Options_AutoStart");
                // A Run value left over from an earlier run makes this fail.
                Assert.Null(value());
                TestHost.Click(form, "_ToolStripMenuItem_Options_AutoStart");
                Assert.Equal(Application.ExecutablePath, value());
                Assert.True(item.Checked);
                TestHost.Click(form, "_ToolStripMenuItem_Options_AutoStart");
                Assert.Null(value());
                Assert.False(item.Checked);
            });
        }

        /// <summary>Job 18: the About box shows the credits, opens the app link, the system-information file and a support mail, and checks for updates.</summary>
        [Fact]
        public void AboutShowsCreditsAndRunsItsButtons()
        {
            var applications = Path.Combine(TestHost.Data, "applications");
            Directory.CreateDirectory(applications);
            // These files make text/plain open through the BROWSER command with the file path.
            // That way the system-information file appears in LinksOpened as well.
            File.WriteAllText(Path.Combine(applications, "dallaria-tests-open.desktop"), "[Desktop Entry]\nType=Application\nName=Open\nExec=" + Environment.GetEnvironmentVariable("BROWSER") + " %f\n");
            File.WriteAllText(Path.Combine(applications, "mimeapps.list"), "[Default Applications]\ntext/plain=dallaria-tests-open.desktop\n");
            var before = TestHost.LinksOpened().Length;
            string update = null;
            WithMainForm(form => InDialog(about =>
            {
                var credits = new AboutModel();
                Assert.Equal(credits.EncoderText, TestHost.Get<Control>(about, "encoderLinkLabel").Text);
                Assert.Equal(credits.NfcSdkText, TestHost.Get<Control>(about, "nfcSdkLabel").Text);
                Assert.Equal(credits.CopyrightText, TestHost.Get<Control>(about, "copyrightLabel").Text);
                Assert.Equal(credits.JsonNetText, TestHost.Get<Control>(about, "jsonNetLinkLabel").Text);
                Assert.Equal(credits.DapforNetGridText, TestHost.Get<Control>(about, "dapforNetGridLinkLabel").Text);
                Assert.Equal(credits.UtilityText, TestHost.Get<Control>(about, "utilityLabel").Text);

                var link = TestHost.Get<LinkLabel>(about, "encoderLinkLabel");
                TestHost.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                TestHost.Click(about, "diagnosticsButton");
                TestHost.Click(about, "contactSupportButton");
                // Registered inside the About dialog to catch the message box from the update
                // check and answer it with OK.
                TestHost.OnDialog(box => { update = TestHost.Get<string>(box, "msgbox_text"); box.DialogResult = DialogResult.OK; });
                TestHost.Click(about, "updatesButton");
                TestHost.Click(about, "closeButton");
            }, () => TestHost.Click(form, "_ToolStripMenuItem_Community_About")));

            Assert.EndsWith("is the current version.", update);
            // "/" matches the system-information file, whose absolute path starts with "/".
            var links = LinksSince(before, Resources.DALLARIA_WINDOWSAPP_URL, "/", "mailto:?subject=" + Uri.EscapeDataString(ResourceStrings.GetString(21070)) + "&body=");
            Assert.StartsWith(ResourceStrings.GetString(21112), File.ReadAllText(links.Single(l => l.EndsWith(" System Info.txt"))));
        }

        /// <summary>Job 19: Help, store, encoder, app site and chip-types items open their URLs; Send Feedback opens a mail with the system information.</summary>
        [Fact]
        public void LinksOpenTheirUrlsAndFeedbackOpensAMail()
        {
            var before = TestHost.LinksOpened().Length;
            WithMainForm(form =>
            {
                foreach (var item in new[] { "_ToolStripMenuItem_File_About", "_ToolStripMenuItem_Store", "_ToolStripMenuItem_Encoder_Download", "_ToolStripMenuItem_Encoder_Website", "_ToolStripMenuItem_Community_DallaRia", "_ToolStripMenuItem_Help" })
                {
                    TestHost.Click(form, item);
                }
                // The chip-types link is a status-strip label in the records view, not a menu
                // item.
                TestHost.Click(TestHost.Get<NdefRecordsView>(form, "_NdefView"), "fToolStripStatusLabelChip");
            });

            var mail = "mailto:?subject=" + Uri.EscapeDataString(ResourceStrings.GetString(20680)) + "&body=";
            // The app URL and the encoder URL are each listed twice because two items open each of
            // them. LinksSince takes one opened link per entry.
            var links = LinksSince(before, Resources.DALLARIA_WINDOWSAPP_URL, Resources.STORE_URL, Resources.DALLARIA_ENCODER_URL, Resources.DALLARIA_ENCODER_URL,
                Resources.DALLARIA_WINDOWSAPP_URL, mail, Resources.DALLARIA_NFC_CHIPTYPES);
            // The body is escaped, so the text it looks for is escaped too.
            Assert.Contains(Uri.EscapeDataString("Operating system: "), links.Single(l => l.StartsWith(mail)));
        }
    }
}
