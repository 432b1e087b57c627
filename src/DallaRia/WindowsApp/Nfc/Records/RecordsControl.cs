using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Lists one RecordControl per record, in list order, each with RecordContextMenuStrip.
	/// </summary>
	internal class RecordsControl : UserControl
	{
		private BindingList<Record> records;

		public RecordsControl()
		{
			this.AutoScroll = true;
		}

		/// <summary>
		/// Setting rebuilds the list even when given the same instance, since the view hands the
		/// same collection again after each change.
		/// </summary>
		public BindingList<Record> Records
		{
			get { return this.records; }
			set
			{
				this.records = value;
				this.RefreshRecordControls();
			}
		}

		public ContextMenuStrip RecordContextMenuStrip { get; set; }

		/// <summary>
		/// For changes made from inside the control; the view refreshes its model on it.
		/// </summary>
		public event EventHandler RecordsChanged;

		private void RefreshRecordControls()
		{
			var oldControls = this.Controls.Cast<Control>().ToArray();
			this.Controls.Clear();
			foreach (var control in oldControls)
			{
				control.Dispose();
			}

			// Docked controls stack from the last one added, so adding last to first puts the first
			// record on top.
			for (int index = this.records.Count - 1; index >= 0; index--)
			{
				this.Controls.Add(new RecordControl(this.records[index], index)
				{
					Dock = DockStyle.Top,
					ContextMenuStrip = this.RecordContextMenuStrip,
				});
			}
		}
	}
}
