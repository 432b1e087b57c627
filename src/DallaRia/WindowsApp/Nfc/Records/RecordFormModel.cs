using System.Drawing;
using DallaRia.NfcOld.Records;
using DallaRia.UtilityOld.ComponentModel;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// State for the add/edit record form; RecordType must be set before any derived property is
	/// read.
	/// </summary>
	internal class RecordFormModel : Model
	{
		public RecordType RecordType { get; set; }

		/// <summary>
		/// Picks the "Edit" title over the "New" one.
		/// </summary>
		public bool HasRecord { get; set; }

		public string FormText
		{
			get
			{
				if (HasRecord)
				{
					return string.Format("Edit {0} Record", RecordType.Name);
				}
				else
				{
					return string.Format("New {0} Record", RecordType.Name);
				}
			}
		}

		public string GroupBoxRecordText
		{
			get { return RecordType.Name; }
		}

		public bool ErrorVisible
		{
			get { return !IsRecordValid; }
		}

		/// <summary>
		/// Defaults to false, so a fresh model shows the error and disables OK until this is set.
		/// </summary>
		public bool IsRecordValid { get; set; }

		public string MessageText
		{
			get
			{
				if (IsRecordValid)
				{
					return string.Format("The {0} record is valid.", RecordType.Name.ToLower());
				}
				else
				{
					// Shown as given, so a null RecordError leaves the message empty.
					return RecordError;
				}
			}
		}

		public Color MessageForeColor
		{
			get
			{
				if (IsRecordValid)
				{
					return Color.Green;
				}
				else
				{
					return Color.Red;
				}
			}
		}

		public string RecordError { get; set; }

		public bool ButtonOKEnabled
		{
			// An invalid record can never be confirmed.
			get { return IsRecordValid; }
		}

		public int RecordDataLength { get; set; }

		public string DataLengthText
		{
			// 12 gives "12 bytes".
			get { return string.Format("{0} bytes", RecordDataLength); }
		}

		public Image RecordTypeImage
		{
			get { return RecordType.Icon48; }
		}

		public string RecordTypeName
		{
			get { return RecordType.Name; }
		}

		public string RecordTypeDescription
		{
			get { return RecordType.Description; }
		}
	}
}
