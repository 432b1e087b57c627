/*
 * Adds a "tag_action" section recording which action ran on which record type and tag technology.
 * Only string keys are stored, so the event holds no reference to the record or action objects.
 */
using Newtonsoft.Json;
using DallaRia.NfcOld.Records;
using DallaRia.NfcOld.Records.Windows.Actions;

namespace DallaRia.WindowsApp.Analytics
{
    internal class TagActionEvent : AnalyticsEvent
    {
        public TagActionEvent(string tagTech, RecordAction recordAction, Record record)
        {
            TagAction = new TagActionClass(tagTech, recordAction, record);
        }

        [JsonProperty("tag_action")]
        public TagActionClass TagAction { get; private set; }

        internal class TagActionClass
        {
            public TagActionClass(string tagTech, RecordAction recordAction, Record record)
            {
                TagTech = tagTech;
                // Keeps only the record type's key, so serialization does not walk the record
                // itself.
                RecordType = record.RecordType.Key;
                Action = recordAction.Key;
            }

            [JsonProperty("tag_tech")]
            public string TagTech { get; private set; }
            [JsonProperty("record_type")]
            public string RecordType { get; private set; }
            [JsonProperty("action")]
            public string Action { get; private set; }
        }
    }
}
