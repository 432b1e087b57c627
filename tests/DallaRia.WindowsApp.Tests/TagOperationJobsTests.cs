using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DallaRia.NfcOld.Util;
using DallaRia.WindowsApp.Properties;
using Xunit;

namespace DallaRia.WindowsApp.Tests
{
    public class TagOperationJobsTests
    {
        const string Reader = "Reader A";
        const string Website = "D1010D5502646174616C7269612E636F6D";
        static int sources;
        static readonly string TagFile = Path.Combine(TestHost.Readers, Reader, "tag.json");

        // Leaves only this reader, without a tag; there is never no reader, as a pending version check would then ask for one.
        internal static void UseOnlyReader(string reader)
        {
            var folder = TestHost.ReaderFolder(reader);
            File.Delete(Path.Combine(folder, "tag.json"));
            foreach (var other in Directory.GetDirectories(TestHost.Readers).Where(f => f != folder))
            {
                Directory.Delete(other, true);
            }
        }

        // Shows the records view, in the main window or alone in a plain form, with a website record read from a tag.
        static void WithRecords(bool inMainForm, Action<NdefRecordsView, RecordsViewModel> test)
        {
            TestHost.Start();
            AppState.ResetApp();
            AppState.HaveShownStore = true;
            UseOnlyReader(Reader);
            NdefRecordsView view = null;
            var form = inMainForm ? TestHost.OpenMainForm() : new Form();
            try
            {
                if (inMainForm)
                {
                    view = TestHost.Get<NdefRecordsView>(form, "_NdefView");
                }
                else
                {
                    form.Controls.Add(view = new NdefRecordsView { Dock = DockStyle.Fill });
                    form.Show();
                }
                var model = TestHost.Get<RecordsViewModel>(view, "NdefViewModel");
                TestHost.PlaceTag(Reader, Website, "0500000000" + (++sources).ToString("X4"));
                Assert.True(TestHost.Pump(() => model.HasRecords));
                test(view, model);
            }
            finally
            {
                form.Dispose();
                AppState.ResetApp();
            }
        }

