using System.Windows.Forms;

namespace IxneLia.SharedCodeUI
{
	/// <summary>
	/// Base of the controls the navigation tree opens in a document window.
	/// </summary>
	public class UsrCtrlUserControlFromTree : System.Windows.Forms.UserControl
	{
		public UsrCtrlUserControlFromTree()
		{
			this.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Gives the keyboard to the control's main part when its document window is activated.
		/// </summary>
		public virtual void FocusControl()
		{
			this.Focus();
		}
	}
}
