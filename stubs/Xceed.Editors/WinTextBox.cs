// Stand-in for Xceed.Editors.WinTextBox (a text box control whose inner TextBoxArea holds the text), written
// from its callers in this tree over System.Windows.Forms.TextBox.
using System.Windows.Forms;

namespace Xceed.Editors
{
	public class WinTextBox : UserControl
	{
		private TextBox textBoxArea = new TextBox();

		public WinTextBox()
		{
			textBoxArea.Dock = DockStyle.Fill;
			Controls.Add(textBoxArea);
			Height = textBoxArea.Height;
		}

		public TextBox TextBoxArea
		{
			get { return textBoxArea; }
		}

		public override string Text
		{
			get { return textBoxArea.Text; }
			set { textBoxArea.Text = value; }
		}
	}
}
