using DallaRia.NfcOld.Records;
namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits the latitude and longitude of a GeoRecord; both stay text so partial input can be
	/// typed.
	/// </summary>
	internal class GeoPanelModel : RecordPanelModel
	{
		public GeoPanelModel()
		{
			GeoRecord = new GeoRecord();
		}

		public GeoRecord GeoRecord
		{
			// Null when Record holds another record type, and then both text properties throw.
			get { return Record as GeoRecord; }
			set { Record = value; }
		}

		public string LatitudeText
		{
			get { return GeoRecord.LatitudeText; }
			set
			{
				GeoRecord.LatitudeText = value;
				// The name must match the property exactly or bound controls miss the change.
				OnPropertyChanged("LatitudeText");
			}
		}

		public string LongitudeText
		{
			get { return GeoRecord.LongitudeText; }
			set
			{
				GeoRecord.LongitudeText = value;
				OnPropertyChanged("LongitudeText");
			}
		}
	}
}
