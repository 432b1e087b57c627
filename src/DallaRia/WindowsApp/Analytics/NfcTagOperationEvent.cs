/*
 * Adds an "nfc_tag" section describing one tag operation: the operation name, chip name, read-only
 * flag and record types from the tag model. The reader name is taken from global app state rather
 * than from the model. All values are captured once, in the constructor.
 */
using System.Linq;
using Newtonsoft.Json;
using DallaRia.WindowsApp.Ndef;

namespace DallaRia.WindowsApp.Analytics
{
    internal class NfcTagOperationEvent : AnalyticsEvent
    {
        public NfcTagOperationEvent(string operation, TagModel tagModel)
        {
            NfcTag = new NfcTagClass(operation, tagModel);
        }

        [JsonProperty("nfc_tag")]
        public NfcTagClass NfcTag { get; private set; }

        internal class NfcTagClass
        {
            internal NfcTagClass(string operation, TagModel tagModel)
            {
                Operation = operation;
                NFCChip = tagModel.NfcChip.Name;
                // Reads whatever reader the global NFC controller has at construction time, which
                // needs AppState.NfcController to be set up.
                Reader = AppState.NfcController.NfcReaderAdapter.ReaderName;
                ReadOnly = tagModel.ReadOnly;

                // With null or zero records RecordTypes stays null rather than becoming an empty
                // array.
                if (tagModel.Records != null && tagModel.Records.Length > 0)
                {
                    // One key per record, in record order; duplicates are kept, so two text
                    // records give two identical entries.
                    RecordTypes = tagModel.Records.Select(t => t.RecordType.Key).ToArray();
                }
            }

            [JsonProperty("operation")]
            public string Operation { get; private set; }
            [JsonProperty("nfc_chip")]
            public string NFCChip { get; private set; }
            [JsonProperty("nfc_reader")]
            public string Reader { get; private set; }
            [JsonProperty("read_only")]
            public bool ReadOnly { get; private set; }
            [JsonProperty("record_types")]
            public string[] RecordTypes { get; private set; }
        }
    }
}
