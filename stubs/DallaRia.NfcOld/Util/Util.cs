// Stand-in for the DallaRia NFC library's utility types: chip, error and text encoding.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DallaRia.NfcOld.Util
{
    public class NfcChip
    {
        internal NfcChip(string name)
        {
            Name = name;
        }

        /// <summary>
        /// For example NTAG213.
        /// </summary>
        public string Name { get; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// A tag that cannot be read or written. Serializable, so a tag model holding one can be written as
    /// JSON.
    /// </summary>
    [Serializable]
    public class NfcException : Exception
    {
        public NfcException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// The encoding of an NFC Forum Text record.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EncodingType
    {
        UTF8,
        UTF16,
    }
}
