/*
 * Shows an empty 300 by 300 form titled with its class name; the component container exists only
 * so that Dispose has something to release.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// Summary description for FormIgnoredBookmarks.
	/// </summary>
	public class FormIgnoredBookmarks : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

	
		public FormIgnoredBookmarks()
		{
			InitializeComponent();
		}

		
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300,300);
			this.Text = "FormIgnoredBookmarks";
		}
		#endregion
	}
}
