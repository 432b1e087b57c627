using System.Drawing;
using System.Windows.Forms;

namespace DallaRia.WindowsApp.Nfc.Records
{
	/// <summary>
	/// Shown while there is no tag and no records; asks the user to touch a tag.
	/// </summary>
	internal class NoTagPanel : UserControl
	{
		public NoTagPanel()
		{
			this.Controls.Add(new Label()
			{
				Dock = DockStyle.Fill,
				ForeColor = SystemColors.ControlDarkDark,
				Text = "Touch an NFC tag to the reader.",
				TextAlign = ContentAlignment.MiddleCenter,
			});
		}
	}
}
