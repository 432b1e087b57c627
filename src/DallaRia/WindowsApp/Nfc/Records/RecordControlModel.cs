using System;
using DallaRia.NfcOld.Records;
using DallaRia.NfcOld.Records.Windows.Actions;
using DallaRia.UtilityOld.ComponentModel;
using System.Drawing;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Display values for one record; all are derived from Record, which must not be null when any
	/// is read.
	/// </summary>
	internal class RecordControlModel : Model
	{
		private DallaRia.NfcOld.Records.Record record { get; set; }

		public DallaRia.NfcOld.Records.Record Record
		{
			get { return this.record; }
			set
			{
				// Only this setter notifies, since no other property here has a setter.
				this.record = value;
				OnChanged();
			}
		}

		public Image RecordTypeImage
		{
			get { return Record.RecordType.Icon32; }
		}

		public string RecordStringText
		{
			get { return Record.ToString(); }
		}

		public string RecordStringToolTip
		{
			get { return Record.ToJsonPretty(); }
		}

		public string RecordTypeText
		{
			get
			{
				// Customize text  ...
				if (Record.RecordType.Type == typeof(TextRecord))
				{
					TextRecord textRecord = Record as TextRecord;
					return string.Format("{0} ({1}, {2})", Record.RecordType.Name, textRecord.LanguageCode, textRecord.EncodingType);
				}

				if (Record.RecordType.Type == typeof(UriRecord))
				{
					UriRecord uriRecord = Record as UriRecord;
					string uriScheme = uriRecord.Scheme;
					// A null or blank scheme shows just the type name.
					if (!string.IsNullOrWhiteSpace(uriScheme))
					{
						return string.Format("{0} ({1})", Record.RecordType.Name, uriScheme);
					}
					else
					{
						return Record.RecordType.Name;
					}
				}

				return Record.RecordType.Name;
			}
		}

		public string DataLengthText
		{
			get { return string.Format("{0} bytes", Record.DataLength); }
		}

		public bool RecordInvalidVisible
		{
			get { return !Record.IsValid(); }
		}

		public string RecordInvalidToolTip
		{
			get
			{
				System.ComponentModel.DataAnnotations.ValidationException validationException = Record.GetValidationException();
				if (validationException != null)
				{
					return validationException.Message;
				}
				else
				{
					// Null when the record raises no validation exception.
					return null;
				}
			}
		}

		public RecordAction PrimaryAction
		{
			get { return Record.PrimaryAction; }
		}

		public string RecordTypeImageToolTip
		{
			get
			{
				if (PrimaryAction != null)
				{
					return PrimaryAction.Name;
				}
				else
				{
					// Null when the record has no primary action.
					return null;
				}
			}
		}
	}
}
