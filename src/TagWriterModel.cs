/*
 * Holds the view state of a form that encodes, erases or formats NFC tags, and derives the texts
 * and colours it shows from a few settable values. Mode picks the resource strings for the verbs
 * and the title. IsEncoding and the TagModel's Exception and NfcChip decide the status text and
 * colour, and TagOperationCount feeds the count text. The derived properties are computed again on
 * every read.
 */
using DallaRia.NfcOld;
using DallaRia.NfcOld.Records;
using DallaRia.UtilityOld.ComponentModel;
using DallaRia.WindowsApp;
using DallaRia.WindowsApp.Ndef;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

internal sealed class TagWriterModel : DallaRia.UtilityOld.ComponentModel.Model
{
	#region Fields

	private OperationMode _mode;
	public Record[] Records;
	private TagModel _tagModel;
	private bool _isEncoding;
	private int _tagOperationCount;
	private bool _checkBoxReadOnlyChecked;

	#endregion

	#region Constructors

	public TagWriterModel()
	{
		// The read-only choice starts from the app-wide setting and can then be changed for this
		// model alone.
		CheckBoxReadOnlyChecked = AppState.WindowsApp.MakeNfcTagsReadOnly;
		TagModel = new TagModel();
	}

	#endregion

	#region Enums

	public enum OperationMode
	{
		Encode = 0,
		Erase = 1,
		Format = 2
	}

	#endregion

	#region Properties

	public OperationMode Mode
	{
		get => _mode;
		set => _mode = value;
	}

	public string ModeVerbBefore
	{
		get
		{
			// Any Mode value outside the three named cases falls through and yields null.
			switch (Mode)
			{
				case OperationMode.Encode: return ResourceStrings.GetString(19042);
				case OperationMode.Erase: return ResourceStrings.GetString(19051);
				case OperationMode.Format: return ResourceStrings.GetString(19091);
			}
			return null;
		}
	}

	public string ModeVerbAfter
	{
		get
		{
			switch (Mode)
			{
				case OperationMode.Encode: return ResourceStrings.GetString(19078);
				case OperationMode.Erase: return ResourceStrings.GetString(19086);
				case OperationMode.Format: return ResourceStrings.GetString(19125);
			}
			return null;
		}
	}

	public TagModel TagModel
	{
		get => _tagModel;
		set => _tagModel = value;
	}

	public bool IsEncoding
	{
		get => _isEncoding;
		set => _isEncoding = value;
	}

	public int TagOperationCount
	{
		get => _tagOperationCount;
		set => _tagOperationCount = value;
	}

	/// <summary>
	/// For example, a count of 3 in Encode mode fills the format string 19135 with 3 and the Encode
	/// "after" verb.
	/// </summary>
	public string TagsCountText => string.Format(ResourceStrings.GetString(19135), TagOperationCount, ModeVerbAfter);

	public System.Drawing.Color PanelBackColor => IsEncoding ? Color.LightSteelBlue : SystemColors.Control;

	public string StatusText
	{
		get
		{
			// The checks run in priority order: an encoding in progress, then a stored exception,
			// then a detected chip, then the idle text. StatusForeColor follows the same order.
			if (IsEncoding)
				return string.Format(ResourceStrings.GetString(19112), ModeVerbBefore);

			if (TagModel.Exception != null)
				return TagModel.Exception.Message;

			if (TagModel.NfcChip != null)
				return string.Format(ResourceStrings.GetString(19163), ModeVerbAfter.ToLower());

			return ResourceStrings.GetString(19144);
		}
	}

	public Color StatusForeColor
	{
		get
		{
			if (IsEncoding)
				return SystemColors.ControlText;

			if (TagModel.Exception != null)
				return Color.Red;

			if (TagModel.NfcChip != null)
				return Color.Green;

			return Color.Blue;
		}
	}

	public string FormText
	{
		get
		{
			switch (Mode)
			{
				case OperationMode.Encode: return ResourceStrings.GetString(18708);
				case OperationMode.Erase: return ResourceStrings.GetString(18692);
				case OperationMode.Format: return ResourceStrings.GetString(18699);
			}
			return null;
		}
	}

	/// <summary>
	/// The read-only option only applies to writing, so it is hidden when erasing or formatting.
	/// </summary>
	public bool CheckBoxReadOnlyVisible => Mode == OperationMode.Encode;

	public bool CheckBoxReadOnlyChecked
	{
		get => _checkBoxReadOnlyChecked;
		set => _checkBoxReadOnlyChecked = value;
	}

	#endregion
}
