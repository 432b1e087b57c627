using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits the account of a FacebookRecord.
	/// </summary>
	internal class FacebookPanelModel : RecordPanelModel
	{
		public FacebookPanelModel()
		{
			FacebookRecord = new FacebookRecord();
		}

		public FacebookRecord FacebookRecord
		{
			// Null if Record holds another type, making AccountText throw.
			get { return Record as FacebookRecord; }
			set { Record = value; }
		}

		public string AccountText
		{
			get { return FacebookRecord.Account; }
			set
			{
				FacebookRecord.Account = value;
				// Must match the property name for binding.
				OnPropertyChanged("AccountText");
			}
		}
	}
}
