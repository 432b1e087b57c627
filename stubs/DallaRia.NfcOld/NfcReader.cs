// Stand-in for the DallaRia NFC library's reader: the readers are the subfolders of a folder (see
// README.md), listed by a polling thread.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using DallaRia.NfcOld.Reader;

namespace DallaRia.NfcOld
{
    public class NfcReader
    {
        private static readonly object sync = new object();
        private static EventHandler<ReadersChangedEventArgs> readersChanged;
        private static Thread pollThread;
        private static string[] knownReaders = new string[0];

        internal NfcReader(string deviceName)
        {
            Properties = new NfcReaderProperties(deviceName);
        }

        public static ReaderType DefaultReaderTypes { get; set; } = ReaderType.PCSC;

        public static TimeSpan ReadersChangedPollInterval { get; set; } = TimeSpan.FromSeconds(1);

        public static TimeSpan DefaultReaderPollInterval { get; set; } = TimeSpan.FromMilliseconds(100);

        /// <summary>
        /// Raised on a polling thread. A first subscriber is told of every reader already attached.
        /// </summary>
        public static event EventHandler<ReadersChangedEventArgs> ReadersChanged
        {
            add
            {
                lock (sync)
                {
                    if (readersChanged == null)
                    {
                        knownReaders = new string[0];
                    }
                    readersChanged += value;
                    if (pollThread == null)
                    {
                        pollThread = new Thread(PollReaders) { IsBackground = true };
                        pollThread.Start();
                    }
                }
            }
            remove
            {
                lock (sync)
                {
                    readersChanged -= value;
                }
            }
        }

        public NfcReaderProperties Properties { get; }

        internal string Folder => Path.Combine(ReadersFolder, Properties.DeviceName);

        private static string ReadersFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("DALLARIA_NFC_READERS");
                return string.IsNullOrEmpty(folder) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DallaRia", "NfcReaders") : folder;
            }
        }

        /// <summary>
        /// Device names of the attached readers whose type is in DefaultReaderTypes, in name order.
        /// </summary>
        internal static string[] GetReaderNames()
        {
            if (!Directory.Exists(ReadersFolder))
            {
                return new string[0];
            }
            return Directory.GetDirectories(ReadersFolder).Select(Path.GetFileName)
                .Where(name => DefaultReaderTypes.HasFlag(name.StartsWith("COM", StringComparison.Ordinal) ? ReaderType.Serial : ReaderType.PCSC))
                .OrderBy(name => name, StringComparer.Ordinal).ToArray();
        }

        private static void PollReaders()
        {
            while (true)
            {
                var names = GetReaderNames();
                string[] added, removed;
                EventHandler<ReadersChangedEventArgs> handler;
                lock (sync)
                {
                    added = names.Except(knownReaders).ToArray();
                    removed = knownReaders.Except(names).ToArray();
                    knownReaders = names;
                    handler = readersChanged;
                }
                if (added.Length > 0 || removed.Length > 0)
                {
                    NfcReaderAdapter.Raise(() => handler?.Invoke(null, new ReadersChangedEventArgs(added, removed)));
                }
                Thread.Sleep(ReadersChangedPollInterval);
            }
        }
    }

    public class NfcReaderProperties
    {
        internal NfcReaderProperties(string deviceName)
        {
            DeviceName = deviceName;
        }

        public string DeviceName { get; }
    }
}
