// Stand-in for the DallaRia NFC library's reader types: reader kinds, reader and tag events, and the
// tag lying on a simulated reader.
using System;
using DallaRia.NfcOld.Util;

namespace DallaRia.NfcOld.Reader
{
    [Flags]
    public enum ReaderType
    {
        PCSC = 1,
        Serial = 2,
    }

    public class ReadersChangedEventArgs : EventArgs
    {
        internal ReadersChangedEventArgs(string[] added, string[] removed)
        {
            Added = added;
            Removed = removed;
        }

        /// <summary>
        /// Device names of the readers attached since the last event.
        /// </summary>
        public string[] Added { get; }

        public string[] Removed { get; }
    }

    public class NfcTagChangedEventArgs : EventArgs
    {
        internal NfcTagChangedEventArgs(Tag nfcTag)
        {
            NfcTag = nfcTag;
        }

        /// <summary>
        /// Null when the tag left the reader.
        /// </summary>
        public Tag NfcTag { get; }
    }

    /// <summary>
    /// A tag on a reader: the reader folder's tag.json.
    /// </summary>
    public class Tag
    {
        internal Tag(string path, NfcChip nfcChip)
        {
            Path = path;
            NfcChip = nfcChip;
        }

        internal string Path { get; }

        public NfcChip NfcChip { get; }
    }
}
