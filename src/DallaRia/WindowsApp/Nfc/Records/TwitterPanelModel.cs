using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits the account of a TwitterRecord.
	/// </summary>
	internal class TwitterPanelModel : RecordPanelModel
	{
		public TwitterPanelModel()
		{
			TwitterRecord = new TwitterRecord();
		}

		public TwitterRecord TwitterRecord
		{
			// Null if Record holds another type, making AccountText throw.
			get { return Record as TwitterRecord; }
			set { Record = value; }
		}

		public string AccountText
		{
			get { return TwitterRecord.Account; }
			set
			{
				TwitterRecord.Account = value;
				// Must match the property name for binding.
				OnPropertyChanged("AccountText");
			}
		}
	}
}
