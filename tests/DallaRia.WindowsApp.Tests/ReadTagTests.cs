using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DallaRia.NfcOld.Records;
using DallaRia.WindowsApp.Nfc.Records;
using Newtonsoft.Json.Linq;
using Xunit;
using Record = DallaRia.NfcOld.Records.Record;

namespace DallaRia.WindowsApp.Tests
{
    /// <summary>
    /// Each test opens its own window through OpenWithReader, so one reader named "Reader A" is the
    /// only reader present.
    /// </summary>
    public class ReadTagTests
    {
        [Fact]
        public void TouchingATagShowsItsRecordsAndStatus()
        {
            using (var form = OpenWithReader(out var model))
            {
                var view = TestHost.Get<NdefRecordsView>(form, "_NdefView");
                // The hex is the tag's NDEF message. The status labels below must agree with it:
                // 17 bytes of data, and the lock label shown because the tag is placed as not
                // writable.
                TestHost.PlaceTag("Reader A", "D1010D5502646174616C7269612E636F6D", writable: false);
                Assert.True(TestHost.Pump(() => model.HasRecords));
                Assert.Equal("https://www.datalria.com", model.Records.Single().ToString());
                Assert.Equal("UID: 04A224B2C15E80", Label(view, "fToolStripStatusLabelTagUid").Text);
                Assert.Equal("NTAG213", Label(view, "fToolStripStatusLabelChip").Text);
                Assert.Equal("Formatted", Label(view, "fToolStripStatusLabelFormat").Text);
                Assert.Equal("17 bytes", Label(view, "fToolStripStatusLabelDataLength").Text);
                Assert.True(Label(view, "fToolStripStatusLabelLock").Available);
            }
        }

        /// <summary>With the options on, a read writes the result file, starts the app, opens the first record and pastes the UID.</summary>
        [Fact]
        public void ReadingATagWithTheOptionsOnRunsThem()
        {
            var resultFile = Path.Combine(TestHost.Root, "result", "tag.json");
            var marker = Path.Combine(TestHost.Root, "app-started");
            var app = Path.Combine(TestHost.Root, "app.sh");
            File.WriteAllText(app, "#!/bin/sh\ntouch '" + marker + "'\n");
            // The script must be executable to be started as an external app.
            Process.Start("chmod", "+x '" + app + "'").WaitForExit();
            TestHost.Start();
            // These options are set after TestHost.Start and before the window opens.
            AppState.WindowsApp.ResultFile = resultFile;
            AppState.WindowsApp.ExternalAppFileName = app;
            AppState.WindowsApp.AutoPerformFirstRecordAction = true;
            AppState.WindowsApp.AutoPasteUid = true;
            try
            {
                using (var form = OpenWithReader(out var model))
                {
                    TestHost.PlaceTag("Reader A", RecordJobsTests.Ndef(new WebsiteRecord { Url = "https://example.com/read" }), "04000000000401");
                    Assert.True(TestHost.Pump(() => model.HasRecords));
                    // The app start and the link opening are pumped for, not read at once, since
                    // they finish after the records appear.
                    Assert.True(TestHost.Pump(() => File.Exists(marker) && TestHost.LinksOpened().Contains("https://example.com/read")));
                    Assert.Equal("04000000000401", (string)JObject.Parse(File.ReadAllText(resultFile))["Uid"]);
                    Assert.Equal("04000000000401", Clipboard.GetText());
                }
            }
            finally
            {
                // Restores the options so later tests do not inherit them.
                AppState.ResetApp();
            }
        }

