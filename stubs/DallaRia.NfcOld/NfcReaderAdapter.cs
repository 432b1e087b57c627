// Stand-in for the DallaRia NFC library's reader adapter: a polling thread watches the chosen
// reader folder for tag.json (see README.md).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DallaRia.NfcOld.Reader;
using DallaRia.NfcOld.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DallaRia.NfcOld
{
    public class NfcReaderAdapter : IDisposable
    {
        private volatile bool disposed;
        private string readerInUse;
        private string tagKey;

        public NfcReaderAdapter()
        {
            new Thread(PollTag) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Raised on the polling thread with the tag when one arrives, and with a null tag when it
        /// leaves.
        /// </summary>
        public EventHandler<NfcTagChangedEventArgs> NfcTagChanged;

        public event EventHandler ReaderChanged;

        /// <summary>
        /// The reader to use; null uses the first listed reader.
        /// </summary>
        public string ReaderName { get; set; }

        /// <summary>
        /// While false, tags are not watched.
        /// </summary>
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// The reader in use, or the last one used.
        /// </summary>
        public NfcReader NfcReader { get; private set; }

        /// <summary>
        /// Looks up the reader named by ReaderName and takes it into use, raising ReaderChanged when
        /// the reader in use changes.
        /// </summary>
        public bool HasReader
        {
            get
            {
                var names = NfcReader.GetReaderNames();
                var name = ReaderName == null ? names.FirstOrDefault() : names.FirstOrDefault(n => n == ReaderName);
                if (name != readerInUse)
                {
                    readerInUse = name;
                    if (name != null)
                    {
                        NfcReader = new NfcReader(name);
                    }
                    ReaderChanged?.Invoke(this, EventArgs.Empty);
                }
                return name != null;
            }
        }

        public void Dispose()
        {
            disposed = true;
        }

        /// <summary>
        /// A failing handler, for example of a form closed meanwhile, must not end a polling thread.
        /// </summary>
        internal static void Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// A tag is told apart by its reader and UID. A tag file caught half written is read again
        /// on the next poll.
        /// </summary>
        private void PollTag()
        {
            while (!disposed)
            {
                if (Enabled)
                {
                    string key = null;
                    Tag tag = null;
                    if (HasReader)
                    {
                        var path = Path.Combine(NfcReader.Folder, "tag.json");
                        try
                        {
                            if (File.Exists(path))
                            {
                                var json = JObject.Parse(File.ReadAllText(path));
                                key = path + "|" + (string)json["uid"];
                                tag = new Tag(path, new NfcChip((string)json["chip"]));
                            }
                        }
                        catch (Exception ex) when (ex is IOException || ex is JsonException)
                        {
                            key = tagKey;
                        }
                    }
                    // Without a subscriber the tag stays unreported, so one that lies on the reader
                    // at start is read as soon as a handler is attached.
                    var handler = NfcTagChanged;
                    if (key != tagKey && handler != null)
                    {
                        tagKey = key;
                        Raise(() => handler(this, new NfcTagChangedEventArgs(tag)));
                    }
                }
                Thread.Sleep(NfcReader.DefaultReaderPollInterval);
            }
        }
    }
}
