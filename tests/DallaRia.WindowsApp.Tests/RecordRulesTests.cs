using System;
using System.Linq;
using DallaRia.NfcOld.Ndef;
using DallaRia.NfcOld.Records;
using DallaRia.NfcOld.Util;
using Xunit;
using Record = DallaRia.NfcOld.Records.Record;

namespace DallaRia.WindowsApp.Tests
{
    public class RecordRulesTests
    {
        /// <summary>A valid record of each of the 13 types, with characters that need escaping, and a long UTF-16 text.</summary>
        private static Record[] Samples()
        {
            return new Record[]
            {
                new TextRecord { Text = "Hello, wörld" },
                new TextRecord { Text = "Grüße " + new string('x', 300), EncodingType = EncodingType.UTF16, LanguageCode = NfcTextRecord.LanguageCode.de },
                new EmailRecord { To = "ann@example.com", Subject = "Hi there", Body = "A & B = C+D?" },
                new SMSRecord { Number = "+358401234", Body = "Call me #1" },
                new PhoneRecord { Number = "+358401234" },
                new GeoRecord { LatitudeText = "60.17", LongitudeText = "-24.94" },
                new FileRecord { FileName = "/tmp/a file.txt" },
                new FacebookRecord { Account = "dallaria" },
                new TwitterRecord { Account = "dallaria" },
                new LinkedInRecord { Account = "dallaria" },
                new GoogleMapsRecord { Query = "Helsinki Cathedral" },
                new GoogleSearchRecord { Query = "nfc & tags" },
                new WebsiteRecord { Url = "https://www.example.com/page?x=1" },
                new UriRecord { Uri = "sip:alice@example.com" },
            };
        }

        /// <summary>Each record, alone and all in one message, comes back from NDEF as the same type with the same values.</summary>
        [Fact]
        public void EveryRecordTypeSurvivesAnNdefRoundTrip()
        {
            var samples = Samples();
            // The samples must cover exactly the registered types, so adding a type without a
            // sample fails here.
            Assert.Equal(RecordTypes.GetRecordTypes().Select(t => t.Type).OrderBy(t => t.Name), samples.Select(r => r.GetType()).Distinct().OrderBy(t => t.Name));
            foreach (var record in samples)
            {
                var read = Record.GetRecords(Record.ToNdefMessage(new[] { record }, null));
                // Compared by JSON so that every value counts.
                Assert.Equal(record.ToJson(), Assert.Single(read).ToJson());
            }
            var all = Record.GetRecords(Record.ToNdefMessage(samples, null));
            // Reading all of them from one message must keep their count and order.
            Assert.Equal(RecordHelper.ToJson(samples, false), RecordHelper.ToJson(all, false));
        }

        [Fact]
        public void RecordsJsonSurvivesARoundTrip()
        {
            var json = RecordHelper.ToJson(Samples(), true);
            var read = Record.FromJson(json);
            Assert.Equal(Samples().Select(r => r.GetType()), read.Select(r => r.GetType()));
            // Writing the read records again must give identical JSON.
            Assert.Equal(json, RecordHelper.ToJson(read, true));
        }

        [Theory]
        [InlineData("this is not records JSON")]
        [InlineData("{\"RecordType\":\"Text\",\"Text\":\"x\"}")]
        [InlineData("[{\"RecordType\":\"NoSuchType\"}]")]
        [InlineData("")]
        public void ABadRecordsFileIsRejected(string json)
        {
            Assert.ThrowsAny<Exception>(() => Record.FromJson(json));
        }

        /// <summary>An empty record of every type, and malformed values, are invalid with a message; the samples are valid.</summary>
        [Fact]
        public void EmptyAndMalformedRecordsAreInvalidWithAMessage()
        {
            var malformed = new Record[]
            {
                new TextRecord { Text = "   " },
                new WebsiteRecord { Url = "www.example.com" },
                new GeoRecord { LatitudeText = "91", LongitudeText = "0" },
                new GeoRecord { LatitudeText = "0", LongitudeText = "east" },
                new UriRecord { Uri = "no scheme here" },
            };
            // Each registered type needs a public parameterless constructor, or
            // Activator.CreateInstance throws here.
            var empty = RecordTypes.GetRecordTypes().Select(t => (Record)Activator.CreateInstance(t.Type));
            foreach (var record in empty.Concat(malformed))
            {
                // The type name is the failure message, so a failure names the type.
                Assert.False(record.IsValid(), record.GetType().Name);
                Assert.False(string.IsNullOrWhiteSpace(record.GetValidationException()?.Message), record.GetType().Name);
            }
            Assert.All(Samples(), r => Assert.Null(r.GetValidationException()));
        }
    }
}
