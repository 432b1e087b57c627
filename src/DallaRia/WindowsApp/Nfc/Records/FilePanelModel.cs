using DallaRia.NfcOld.Records;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits the file name of a FileRecord.
	/// </summary>
	internal class FilePanelModel : RecordPanelModel
	{
		public FilePanelModel()
		{
			FileRecord = new FileRecord();
		}

		public FileRecord FileRecord
		{
			// Null if Record holds another type, making FileNameText throw.
			get { return Record as FileRecord; }
			set { Record = value; }
		}

		public string FileNameText
		{
			get { return FileRecord.FileName; }
			set
			{
				FileRecord.FileName = value;
				// Must match the property name for binding.
				OnPropertyChanged("FileNameText");
			}
		}
	}
}
