using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits number and body of an SMSRecord.
	/// </summary>
	internal class SMSPanelModel : RecordPanelModel
	{
		public SMSPanelModel()
		{
			SMSRecord = new SMSRecord();
		}

		public SMSRecord SMSRecord
		{
			// Null if Record holds another type, and then both text properties throw.
			get { return Record as SMSRecord; }
			set { Record = value; }
		}

		public string NumberText
		{
			get { return SMSRecord.Number; }
			set
			{
				SMSRecord.Number = value;
				// Each name must match its property for binding.
				this.OnPropertyChanged("NumberText");
			}
		}

		public string BodyText
		{
			get { return SMSRecord.Body; }
			set
			{
				SMSRecord.Body = value;
				this.OnPropertyChanged("BodyText");
			}
		}
	}
}
