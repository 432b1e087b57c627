// Stand-in for the DallaRia NFC library's record types: a text record and the records that travel as
// URIs, each recognised again from its URI.
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using DallaRia.NfcOld.Ndef;
using DallaRia.NfcOld.Util;
using Newtonsoft.Json;

namespace DallaRia.NfcOld.Records
{
    public class TextRecord : Record
    {
        public string Text { get; set; }

        public EncodingType EncodingType { get; set; } = EncodingType.UTF8;

        public NfcTextRecord.LanguageCode LanguageCode { get; set; } = NfcTextRecord.LanguageCode.en;

        public override ValidationException GetValidationException() => Require(Text, "text");

        public override string ToString() => Text;
    }

    public class UriRecord : Record
    {
        public string Uri { get; set; }

        /// <summary>
        /// For example https; null when the URI has none.
        /// </summary>
        [JsonIgnore]
        public string Scheme => Match(Uri ?? "", "^([a-z][a-z0-9+.-]*):");

        public override ValidationException GetValidationException()
        {
            return Require(Uri, "URI") ?? (Scheme == null || !System.Uri.TryCreate(Uri, UriKind.Absolute, out _) ? new ValidationException("The URI is not valid.") : null);
        }

        internal override string ToUri() => Uri;

        internal override bool ReadUri(string uri)
        {
            Uri = uri;
            return true;
        }
    }

    public class EmailRecord : Record
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public override ValidationException GetValidationException() => Require(To, "e-mail address");

        internal override string ToUri() => "mailto:" + To + QueryString("subject", Subject, "body", Body);

        internal override bool ReadUri(string uri)
        {
            To = Match(uri, "^mailto:([^?]*)");
            Subject = Parameter(uri, "subject");
            Body = Parameter(uri, "body");
            return To != null;
        }
    }

    public class SMSRecord : Record
    {
        public string Number { get; set; }

        public string Body { get; set; }

        public override ValidationException GetValidationException() => Require(Number, "phone number");

        internal override string ToUri() => "sms:" + Number + QueryString("body", Body);

        internal override bool ReadUri(string uri)
        {
            Number = Match(uri, "^sms:([^?]*)");
            Body = Parameter(uri, "body");
            return Number != null;
        }
    }

    public class PhoneRecord : Record
    {
        public string Number { get; set; }

        public override ValidationException GetValidationException() => Require(Number, "phone number");

        internal override string ToUri() => "tel:" + Number;

        internal override bool ReadUri(string uri) => (Number = Match(uri, "^tel:(.*)")) != null;
    }

    public class GeoRecord : Record
    {
        public string LatitudeText { get; set; }

        public string LongitudeText { get; set; }

        public override ValidationException GetValidationException()
        {
            return Coordinate(LatitudeText, "latitude", 90) ?? Coordinate(LongitudeText, "longitude", 180);
        }

        internal override string ToUri() => "geo:" + LatitudeText + "," + LongitudeText;

        internal override bool ReadUri(string uri)
        {
            LatitudeText = Match(uri, "^geo:([^,;?]*)");
            LongitudeText = Match(uri, "^geo:[^,]*,([^,;?]*)");
            return LatitudeText != null;
        }

        private static ValidationException Coordinate(string text, string name, int limit)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) && Math.Abs(value) <= limit ? null
                : new ValidationException(string.Format("The {0} must be a number from -{1} to {1}.", name, limit));
        }
    }

    /// <summary>
    /// A file name, travelling as a file:// URI.
    /// </summary>
    public class FileRecord : Record
    {
        public string FileName { get; set; }

        public override ValidationException GetValidationException() => Require(FileName, "file name");

        internal override string ToUri() => "file://" + FileName;

        internal override bool ReadUri(string uri) => (FileName = Match(uri, "^file://(.*)")) != null;
    }

    public class FacebookRecord : Record
    {
        public string Account { get; set; }

        public override ValidationException GetValidationException() => Require(Account, "account");

        internal override string ToUri() => "https://www.facebook.com/" + Account;

        internal override bool ReadUri(string uri) => (Account = Match(uri, @"^https?://(?:www\.|m\.)?facebook\.com/([^?#]+)")) != null;
    }

    /// <summary>
    /// Read from twitter.com and x.com addresses.
    /// </summary>
    public class TwitterRecord : Record
    {
        public string Account { get; set; }

        public override ValidationException GetValidationException() => Require(Account, "account");

        internal override string ToUri() => "https://twitter.com/" + Account;

        internal override bool ReadUri(string uri) => (Account = Match(uri, @"^https?://(?:www\.)?(?:twitter|x)\.com/([^?#]+)")) != null;
    }

    public class LinkedInRecord : Record
    {
        public string Account { get; set; }

        public override ValidationException GetValidationException() => Require(Account, "account");

        internal override string ToUri() => "https://www.linkedin.com/in/" + Account;

        internal override bool ReadUri(string uri) => (Account = Match(uri, @"^https?://(?:www\.)?linkedin\.com/in/([^?#]+)")) != null;
    }

    /// <summary>
    /// Read from Google Maps addresses with a query or q parameter.
    /// </summary>
    public class GoogleMapsRecord : Record
    {
        public string Query { get; set; }

        public override ValidationException GetValidationException() => Require(Query, "query");

        internal override string ToUri() => "https://www.google.com/maps/search/" + QueryString("api", "1", "query", Query);

        internal override bool ReadUri(string uri)
        {
            Query = Parameter(uri, "query") ?? Parameter(uri, "q");
            return Query != null && Match(uri, @"^https?://(?:www\.|maps\.)?google\.[a-z.]+/maps") != null;
        }
    }

    public class GoogleSearchRecord : Record
    {
        public string Query { get; set; }

        public override ValidationException GetValidationException() => Require(Query, "query");

        internal override string ToUri() => "https://www.google.com/search" + QueryString("q", Query);

        internal override bool ReadUri(string uri)
        {
            Query = Parameter(uri, "q");
            return Query != null && Match(uri, @"^https?://(?:www\.)?google\.[a-z.]+/search\?") != null;
        }
    }

    /// <summary>
    /// Read from any other http or https address.
    /// </summary>
    public class WebsiteRecord : Record
    {
        public static RecordType WebsiteRecordType => new WebsiteRecord().RecordType;

        public string Url { get; set; }

        public override ValidationException GetValidationException()
        {
            return Require(Url, "URL") ?? (Match(Url, @"^https?://\S") == null ? new ValidationException("The URL must start with http:// or https://.") : null);
        }

        internal override string ToUri() => Url;

        internal override bool ReadUri(string uri) => (Url = Match(uri, "^(https?://.*)")) != null;
    }
}
