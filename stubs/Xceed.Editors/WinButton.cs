// Stand-in for Xceed.Editors.WinButton and ButtonType (a button with a predefined look), written from its
// callers in this tree over System.Windows.Forms.Button. Every button type the callers use is a close
// button, so a button with a type shows a cross as its text.
using System.Windows.Forms;

namespace Xceed.Editors
{
	public enum ButtonBackgroundImageType
	{
		Standard,
		CloseWindow
	}

	public enum ButtonImageType
	{
		CloseWindow,
		SmallClose
	}

	public class ButtonType
	{
		private ButtonBackgroundImageType backgroundImageType;
		private ButtonImageType imageType;

		public ButtonType(ButtonBackgroundImageType backgroundImageType, ButtonImageType imageType)
		{
			this.backgroundImageType = backgroundImageType;
			this.imageType = imageType;
		}
	}

	public class WinButton : Button
	{
		private ButtonType buttonType;

		public ButtonType ButtonType
		{
			get { return buttonType; }
			set
			{
				buttonType = value;
				if (value != null)
					Text = "\u00D7";
			}
		}
	}
}
