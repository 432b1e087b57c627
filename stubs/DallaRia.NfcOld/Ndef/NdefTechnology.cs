// Stand-in for the DallaRia NFC library's NDEF tag access: reads and writes the tag.json of a
// simulated reader (see README.md).
using System;
using System.IO;
using System.Linq;
using DallaRia.NfcOld.Reader;
using DallaRia.NfcOld.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DallaRia.NfcOld.Ndef
{
    public class NdefTechnology : IDisposable
    {
        private readonly string path;
        private JObject tag;

        private NdefTechnology(string path)
        {
            this.path = path;
        }

        public static NdefTechnology Get(Tag tag) => new NdefTechnology(tag.Path);

        public bool IsFormatted => tag.Value<bool>("formatted");

        public bool IsWritable => tag.Value<bool>("writable");

        public bool CanMakeReadOnly => tag.Value<bool>("canMakeReadOnly");

        /// <summary>
        /// False when the tag has left the reader.
        /// </summary>
        public bool Connect()
        {
            if (!File.Exists(path))
            {
                return false;
            }
            try
            {
                tag = JObject.Parse(File.ReadAllText(path));
            }
            catch (JsonException ex)
            {
                throw new NfcException("The tag cannot be read.", ex);
            }
            return true;
        }

        public string TagUIDString() => tag.Value<string>("uid");

        /// <summary>
        /// Null when the tag holds no NDEF message.
        /// </summary>
        public byte[] GetNdefMessage()
        {
            var hex = tag.Value<string>("ndef");
            if (!IsFormatted || string.IsNullOrEmpty(hex))
            {
                return null;
            }
            try
            {
                return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
            }
            catch (FormatException ex)
            {
                throw new NfcException("The tag's NDEF data cannot be read.", ex);
            }
        }

        public void WriteNdefMessage(byte[] ndefMessage)
        {
            var capacity = tag.Value<int>("capacity");
            if (ndefMessage.Length > capacity)
            {
                throw new NfcException(string.Format("The NDEF message of {0} bytes does not fit on the tag, which holds {1} bytes.", ndefMessage.Length, capacity));
            }
            Write(BitConverter.ToString(ndefMessage).Replace("-", ""));
        }

        /// <summary>
        /// True erases: the tag keeps one empty NDEF record. False formats the tag for NDEF, with no
        /// message.
        /// </summary>
        public void Format(bool erase)
        {
            Write(erase ? "D00000" : "");
        }

        /// <summary>
        /// Returns whether the tag was locked.
        /// </summary>
        public bool MakeReadOnly()
        {
            if (!CanMakeReadOnly || !IsWritable)
            {
                return false;
            }
            tag["writable"] = false;
            tag["canMakeReadOnly"] = false;
            File.WriteAllText(path, tag.ToString());
            return true;
        }

        public void Dispose()
        {
            tag = null;
        }

        private void Write(string ndefHex)
        {
            if (!IsWritable)
            {
                throw new NfcException("The tag is read-only.");
            }
            tag["formatted"] = true;
            tag["ndef"] = ndefHex;
            File.WriteAllText(path, tag.ToString());
        }
    }
}
