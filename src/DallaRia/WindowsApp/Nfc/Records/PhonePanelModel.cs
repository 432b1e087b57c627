using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits the number of a PhoneRecord.
	/// </summary>
	internal class PhonePanelModel : RecordPanelModel
	{
		public PhonePanelModel()
		{
			PhoneRecord = new PhoneRecord();
		}

		public PhoneRecord PhoneRecord
		{
			// Null if Record holds another type, making NumberText throw.
			get { return Record as PhoneRecord; }
			set { Record = value; }
		}

		public string NumberText
		{
			get { return PhoneRecord.Number; }
			set
			{
				PhoneRecord.Number = value;
				// Must match the property name.
				this.OnPropertyChanged("NumberText");
			}
		}
	}
}
