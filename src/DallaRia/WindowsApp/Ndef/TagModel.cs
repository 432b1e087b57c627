using System;
using DallaRia.NfcOld.Records;
using DallaRia.NfcOld.Util;

namespace DallaRia.WindowsApp.Ndef
{
    /// <summary>
    /// Result of one tag read or write. Every public property, the exception included, is written
    /// to the result file and to the auto-paste JSON.
    /// </summary>
    internal class TagModel
    {
        public string Uid { get; set; }

        /// <summary>
        /// Null until a chip was detected.
        /// </summary>
        public NfcChip NfcChip { get; set; }

        public bool Formatted { get; set; }

        public bool ReadOnly { get; set; }

        public bool CanMakeReadOnly { get; set; }

        /// <summary>
        /// Length in bytes of the tag's NDEF message.
        /// </summary>
        public int DataLength { get; set; }

        public Record[] Records { get; set; }

        /// <summary>
        /// The error of the failed operation, or null.
        /// </summary>
        public Exception Exception { get; set; }

        public string ExceptionMessage
        {
            get { return Exception?.Message; }
        }
    }
}
