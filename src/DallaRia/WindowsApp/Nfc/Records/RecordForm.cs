using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DallaRia.NfcOld.Records;
using DallaRia.WindowsApp.Properties;
using AppControls = DallaRia.UtilityOld.Windows.Controls;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Add/edit dialog for one record, bound to a RecordFormModel. Set RecordType, and Record to a
	/// clone when editing; after OK, Record holds the result.
	/// </summary>
	internal class RecordForm : AppControls.Form
	{
		/// <summary>
		/// Each call of a factory gives a new panel model, so no two dialogs share one.
		/// </summary>
		private static readonly Dictionary<Type, Func<RecordPanelModel>> PanelModels = new Dictionary<Type, Func<RecordPanelModel>>()
		{
			{ typeof(EmailRecord), () => new EmailPanelModel() },
			{ typeof(FacebookRecord), () => new FacebookPanelModel() },
			{ typeof(FileRecord), () => new FilePanelModel() },
			{ typeof(GeoRecord), () => new GeoPanelModel() },
			{ typeof(GoogleMapsRecord), () => new GoogleMapsPanelModel() },
			{ typeof(GoogleSearchRecord), () => new GoogleSearchPanelModel() },
			{ typeof(LinkedInRecord), () => new LinkedInPanelModel() },
			{ typeof(PhoneRecord), () => new PhonePanelModel() },
			{ typeof(SMSRecord), () => new SMSPanelModel() },
			{ typeof(TextRecord), () => new TextPanelModel() },
			{ typeof(TwitterRecord), () => new TwitterPanelModel() },
			{ typeof(UriRecord), () => new UriPanelModel() },
			{ typeof(WebsiteRecord), () => new WebsitePanelModel() },
		};

		/// <summary>
		/// Created with the field so the constructor can hand it to Model before any binding is
		/// added.
		/// </summary>
		private readonly RecordFormModel formModel = new RecordFormModel();
		private readonly PictureBox fPictureBoxRecordType = new PictureBox() { Location = new Point(12, 12), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom };
		private readonly Label fLabelRecordTypeName = new Label() { AutoSize = true, Location = new Point(70, 14) };
		private readonly Label fLabelRecordTypeDescription = new Label() { Location = new Point(70, 34), Size = new Size(398, 28) };
		private readonly GroupBox fGroupBoxRecord = new GroupBox() { Location = new Point(12, 70), Size = new Size(456, 196) };
		private readonly PictureBox fPictureBoxError = new PictureBox() { Image = Resources.Warning_16, Location = new Point(12, 276), Size = new Size(16, 16) };
		private readonly Label fLabelMessage = new Label() { Location = new Point(32, 277), Size = new Size(436, 30) };
		private readonly Label fLabelDataLength = new Label() { AutoSize = true, Location = new Point(12, 316) };
		/// <summary>
		/// The OK button has no DialogResult of its own: its click handler stores Record first and
		/// only then closes the dialog with OK.
		/// </summary>
		private readonly Button fButtonOK = new Button() { Location = new Point(312, 310), Text = "OK" };
		private readonly Button fButtonCancel = new Button() { DialogResult = DialogResult.Cancel, Location = new Point(393, 310), Text = "Cancel" };
		private RecordPanelModel panelModel;

		public RecordForm()
		{
			this.Model = this.formModel;
			this.ClientSize = new Size(480, 344);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			// Escape closes the dialog through the Cancel button.
			this.CancelButton = this.fButtonCancel;
			this.fLabelRecordTypeName.Font = new Font(this.Font, FontStyle.Bold);
			this.fButtonOK.Click += this.HandleButtonOKClick;
			this.Controls.AddRange(new Control[] { this.fPictureBoxRecordType, this.fLabelRecordTypeName, this.fLabelRecordTypeDescription, this.fGroupBoxRecord, this.fPictureBoxError, this.fLabelMessage, this.fLabelDataLength, this.fButtonOK, this.fButtonCancel });
		}

		public RecordType RecordType
		{
			get { return this.formModel.RecordType; }
			set { this.formModel.RecordType = value; }
		}

		/// <summary>
		/// Null for a new record, otherwise a clone of the edited record, which is edited in place.
		/// Holds the result after OK.
		/// </summary>
		public Record Record { get; set; }

		/// <summary>
		/// The model is completed and bound here, after the caller has set RecordType and Record,
		/// because every derived model property reads RecordType. A type with no panel model gets
		/// no editor and can never be confirmed.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// Set before the bindings below are added, so their first read already sees whether
			// this is an edit.
			this.formModel.HasRecord = this.Record != null;

			Func<RecordPanelModel> createPanelModel;
			if (PanelModels.TryGetValue(this.RecordType.Type, out createPanelModel))
			{
				this.panelModel = createPanelModel();
				// A new record stays the one the panel model makes. An edit hands it the clone,
				// which the panel then changes in place.
				if (this.Record != null)
				{
					this.panelModel.Record = this.Record;
				}

				// The state is computed once now and then again after every change on the panel
				// model.
				this.panelModel.PropertyChanged += this.HandlePanelModelPropertyChanged;
				this.fGroupBoxRecord.Controls.Add(new RecordPanel(this.panelModel) { Dock = DockStyle.Fill });
				this.UpdateRecordState();
			}

			// The bindings come after the panel block, so their first read sees the validity,
			// error and length set by UpdateRecordState.
			this.AddDataBinding(this, c => c.Text, (RecordFormModel m) => m.FormText);
			this.AddDataBinding(this.fPictureBoxRecordType, c => c.Image, (RecordFormModel m) => m.RecordTypeImage);
			this.AddDataBinding(this.fLabelRecordTypeName, c => c.Text, (RecordFormModel m) => m.RecordTypeName);
			this.AddDataBinding(this.fLabelRecordTypeDescription, c => c.Text, (RecordFormModel m) => m.RecordTypeDescription);
			this.AddDataBinding(this.fGroupBoxRecord, c => c.Text, (RecordFormModel m) => m.GroupBoxRecordText);
			this.AddDataBinding(this.fPictureBoxError, c => c.Visible, (RecordFormModel m) => m.ErrorVisible);
			this.AddDataBinding(this.fLabelMessage, c => c.Text, (RecordFormModel m) => m.MessageText);
			this.AddDataBinding(this.fLabelMessage, c => c.ForeColor, (RecordFormModel m) => m.MessageForeColor);
			this.AddDataBinding(this.fLabelDataLength, c => c.Text, (RecordFormModel m) => m.DataLengthText);
			this.AddDataBinding(this.fButtonOK, c => c.Enabled, (RecordFormModel m) => m.ButtonOKEnabled);

			base.OnLoad(e);
		}

		private void HandlePanelModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.UpdateRecordState();
		}

		/// <summary>
		/// This is only reached once panelModel is set. The error is null when the record has no
		/// validation exception. The three values are set first and OnChanged is called once after
		/// them.
		/// </summary>
		private void UpdateRecordState()
		{
			Record record = this.panelModel.Record;
			this.formModel.IsRecordValid = record.IsValid();
			this.formModel.RecordError = record.GetValidationException()?.Message;
			this.formModel.RecordDataLength = record.DataLength;
			this.formModel.OnChanged();
		}

		/// <summary>
		/// On Cancel, Record is not reassigned. When editing, though, it is the clone the panel has
		/// already changed.
		/// </summary>
		private void HandleButtonOKClick(object sender, EventArgs e)
		{
			this.Record = this.panelModel.Record;
			this.DialogResult = DialogResult.OK;
		}
	}
}
