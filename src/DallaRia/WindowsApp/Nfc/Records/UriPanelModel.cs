using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits the URI of a UriRecord.
	/// </summary>
	internal class UriPanelModel : RecordPanelModel
	{
		public UriPanelModel()
		{
			UriRecord = new UriRecord();
		}

		public UriRecord UriRecord
		{
			// Null if Record holds another type, making UriText throw.
			get { return Record as UriRecord; }
			set { Record = value; }
		}

		public string UriText
		{
			get { return UriRecord.Uri; }
			set
			{
				UriRecord.Uri = value;
				// Must match the property name.
				OnPropertyChanged("UriText");
			}
		}
	}
}
