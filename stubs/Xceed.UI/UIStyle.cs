// Stand-in for Xceed.UI.UIStyle (Xceed's WinForms look setting), written from its callers in this tree.
// The stand-in controls keep the value; they draw in the plain Windows Forms look whatever it is.
namespace Xceed.UI
{
	public enum UIStyle
	{
		Default,
		Office2003,
		Office2007,
		WindowsXP
	}
}
