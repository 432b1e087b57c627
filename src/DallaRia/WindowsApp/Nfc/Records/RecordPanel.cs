using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Edits any record panel model: a label and a text box for each writable ...Text property, and
	/// a combo box for each of TextPanelModel's two choice lists. Every edit is written straight
	/// back to the model.
	/// </summary>
	internal class RecordPanel : UserControl
	{
		private readonly RecordPanelModel model;

		private readonly TableLayoutPanel fTableLayoutPanel = new TableLayoutPanel()
		{
			AutoSize = true,
			ColumnCount = 2,
			Dock = DockStyle.Top,
		};

		public RecordPanel(RecordPanelModel model)
		{
			this.model = model;
			this.fTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.fTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			this.Controls.Add(this.fTableLayoutPanel);

			// The label is the property name without its "Text" suffix, e.g. "Latitude".
			foreach (PropertyInfo property in model.GetType().GetProperties())
			{
				if (property.Name.EndsWith("Text") && property.CanWrite)
				{
					// Bodies and free text are the long values, so they get several lines.
					bool multiline = property.Name == "BodyText" || property.Name == "TextText";
					var textBox = new TextBox()
					{
						Multiline = multiline,
						Height = multiline ? 80 : 20,
						ScrollBars = multiline ? ScrollBars.Vertical : ScrollBars.None,
					};
					this.AddRow(property.Name.Substring(0, property.Name.Length - 4), textBox, "Text", property.Name);
				}
			}

			var textPanelModel = model as TextPanelModel;
			if (textPanelModel != null)
			{
				this.AddComboBox("Encoding", textPanelModel.EncodingTypes, "EncodingTypeValue");
				this.AddComboBox("Language", textPanelModel.LanguageCodes, "LanguageCodeValue");
			}
		}

		/// <summary>
		/// The combo box gets its own BindingContext before its DataSource, so Mono fills it at
		/// once and the binding then selects the model's value.
		/// </summary>
		private void AddComboBox(string label, IList choices, string modelProperty)
		{
			var comboBox = new ComboBox()
			{
				BindingContext = new BindingContext(),
				DropDownStyle = ComboBoxStyle.DropDownList,
				DataSource = choices,
				DisplayMember = "Key",
				ValueMember = "Value",
			};
			this.AddRow(label, comboBox, "SelectedValue", modelProperty);
		}

		private void AddRow(string label, Control control, string controlProperty, string modelProperty)
		{
			control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.fTableLayoutPanel.Controls.Add(new Label() { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
			this.fTableLayoutPanel.Controls.Add(control);
			control.DataBindings.Add(controlProperty, this.model, modelProperty, false, DataSourceUpdateMode.OnPropertyChanged);
		}
	}
}
