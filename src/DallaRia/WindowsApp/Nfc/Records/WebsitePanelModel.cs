using DallaRia.NfcOld.Records;
namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits the URL of a WebsiteRecord.
	/// </summary>
	internal class WebsitePanelModel : RecordPanelModel
	{
		public WebsitePanelModel()
		{
			WebsiteRecord = new WebsiteRecord();
		}

		public WebsiteRecord WebsiteRecord
		{
			// Null if Record holds another type, making UrlText throw.
			get { return Record as WebsiteRecord; }
			set { Record = value; }
		}

		public string UrlText
		{
			get { return WebsiteRecord.Url; }
			set
			{
				WebsiteRecord.Url = value;
				// Must match the property name.
				OnPropertyChanged("UrlText");
			}
		}
	}
}
