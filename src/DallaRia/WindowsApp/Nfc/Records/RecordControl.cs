using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DallaRia.NfcOld.Records;
using DallaRia.WindowsApp.Properties;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Shows one record through a RecordControlModel: type icon and name, record text, data length,
	/// and a warning icon while the record is invalid. Right-clicks on the parts reach this control,
	/// so its ContextMenuStrip opens with this control as the source.
	/// </summary>
	internal class RecordControl : UserControl
	{
		private readonly IContainer components = new Container();
		private readonly RecordControlModel model;

		public RecordControl(Record record, int index)
		{
			this.model = new RecordControlModel() { Record = record };
			this.Index = index;
			this.Size = new Size(400, 46);
			this.BorderStyle = BorderStyle.FixedSingle;

			var toolTip = new ToolTip(this.components);
			var fPictureBoxRecordType = new PictureBox()
			{
				Image = this.model.RecordTypeImage,
				Location = new Point(6, 6),
				Size = new Size(32, 32),
				SizeMode = PictureBoxSizeMode.Zoom,
			};
			toolTip.SetToolTip(fPictureBoxRecordType, this.model.RecordTypeImageToolTip);
			var fLabelRecordType = new Label()
			{
				AutoSize = true,
				Font = new Font(this.Font, FontStyle.Bold),
				Location = new Point(44, 5),
				Text = this.model.RecordTypeText,
			};
			var fLabelRecordString = new Label()
			{
				Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
				AutoEllipsis = true,
				Location = new Point(44, 23),
				Size = new Size(340, 16),
				Text = this.model.RecordStringText,
			};
			toolTip.SetToolTip(fLabelRecordString, this.model.RecordStringToolTip);
			var fLabelDataLength = new Label()
			{
				Anchor = AnchorStyles.Top | AnchorStyles.Right,
				Location = new Point(250, 5),
				Size = new Size(120, 16),
				Text = this.model.DataLengthText,
				TextAlign = ContentAlignment.TopRight,
			};
			var fPictureBoxInvalid = new PictureBox()
			{
				Anchor = AnchorStyles.Top | AnchorStyles.Right,
				Image = Resources.Warning_16,
				Location = new Point(376, 5),
				Size = new Size(16, 16),
				Visible = this.model.RecordInvalidVisible,
			};
			toolTip.SetToolTip(fPictureBoxInvalid, this.model.RecordInvalidToolTip);

			this.Controls.AddRange(new Control[] { fPictureBoxRecordType, fLabelRecordType, fLabelRecordString, fLabelDataLength, fPictureBoxInvalid });
		}

		public Record Record
		{
			get { return this.model.Record; }
		}

		/// <summary>
		/// Position of the record in the list the control was made from.
		/// </summary>
		public int Index { get; }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
