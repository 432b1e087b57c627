using System.Linq;
using Xunit;

namespace DallaRia.WindowsApp.Tests
{
    public class ReadTagTests
    {
        [Fact]
        public void TouchingATagShowsItsRecordsAndStatus()
        {
            TestHost.RemoveAllReaders();
            TestHost.ReaderFolder("Reader A");
            using (var form = TestHost.OpenMainForm())
            {
                var view = TestHost.Get<NdefRecordsView>(form, "_NdefView");
                var model = TestHost.Get<RecordsViewModel>(view, "NdefViewModel");
                TestHost.PlaceTag("Reader A", "D1010D5502646174616C7269612E636F6D");
                Assert.True(TestHost.Pump(() => model.HasRecords));
                Assert.Equal("https://www.datalria.com", model.Records.Single().ToString());
                Assert.Equal("UID: 04A224B2C15E80", model.TagUidText);
            }
        }
    }
}
