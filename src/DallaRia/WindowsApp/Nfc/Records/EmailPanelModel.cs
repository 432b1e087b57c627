using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits recipient, subject and body of an EmailRecord.
	/// </summary>
	internal class EmailPanelModel : RecordPanelModel
	{
		public EmailPanelModel()
		{
			EmailRecord = new EmailRecord();
		}

		public EmailRecord EmailRecord
		{
			// Null if Record holds another type, and then all three text properties throw.
			get { return Record as EmailRecord; }
			set { Record = value; }
		}

		public string ToText
		{
			get { return EmailRecord.To; }
			set
			{
				EmailRecord.To = value;
				// Each name must match its property for binding.
				OnPropertyChanged("ToText");
			}
		}

		public string SubjectText
		{
			get { return EmailRecord.Subject; }
			set
			{
				EmailRecord.Subject = value;
				OnPropertyChanged("SubjectText");
			}
		}

		public string BodyText
		{
			get { return EmailRecord.Body; }
			set
			{
				EmailRecord.Body = value;
				OnPropertyChanged("BodyText");
			}
		}
	}
}
