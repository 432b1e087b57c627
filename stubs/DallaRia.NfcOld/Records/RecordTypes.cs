// Stand-in for the DallaRia NFC library's record types: their registry, blank icons and the records
// JSON helper.
using System;
using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;

namespace DallaRia.NfcOld.Records
{
    public class RecordType
    {
        internal RecordType(Type type, string name, string description)
        {
            Type = type;
            Key = type.Name.Replace("Record", "");
            Name = name;
            Description = description;
        }

        /// <summary>
        /// For example Website for WebsiteRecord.
        /// </summary>
        public string Key { get; }

        public string Name { get; }

        public string Description { get; }

        public Type Type { get; }

        public Image Icon16 => BlankImages.Icon16;

        public Image Icon32 => BlankImages.Icon32;

        public Image Icon48 => BlankImages.Icon48;
    }

    public static class RecordTypes
    {
        private static RecordType[] recordTypes;

        /// <summary>
        /// The order is the order in which a read URI is offered to the types; UriRecord takes any.
        /// </summary>
        public static void RegisterRecordTypes()
        {
            if (recordTypes == null)
            {
                recordTypes = new[]
                {
                    new RecordType(typeof(TextRecord), "Text", "Text in a language, encoded as UTF-8 or UTF-16."),
                    new RecordType(typeof(EmailRecord), "Email", "Starts an e-mail to an address, with an optional subject and body."),
                    new RecordType(typeof(SMSRecord), "SMS", "Starts a text message to a phone number, with an optional body."),
                    new RecordType(typeof(PhoneRecord), "Phone", "Calls a phone number."),
                    new RecordType(typeof(GeoRecord), "Geo Location", "Shows a latitude and longitude on a map."),
                    new RecordType(typeof(FileRecord), "File", "Opens a file."),
                    new RecordType(typeof(FacebookRecord), "Facebook", "Opens a Facebook account."),
                    new RecordType(typeof(TwitterRecord), "Twitter", "Opens a Twitter account."),
                    new RecordType(typeof(LinkedInRecord), "LinkedIn", "Opens a LinkedIn profile."),
                    new RecordType(typeof(GoogleMapsRecord), "Google Maps", "Searches Google Maps."),
                    new RecordType(typeof(GoogleSearchRecord), "Google Search", "Searches Google."),
                    new RecordType(typeof(WebsiteRecord), "Website", "Opens a website."),
                    new RecordType(typeof(UriRecord), "URI", "Opens any URI."),
                };
            }
        }

        public static IEnumerable<RecordType> GetRecordTypes()
        {
            RegisterRecordTypes();
            return recordTypes;
        }
    }

    public static class RecordHelper
    {
        /// <summary>
        /// The records JSON that Record.FromJson reads.
        /// </summary>
        public static string ToJson(Record[] records, bool indented)
        {
            return JsonConvert.SerializeObject(records, indented ? Formatting.Indented : Formatting.None);
        }
    }

    internal static class BlankImages
    {
        internal static readonly Image Icon16 = new Bitmap(16, 16), Icon32 = new Bitmap(32, 32), Icon48 = new Bitmap(48, 48);
    }
}
