using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits the query of a GoogleMapsRecord.
	/// </summary>
	internal class GoogleMapsPanelModel : RecordPanelModel
	{
		public GoogleMapsPanelModel()
		{
			GoogleMapsRecord = new GoogleMapsRecord();
		}

		public GoogleMapsRecord GoogleMapsRecord
		{
			// Null if Record holds another type, making QueryText throw.
			get { return Record as GoogleMapsRecord; }
			set { Record = value; }
		}

		public string QueryText
		{
			get { return GoogleMapsRecord.Query; }
			set
			{
				GoogleMapsRecord.Query = value;
				// Must match the property name for binding.
				OnPropertyChanged("QueryText");
			}
		}
	}
}