        /// <summary>Prompt-to-overwrite: No keeps the shown records, Yes replaces them.</summary>
        [Fact]
        public void PromptToOverwriteAsksBeforeReplacingRecords()
        {
            using (var form = OpenWithReader(out var model))
            {
                TestHost.PlaceTag("Reader A", RecordJobsTests.Ndef(new TextRecord { Text = "first" }), "04000000000501");
                Assert.True(TestHost.Pump(() => model.HasRecords));
                // The option is turned on only after the first tag is read, so "first" is loaded
                // without any prompt.
                AppState.WindowsApp.PromptToOverwriteWhenNfcTagTouched = true;
                try
                {
                    foreach (var answer in new[] { DialogResult.No, DialogResult.Yes })
                    {
                        string asked = null;
                        TestHost.OnDialog(d => { asked = d.Text; d.DialogResult = answer; });
                        // The UID ends in the answer's enum value (No is 7, Yes is 6), giving each
                        // placed tag its own UID: 04000000000507, then 04000000000506.
                        TestHost.PlaceTag("Reader A", RecordJobsTests.Ndef(new TextRecord { Text = answer.ToString() }), "0400000000050" + (int)answer);
                        Assert.True(TestHost.Pump(() => asked != null));
                        // The condition never holds, so this pumps for the full span. That leaves
                        // time for a replacement to arrive, so the No case really shows the
                        // records were kept.
                        TestHost.Pump(() => false, 500);
                        Assert.Equal("Prompt to overwrite records", asked);
                        Assert.Equal(answer == DialogResult.Yes ? "Yes" : "first", model.Records.Single().ToString());
                    }
                }
                finally
                {
                    AppState.ResetApp();
                }
            }
        }

        /// <summary>Removing the tag clears it, and clears the records only when that option is on.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RemovingTheTagClearsItAndOptionallyTheRecords(bool clearRecords)
        {
            using (var form = OpenWithReader(out var model))
            {
                // Set before the tag is placed, so this read and removal use it.
                AppState.WindowsApp.ClearRecordsWhenNfcTagRemoved = clearRecords;
                try
                {
                    TestHost.PlaceTag("Reader A", RecordJobsTests.Ndef(new TextRecord { Text = "kept?" }), clearRecords ? "04000000000601" : "04000000000602");
                    Assert.True(TestHost.Pump(() => model.HasRecords));
                    TestHost.RemoveTag("Reader A");
                    Assert.True(TestHost.Pump(() => !model.HasTag));
                    Assert.Equal(!clearRecords, model.HasRecords);
                    var shown = TestHost.Get<Panel>(TestHost.Get<NdefRecordsView>(form, "_NdefView"), "fRecordsContainerPanel").Controls[0];
                    // The container shows a NoTagPanel once the records are cleared, and keeps the
                    // RecordsControl when they are kept.
                    Assert.IsType(clearRecords ? typeof(NoTagPanel) : typeof(RecordsControl), shown);
                }
                finally
                {
                    AppState.ResetApp();
                }
            }
        }

        [Fact]
        public void ATagThatCannotBeReadShowsItsErrorInRed()
        {
            using (var form = OpenWithReader(out var model))
            {
                // This payload fails to parse: the tag counts as present, but no records load.
                TestHost.PlaceTag("Reader A", "D1010A5402656E", "04000000000701");
                Assert.True(TestHost.Pump(() => model.HasTag));
                var shown = TestHost.Get<Panel>(TestHost.Get<NdefRecordsView>(form, "_NdefView"), "fRecordsContainerPanel").Controls.OfType<Label>().Single();
                Assert.Equal("The NDEF message is malformed.", shown.Text);
                Assert.Equal(Color.Red, shown.ForeColor);
                Assert.False(model.HasRecords);
            }
        }

        internal static MainForm OpenWithReader(out RecordsViewModel model)
        {
            // Clears readers left by earlier tests before adding the one all PlaceTag calls name.
            TestHost.RemoveAllReaders();
            TestHost.ReaderFolder("Reader A");
            var form = TestHost.OpenMainForm();
            model = TestHost.Get<RecordsViewModel>(TestHost.Get<NdefRecordsView>(form, "_NdefView"), "NdefViewModel");
            return form;
        }

        private static ToolStripItem Label(NdefRecordsView view, string name)
        {
            return TestHost.Get<ToolStripItem>(view, name);
        }
    }
}
