// Stand-in for the DallaRia NFC library's records: the base record with its NDEF, JSON, validation
// and action members.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.RegularExpressions;
using DallaRia.NfcOld.Ndef;
using DallaRia.NfcOld.Records.Windows.Actions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DallaRia.NfcOld.Records
{
    /// <summary>
    /// One NDEF record. Text records travel as NFC Forum Text records, all others as URI records. In
    /// JSON a record is an object whose RecordType member holds its type's Key.
    /// </summary>
    public abstract class Record : ICloneable
    {
        [JsonIgnore]
        public RecordType RecordType => RecordTypes.GetRecordTypes().First(t => t.Type == GetType());

        /// <summary>
        /// The encoded size of the record as an NDEF message of its own.
        /// </summary>
        [JsonIgnore]
        public int DataLength => ToNdefMessage(new[] { this }, null).Length;

        [JsonIgnore]
        public RecordAction PrimaryAction => RecordTypeActions.GetPrimaryAction(RecordType);

        [JsonProperty("RecordType", Order = -2)]
        private string RecordTypeKey => RecordType.Key;

        /// <summary>
        /// Throws when the text is not a JSON array of records.
        /// </summary>
        public static Record[] FromJson(string json)
        {
            return JArray.Parse(json).Select(t => (Record)t.ToObject(RecordTypes.GetRecordTypes().First(r => r.Key == (string)t["RecordType"]).Type)).ToArray();
        }

        /// <summary>
        /// The options are not used; callers pass null.
        /// </summary>
        public static byte[] ToNdefMessage(Record[] records, object options) => NdefMessage.Build(records);

        public static Record[] GetRecords(byte[] ndefMessage) => NdefMessage.Parse(ndefMessage);

        public bool IsValid() => GetValidationException() == null;

        /// <summary>
        /// Null when the record is valid.
        /// </summary>
        public abstract ValidationException GetValidationException();

        public string ToJson() => JsonConvert.SerializeObject(this);

        public string ToJsonPretty() => JsonConvert.SerializeObject(this, Formatting.Indented);

        public object Clone() => MemberwiseClone();

        public override string ToString() => ToUri();

        /// <summary>
        /// The URI the record travels as; null for a text record.
        /// </summary>
        internal virtual string ToUri() => null;

        /// <summary>
        /// Takes the record's values from the URI; false when the URI is not of this record type.
        /// </summary>
        internal virtual bool ReadUri(string uri) => false;

        protected static ValidationException Require(string value, string name)
        {
            return string.IsNullOrWhiteSpace(value) ? new ValidationException(string.Format("The {0} is empty.", name)) : null;
        }

        /// <summary>
        /// Group 1 of the pattern matched against the URI, ignoring case; null when it does not match.
        /// </summary>
        protected static string Match(string uri, string pattern)
        {
            var match = Regex.Match(uri, pattern, RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value : null;
        }

        /// <summary>
        /// A query such as "?subject=Hi&amp;body=Text" from names and values; empty values are left out.
        /// </summary>
        protected static string QueryString(params string[] namesAndValues)
        {
            var parameters = new List<string>();
            for (var i = 0; i < namesAndValues.Length; i += 2)
            {
                if (!string.IsNullOrEmpty(namesAndValues[i + 1]))
                {
                    parameters.Add(namesAndValues[i] + "=" + Uri.EscapeDataString(namesAndValues[i + 1]));
                }
            }
            return parameters.Count == 0 ? "" : "?" + string.Join("&", parameters);
        }

        /// <summary>
        /// The unescaped value of a query parameter of the URI; null when it is absent.
        /// </summary>
        protected static string Parameter(string uri, string name)
        {
            var value = Match(uri, "[?&]" + name + "=([^&#]*)");
            return value == null ? null : Uri.UnescapeDataString(value.Replace('+', ' '));
        }
    }
}
