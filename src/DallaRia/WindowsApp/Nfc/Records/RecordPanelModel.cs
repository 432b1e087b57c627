using DallaRia.NfcOld.Records;
using DallaRia.UtilityOld.ComponentModel;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Base of the record panel models; each subclass edits the record of its own type held here.
	/// </summary>
	internal abstract class RecordPanelModel : Model
	{
		private Record record;

		public Record Record
		{
			get { return this.record; }
			set
			{
				this.record = value;
				OnChanged();
			}
		}
	}
}
