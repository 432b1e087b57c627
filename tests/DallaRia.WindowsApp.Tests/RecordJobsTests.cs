using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DallaRia.NfcOld.Records;
using DallaRia.NfcOld.Records.Windows.Actions;
using DallaRia.UtilityOld.Errors;
using DallaRia.WindowsApp.Nfc.Records;
using Xunit;
using Record = DallaRia.NfcOld.Records.Record;

namespace DallaRia.WindowsApp.Tests
{
    public class RecordJobsTests
    {
        [Fact]
        public void AddButtonMenuAddsAValidRecordOnOkAndNothingOnCancel()
        {
            using (var form = Open(out var view, out var model))
            {
                var menu = TestHost.Get<ContextMenuStrip>(view, "fAddRecordContextMenuStrip");
                TestHost.Click(view, "fButtonAddRecord");
                Assert.True(menu.Visible);
                Assert.Equal(RecordTypes.GetRecordTypes().Select(t => t.Name).OrderBy(n => n), menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                var website = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Website");
                menu.Close();

                // The answer is registered before the click because the record form opens modally
                // inside PerformClick.
                var states = AnswerRecordForm("https://example.com/added", true);
                website.PerformClick();
                // Before typing, OK is disabled and the message is red. After a valid URL, OK is
                // enabled and the message is green.
                Assert.Equal(new object[] { false, Color.Red, true, Color.Green, "The website record is valid." }, states);
                Assert.Equal("https://example.com/added", ((WebsiteRecord)model.Records.Single()).Url);

                AnswerRecordForm("https://example.com/cancelled", false);
                website.PerformClick();
                // Cancel adds neither a record nor a record control.
                Assert.Single(model.Records);
                Assert.Single(Shown(view));
            }
        }

        [Fact]
        public void EditReplacesTheRecordOnOkAndLeavesItOnCancel()
        {
            using (var form = Open(out var view, out var model, new WebsiteRecord { Url = "https://example.com/old" }))
            {
                var old = (WebsiteRecord)model.Records[0];
                AnswerRecordForm("https://example.com/new", true);
                ClickRecordMenu(view, 0, "fEditRecordToolStripMenuItem");
                Assert.Equal("https://example.com/new", model.Records.Single().ToString());
                // Edit puts a new record in the list; the old object keeps its URL.
                Assert.Equal("https://example.com/old", old.Url);

                var edited = model.Records[0];
                AnswerRecordForm("https://example.com/cancelled", false);
                ClickRecordMenu(view, 0, "fEditRecordToolStripMenuItem");
                // Cancel leaves the very same instance in place.
                Assert.Same(edited, model.Records.Single());
                Assert.Equal("https://example.com/new", edited.ToString());
            }
        }

        [Fact]
        public void RecordMenuMovesAndDeletesRecordsAndClearRemovesAll()
        {
            using (var form = Open(out var view, out var model, Text("A"), Text("B"), Text("C")))
            {
                // Worked order: A,B,C; Up on index 2 gives A,C,B; Down on index 0 gives C,A,B.
                ClickRecordMenu(view, 2, "fUpRecordToolStripMenuItem");
                Assert.Equal(new[] { "A", "C", "B" }, Shown(view));
                ClickRecordMenu(view, 0, "fDownRecordToolStripMenuItem");
                Assert.Equal(new[] { "C", "A", "B" }, Shown(view));
                // Up on the first record and Down on the last change nothing.
                ClickRecordMenu(view, 0, "fUpRecordToolStripMenuItem");
                ClickRecordMenu(view, 2, "fDownRecordToolStripMenuItem");
                Assert.Equal(new[] { "C", "A", "B" }, Shown(view));
                ClickRecordMenu(view, 1, "fDeleteRecordToolStripMenuItem");
                Assert.Equal(new[] { "C", "B" }, Shown(view));
                Assert.Equal(new[] { "C", "B" }, model.Records.Select(r => r.ToString()));
                TestHost.Click(view, "fButtonClearRecords");
                Assert.Empty(model.Records);
            }
        }

        [Fact]
        public void CopyPutsRecordTextRecordJsonUidAndRecordsJsonOnTheClipboard()
        {
            using (var form = ReadTagTests.OpenWithReader(out var model))
            {
                var view = TestHost.Get<NdefRecordsView>(form, "_NdefView");
                TestHost.PlaceTag("Reader A", Ndef(new WebsiteRecord { Url = "https://example.com/copy" }, Text("second")), "04000000000801");
                Assert.True(TestHost.Pump(() => model.HasRecords));
                ClickRecordMenu(view, 0, "fClipboardCopyRecordStringToolStripMenuItem");
                Assert.Equal("https://example.com/copy", Clipboard.GetText());
                ClickRecordMenu(view, 1, "fClipboardCopyRecordJsonToolStripMenuItem");
                // Copying one record's JSON gives a single object. Wrapping it in brackets makes
                // the array FromJson needs; a lone object is rejected.
                Assert.Equal("second", Record.FromJson("[" + Clipboard.GetText() + "]").Single().ToString());

                var events = TestHost.Get<ToolStripMenuItem>(form, "_ToolStripMenuItem_Events");
                // The copy items sit inside this drop-down, which is opened before they are
                // clicked.
                events.ShowDropDown();
                TestHost.Click(form, "_ToolStripMenuItem_File_Events_CopyMenu_Data_Uid");
                Assert.Equal("04000000000801", Clipboard.GetText());
                TestHost.Click(form, "_ToolStripMenuItem_File_Events_CopyMenu_Data_RecordsData");
                Assert.Equal(new[] { "https://example.com/copy", "second" }, Record.FromJson(Clipboard.GetText()).Select(r => r.ToString()));
                events.HideDropDown();
            }
        }

        /// <summary>The record menu lists each record type's actions, and clicking one runs it.</summary>
        [Fact]
        public void RecordMenuListsAndRunsTheRecordTypesActions()
        {
            using (var form = Open(out var view, out var model, new WebsiteRecord { Url = "https://example.com/action" }, Text("action text")))
            {
                var actions = TestHost.Get<ToolStripMenuItem>(view, "fEditRecordDropDownMenuItem");
                foreach (var index in new[] { 0, 1 })
                {
                    var strip = ShowRecordMenu(view, index);
                    // The submenu lists exactly the actions of that record's type, in order.
                    Assert.Equal(RecordTypeActions.GetActions(model.Records[index].RecordType).Select(a => a.Name), actions.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                    // The first action opens the link for the website record and copies the text
                    // for the text record, as asserted below.
                    actions.DropDownItems[0].PerformClick();
                    strip.Close();
                }
                Assert.True(TestHost.Pump(() => TestHost.LinksOpened().Contains("https://example.com/action")));
                Assert.Equal("action text", Clipboard.GetText());
            }
        }

        /// <summary>The save button writes the records as JSON and the open button loads them again; a file that is not records JSON reports an error and changes nothing.</summary>
        [Fact]
        public void SaveWritesTheRecordsAndOpenLoadsThemButNotABadFile()
        {
            // A fresh name per run, so no file from an earlier run can be read back.
            var saved = Path.Combine(TestHost.Root, Guid.NewGuid().ToString("N") + ".nfc");
            var bad = Path.Combine(TestHost.Root, "bad.nfc");
            File.WriteAllText(bad, "this is not records JSON");
            using (var form = Open(out var view, out var model, Text("file text"), new PhoneRecord { Number = "+358401234" }))
            {
                TestHost.AnswerFileDialog(saved);
                TestHost.Click(view, "fButtonSaveFile");
                Assert.Equal(model.RecordsJson, File.ReadAllText(saved));
                TestHost.Click(view, "fButtonClearRecords");

                TestHost.AnswerFileDialog(saved);
                TestHost.Click(view, "fButtonOpenFile");
                Assert.Equal(new[] { "file text", "tel:+358401234" }, Shown(view));

                string error = null;
                // Subscribed only around the bad open. The reported failure is the JSON reader's,
                // carried as the inner exception.
                EventHandler<AppExceptionEventArgs> handler = (sender, e) => error = e.AppException.InnerException.GetType().Name;
                ErrorHelper.AppExceptionThrown += handler;
                TestHost.AnswerFileDialog(bad);
                TestHost.Click(view, "fButtonOpenFile");
                ErrorHelper.AppExceptionThrown -= handler;
                Assert.Equal("JsonReaderException", error);
                // The failed open leaves the records loaded before it.
                Assert.Equal(new[] { "file text", "tel:+358401234" }, Shown(view));
            }
        }

        internal static string Ndef(params Record[] records)
        {
            // The message bytes as hex with the dashes removed, e.g. bytes D1 01 give "D1-01" and
            // then "D101".
            return BitConverter.ToString(Record.ToNdefMessage(records, null)).Replace("-", "");
        }

        private static TextRecord Text(string text)
        {
            return new TextRecord { Text = text };
        }

        /// <summary>Opens the main window with an empty reader (so no no-reader question pops up); the records are loaded as the program loads a file.</summary>
        private static MainForm Open(out NdefRecordsView view, out RecordsViewModel model, params Record[] records)
        {
            var form = ReadTagTests.OpenWithReader(out model);
            view = TestHost.Get<NdefRecordsView>(form, "_NdefView");
            // With no records nothing is loaded, leaving the view empty.
            if (records.Length > 0)
            {
                var file = Path.Combine(TestHost.Root, Guid.NewGuid().ToString("N") + ".nfc");
                File.WriteAllText(file, RecordHelper.ToJson(records, false));
                view.LoadNfcFile(file);
            }
            return form;
        }

        /// <summary>The record strings in the order the record controls show them.</summary>
        private static string[] Shown(NdefRecordsView view)
        {
            return TestHost.Get<RecordsControl>(view, "fRecordsControl").Controls.OfType<RecordControl>()
                .OrderBy(c => c.Index).Select(c => c.Record.ToString()).ToArray();
        }

        /// <summary>Right-clicks the record's text: Mono sends WM_CONTEXTMENU, which reaches the record control and opens its menu with it as the source.</summary>
        private static ContextMenuStrip ShowRecordMenu(NdefRecordsView view, int index)
        {
            var text = TestHost.Get<RecordsControl>(view, "fRecordsControl").Controls.OfType<RecordControl>().Single(c => c.Index == index).Controls[1];
            // An lParam of -1 marks the message as keyboard-made, so no mouse position is taken
            // from it.
            TestHost.Call(text, "WndProc", Message.Create(text.Handle, 0x7B, text.Handle, (IntPtr)(-1)));
            var strip = TestHost.Get<ContextMenuStrip>(view, "fRecordContextMenuStrip");
            Assert.True(strip.Visible);
            return strip;
        }

        private static void ClickRecordMenu(NdefRecordsView view, int index, string item)
        {
            var strip = ShowRecordMenu(view, index);
            // Up and Down live in a submenu that must be open before its items can be clicked.
            if (item.StartsWith("fUp") || item.StartsWith("fDown"))
            {
                TestHost.Get<ToolStripMenuItem>(view, "fUpDownRecordToolStripMenuItem").ShowDropDown();
            }
            TestHost.Click(view, item);
            // Closing the menu means the next call's Visible check proves a fresh open.
            strip.Close();
        }

        /// <summary>Answers the next RecordForm: notes OK's state and the message before and after typing the text, then clicks OK or Cancel.</summary>
        private static object[] AnswerRecordForm(string text, bool ok)
        {
            var states = new object[5];
            TestHost.OnDialog(dialog =>
            {
                var button = dialog.Controls.OfType<Button>().Single(b => b.Text == (ok ? "OK" : "Cancel"));
                var message = TestHost.Get<Label>(dialog, "fLabelMessage");
                states[0] = button.Enabled;
                states[1] = message.ForeColor;
                // The first text box in depth-first order is the one that gets the text.
                Descendants(dialog).OfType<TextBox>().First().Text = text;
                states[2] = button.Enabled;
                states[3] = message.ForeColor;
                states[4] = message.Text;
                button.PerformClick();
                // If the click set no result, as when OK stays disabled, Abort ends the modal
                // dialog so the test cannot hang.
                if (dialog.DialogResult == DialogResult.None)
                {
                    dialog.DialogResult = DialogResult.Abort;
                }
            });
            return states;
        }

        private static Control[] Descendants(Control control)
        {
            // Depth-first, each parent before its children.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();
        }
    }
}
