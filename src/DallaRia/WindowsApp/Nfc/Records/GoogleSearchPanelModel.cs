using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits the query of a GoogleSearchRecord.
	/// </summary>
	internal class GoogleSearchPanelModel : RecordPanelModel
	{
		public GoogleSearchPanelModel()
		{
			GoogleSearchRecord = new GoogleSearchRecord();
		}

		public GoogleSearchRecord GoogleSearchRecord
		{
			// Null if Record holds another type, making QueryText throw.
			get { return Record as GoogleSearchRecord; }
			set { Record = value; }
		}

		public string QueryText
		{
			get { return GoogleSearchRecord.Query; }
			set
			{
				GoogleSearchRecord.Query = value;
				// Must match the property name for binding.
				OnPropertyChanged("QueryText");
			}
		}
	}
}
