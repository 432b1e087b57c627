// Stand-in for the DallaRia NFC library's NDEF encoding: messages of NFC Forum Text and URI records.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DallaRia.NfcOld.Records;
using DallaRia.NfcOld.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DallaRia.NfcOld.Ndef
{
    /// <summary>
    /// The NFC Forum Text record definition.
    /// </summary>
    public static class NfcTextRecord
    {
        /// <summary>
        /// ISO 639-1 codes, written as named. Unknown is written as an empty code.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum LanguageCode
        {
            Unknown, ar, bg, cs, da, de, el, en, es, et, fi, fr, he, hi, hr, hu, it, ja, ko, lt, lv, nl, no, pl, pt, ro, ru, sk, sl, sr, sv, th, tr, uk, vi, zh,
        }

        internal static byte[] GetPayload(TextRecord record)
        {
            var utf16 = record.EncodingType == EncodingType.UTF16;
            var language = Encoding.ASCII.GetBytes(record.LanguageCode == LanguageCode.Unknown ? "" : record.LanguageCode.ToString());
            var text = (utf16 ? Encoding.BigEndianUnicode : Encoding.UTF8).GetBytes(record.Text ?? "");
            return new[] { (byte)((utf16 ? 0x80 : 0) | language.Length) }.Concat(language).Concat(text).ToArray();
        }

        /// <summary>
        /// A language code with a region, such as en-US, is read as its language.
        /// </summary>
        internal static TextRecord Read(byte[] payload)
        {
            var languageLength = payload[0] & 0x3F;
            var start = languageLength + 1;
            var encoding = (payload[0] & 0x80) == 0 ? Encoding.UTF8
                : payload.Length > start + 1 && payload[start] == 0xFF && payload[start + 1] == 0xFE ? Encoding.Unicode : Encoding.BigEndianUnicode;
            Enum.TryParse(Encoding.ASCII.GetString(payload, 1, languageLength).Split('-')[0], true, out LanguageCode languageCode);
            return new TextRecord()
            {
                Text = encoding.GetString(payload, start, payload.Length - start).TrimStart('\uFEFF'),
                EncodingType = encoding == Encoding.UTF8 ? EncodingType.UTF8 : EncodingType.UTF16,
                LanguageCode = languageCode,
            };
        }
    }

    /// <summary>
    /// Text records go as well-known type T, all others as well-known type U with the NFC Forum URI
    /// prefix codes.
    /// </summary>
    internal static class NdefMessage
    {
        private static readonly string[] uriPrefixes =
        {
            "", "http://www.", "https://www.", "http://", "https://", "tel:", "mailto:", "ftp://anonymous:anonymous@", "ftp://ftp.", "ftps://",
            "sftp://", "smb://", "nfs://", "ftp://", "dav://", "news:", "telnet://", "imap:", "rtsp://", "urn:", "pop:", "sip:", "sips:", "tftp:",
            "btspp://", "btl2cap://", "btgoep://", "tcpobex://", "irdaobex://", "file://", "urn:epc:id:", "urn:epc:tag:", "urn:epc:pat:",
            "urn:epc:raw:", "urn:epc:", "urn:nfc:",
        };

        internal static byte[] Build(Record[] records)
        {
            var message = new List<byte>();
            for (var i = 0; i < records.Length; i++)
            {
                var uri = records[i].ToUri();
                byte[] payload;
                if (uri == null)
                {
                    payload = NfcTextRecord.GetPayload((TextRecord)records[i]);
                }
                else
                {
                    var code = Enumerable.Range(0, uriPrefixes.Length).Where(c => uri.StartsWith(uriPrefixes[c], StringComparison.Ordinal)).OrderByDescending(c => uriPrefixes[c].Length).First();
                    payload = new[] { (byte)code }.Concat(Encoding.UTF8.GetBytes(uri.Substring(uriPrefixes[code].Length))).ToArray();
                }
                var shortRecord = payload.Length < 256;
                // MB on the first record, ME on the last, SR when short, TNF 1 (well-known type).
                message.Add((byte)((i == 0 ? 0x80 : 0) | (i == records.Length - 1 ? 0x40 : 0) | (shortRecord ? 0x10 : 0) | 0x01));
                message.Add(1);
                message.AddRange(shortRecord ? new[] { (byte)payload.Length } : new[] { (byte)(payload.Length >> 24), (byte)(payload.Length >> 16), (byte)(payload.Length >> 8), (byte)payload.Length });
                message.Add((byte)(uri == null ? 'T' : 'U'));
                message.AddRange(payload);
            }
            return message.ToArray();
        }

        /// <summary>
        /// Empty records are skipped. A URI becomes the first record type, in registration order, that
        /// recognises it.
        /// </summary>
        internal static Record[] Parse(byte[] message)
        {
            var records = new List<Record>();
            try
            {
                for (var i = 0; i < message.Length;)
                {
                    int header = message[i++], typeLength = message[i++];
                    var payloadLength = (header & 0x10) != 0 ? message[i++] : message[i++] << 24 | message[i++] << 16 | message[i++] << 8 | message[i++];
                    var idLength = (header & 0x08) != 0 ? message[i++] : 0;
                    var type = Encoding.ASCII.GetString(message, i, typeLength);
                    var payload = new byte[payloadLength];
                    Array.Copy(message, i + typeLength + idLength, payload, 0, payloadLength);
                    i += typeLength + idLength + payloadLength;
                    if ((header & 0x07) == 0)
                    {
                        continue;
                    }
                    if ((header & 0x07) != 1 || (type != "T" && type != "U"))
                    {
                        throw new NfcException(string.Format("The NDEF record type {0} is not supported.", type));
                    }
                    if (type == "T")
                    {
                        records.Add(NfcTextRecord.Read(payload));
                    }
                    else
                    {
                        var uri = (payload[0] < uriPrefixes.Length ? uriPrefixes[payload[0]] : "") + Encoding.UTF8.GetString(payload, 1, payload.Length - 1);
                        records.Add(RecordTypes.GetRecordTypes().Select(t => (Record)Activator.CreateInstance(t.Type)).First(r => r.ReadUri(uri)));
                    }
                }
            }
            catch (Exception ex) when (!(ex is NfcException))
            {
                throw new NfcException("The NDEF message is malformed.", ex);
            }
            return records.ToArray();
        }
    }
}
