using System.Collections.Generic;
using DallaRia.NfcOld.Ndef;
using DallaRia.NfcOld.Records;
using DallaRia.NfcOld.Util;
using System;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits a TextRecord's text, encoding and language, and holds the choices offered for the last
	/// two.
	/// </summary>
	internal class TextPanelModel : RecordPanelModel
	{
		/// <summary>
		/// Both lists are filled once in the constructor, in enum declaration order, labelled by
		/// the enum name.
		/// </summary>
		public List<KeyValuePair<string, EncodingType>> EncodingTypes = new List<KeyValuePair<string, EncodingType>>();
		public List<KeyValuePair<string, NfcTextRecord.LanguageCode>> LanguageCodes = new List<KeyValuePair<string, NfcTextRecord.LanguageCode>>();

		public TextPanelModel()
		{
			TextRecord = new TextRecord();

			foreach (EncodingType encodingType in Enum.GetValues(typeof(EncodingType)))
			{
				EncodingTypes.Add(new KeyValuePair<string, EncodingType>(encodingType.ToString(), encodingType));
			}

			// Unknown is left out so it can never be picked as a language.
			foreach (NfcTextRecord.LanguageCode languageCode in Enum.GetValues(typeof(NfcTextRecord.LanguageCode)))
			{
				if (languageCode != NfcTextRecord.LanguageCode.Unknown)
				{
					LanguageCodes.Add(new KeyValuePair<string, NfcTextRecord.LanguageCode>(languageCode.ToString(), languageCode));
				}
			}
		}

		public TextRecord TextRecord
		{
			// Null if Record holds another type, and then every value property throws.
			get { return Record as TextRecord; }
			set { Record = value; }
		}

		public string TextText
		{
			get { return TextRecord.Text; }
			set
			{
				TextRecord.Text = value;
				OnPropertyChanged("TextText");
			}
		}

		public EncodingType EncodingTypeValue
		{
			get { return TextRecord.EncodingType; }
			set
			{
				TextRecord.EncodingType = value;
				OnPropertyChanged("EncodingTypeValue");
			}
		}

		public NfcTextRecord.LanguageCode LanguageCodeValue
		{
			get { return TextRecord.LanguageCode; }
			set
			{
				TextRecord.LanguageCode = value;
				// Each name must match its property for binding.
				OnPropertyChanged("LanguageCodeValue");
			}
		}
	}
}
