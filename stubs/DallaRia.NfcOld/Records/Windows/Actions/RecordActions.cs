// Stand-in for the DallaRia NFC library's record actions: URI records open through the shell, text
// records copy their text.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DallaRia.NfcOld.Records.Windows.Actions
{
    public class RecordAction
    {
        internal static readonly RecordAction Open = new RecordAction("Open", "Open", record => OpenThroughShell(record.ToUri()));
        internal static readonly RecordAction CopyText = new RecordAction("CopyText", "Copy Text", record => Clipboard.SetText(record.ToString()));

        private readonly Action<Record> perform;

        private RecordAction(string key, string name, Action<Record> perform)
        {
            Key = key;
            Name = name;
            this.perform = perform;
        }

        /// <summary>
        /// Raised before an action with the owner as sender.
        /// </summary>
        public static event EventHandler<ActionPerformingEventArgs> ActionPerforming;

        /// <summary>
        /// Raised after an action with the owner as sender.
        /// </summary>
        public static event EventHandler<RecordActionEventArgs> ActionPerformed;

        public string Key { get; }

        public string Name { get; }

        public Image Icon16 => BlankImages.Icon16;

        public void PerformAction(Record record, Control owner)
        {
            ActionPerforming?.Invoke(owner, new ActionPerformingEventArgs(this, record));
            perform(record);
            ActionPerformed?.Invoke(owner, new RecordActionEventArgs(this, record));
        }

        /// <summary>
        /// Off Windows the shell is xdg-open, which Mono's Process.Start does not run for a URI.
        /// </summary>
        private static void OpenThroughShell(string uri)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + uri + "\"");
            }
            else
            {
                Process.Start(uri);
            }
        }
    }

    public static class RecordTypeActions
    {
        public static IEnumerable<RecordAction> GetActions(RecordType recordType)
        {
            return new[] { recordType.Type == typeof(TextRecord) ? RecordAction.CopyText : RecordAction.Open };
        }

        public static RecordAction GetPrimaryAction(RecordType recordType) => GetActions(recordType).FirstOrDefault();
    }

    public class RecordActionEventArgs : EventArgs
    {
        private readonly RecordAction action;

        internal RecordActionEventArgs(RecordAction action, Record record)
        {
            this.action = action;
            Record = record;
        }

        public Record Record { get; }

        /// <summary>
        /// The record type and action keys, for example "Website Open".
        /// </summary>
        public override string ToString() => Record.RecordType.Key + " " + action.Key;
    }

    public class ActionPerformingEventArgs : RecordActionEventArgs
    {
        internal ActionPerformingEventArgs(RecordAction action, Record record)
            : base(action, record)
        {
        }
    }
}
