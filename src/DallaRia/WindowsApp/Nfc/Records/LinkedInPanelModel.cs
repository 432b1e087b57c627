using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits the account of a LinkedInRecord.
	/// </summary>
	internal class LinkedInPanelModel : RecordPanelModel
	{
		public LinkedInPanelModel()
		{
			LinkedInRecord = new LinkedInRecord();
		}

		public LinkedInRecord LinkedInRecord
		{
			// Null if Record holds another type, making AccountText throw.
			get { return Record as LinkedInRecord; }
			set { Record = value; }
		}

		public string AccountText
		{
			get { return LinkedInRecord.Account; }
			set
			{
				LinkedInRecord.Account = value;
				// Must match the property name for binding.
				OnPropertyChanged("AccountText");
			}
		}
	}
}