        // Clicks a tag button of the view, acts inside the TagOperationForm it opens, then closes it.
        static TagWriterModel Operate(NdefRecordsView view, string button, Action<TagOperationForm, TagWriterModel> inside)
        {
            TagWriterModel model = null;
            Exception failure = null;
            TestHost.OnDialog(dialog =>
            {
                try
                {
                    model = TestHost.Get<TagWriterModel>(dialog, "TagOperationFormModel");
                    inside((TagOperationForm)dialog, model);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                TestHost.Click(dialog, "_closeButton");
            });
            TestHost.Click(view, button);
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            Assert.NotNull(model);
            return model;
        }

        // Lays a new tag on the reader, waits until the form reports the operation done, and returns the tag as laid.
        static string Touch(TagWriterModel model, string uid, string ndef = "", int capacity = 144, bool writable = true)
        {
            var count = model.TagOperationCount;
            TestHost.PlaceTag(Reader, ndef, uid, capacity, writable);
            var laid = File.ReadAllText(TagFile);
            Assert.True(TestHost.Pump(() => model.TagOperationCount > count || model.TagModel.Exception != null, 15000));
            return laid;
        }

        /// <summary>Job 11: Encode writes the records read-only, a later read shows them, and the count goes up.</summary>
        [Fact]
        public void EncodeWritesTheRecordsOntoATagReadOnly()
        {
            WithRecords(true, (view, model) =>
            {
                var records = model.Records.Select(r => r.ToString()).ToArray();
                var writer = Operate(view, "fButtonEncode", (form, m) =>
                {
                    TestHost.Get<CheckBox>(form, "_checkBoxReadOnly").Checked = true;
                    Touch(m, "04000000000001");
                });
                Assert.Equal(1, writer.TagOperationCount);
                Assert.Null(writer.TagModel.Exception);
                Assert.True(writer.TagModel.ReadOnly);

                var written = File.ReadAllText(TagFile);
                TestHost.RemoveTag(Reader);
                Assert.True(TestHost.Pump(() => !model.HasTag && !model.HasRecords));
                File.WriteAllText(TagFile, written);
                Assert.True(TestHost.Pump(() => model.HasRecords));
                Assert.Equal(records, model.Records.Select(r => r.ToString()));
                Assert.Equal("UID: 04000000000001", model.TagUidText);
                Assert.True(model.TagReadOnly);
            });
        }

        /// <summary>Job 11: after five encoded tags the sixth touch asks once; Yes opens the encoder page and the tag is still written.
        /// The view stands alone here, as six writes outlast the main window's 10 s expiry notice.</summary>
        [Fact]
        public void TheSixthTagAsksAQuestion()
        {
            WithRecords(false, (view, model) =>
            {
                var asked = 0;
                var writer = Operate(view, "fButtonEncode", (form, m) =>
                {
                    for (var i = 1; i <= 5; i++)
                    {
                        Touch(m, "0400000000001" + i);
                    }
                    TestHost.OnDialog(box => { asked++; box.DialogResult = DialogResult.Yes; });
                    Touch(m, "04000000000016");
                });
                Assert.Equal(1, asked);
                Assert.Equal(6, writer.TagOperationCount);
                Assert.Contains("\"ndef\": \"D1", File.ReadAllText(TagFile));
                Assert.True(TestHost.Pump(() => TestHost.LinksOpened().Contains(Resources.DALLARIA_ENCODER_URL)));
            });
        }

        /// <summary>Job 12: Erase leaves one empty record, Format leaves no message.</summary>
        [Theory]
        [InlineData("fButtonErase", "D00000")]
        [InlineData("fButtonFormat", "")]
        public void EraseAndFormatRewriteTheTag(string button, string ndef)
        {
            WithRecords(true, (view, model) =>
            {
                var writer = Operate(view, button, (form, m) => Touch(m, "04000000000002", Website));
                Assert.Equal(1, writer.TagOperationCount);
                Assert.Contains("\"ndef\": \"" + ndef + "\"", File.ReadAllText(TagFile));
            });
        }

        /// <summary>Rule: a tag taken away before it is connected counts as a failure, not as an encoded tag.</summary>
        [Fact]
        public void ATagGoneBeforeItIsConnectedIsNotCounted()
        {
            WithRecords(true, (view, model) =>
            {
                var writer = Operate(view, "fButtonEncode", (form, m) =>
                {
                    TestHost.PlaceTag(Reader, "", "04000000000004");
                    Assert.True(TestHost.Pump(() => m.IsEncoding, 15000));
                    TestHost.RemoveTag(Reader);
                    Assert.True(TestHost.Pump(() => !m.IsEncoding, 15000));
                });
                Assert.Equal(0, writer.TagOperationCount);
            });
        }

        /// <summary>Rule: encoding more than the capacity, or onto a locked tag, shows the error in red and leaves tag.json as it was.</summary>
        [Theory]
        [InlineData(8, true)]
        [InlineData(144, false)]
        public void AFullOrLockedTagReportsTheErrorAndStaysUnchanged(int capacity, bool writable)
        {
            WithRecords(true, (view, model) =>
            {
                string laid = null;
                var writer = Operate(view, "fButtonEncode", (form, m) =>
                {
                    laid = Touch(m, "04000000000003", "", capacity, writable);
                    var status = TestHost.Get<Label>(form, "_statusLabel");
                    Assert.Equal(m.TagModel.Exception.Message, status.Text);
                    Assert.Equal(Color.Red, status.ForeColor);
                });
                Assert.IsType<NfcException>(writer.TagModel.Exception);
                Assert.Equal(0, writer.TagOperationCount);
                Assert.Equal(laid, File.ReadAllText(TagFile));
            });
        }
    }
}
