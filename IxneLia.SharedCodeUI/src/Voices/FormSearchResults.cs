using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// Summary description for FormSearchResults.
	/// </summary>
	public class FormSearchResults : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Construction
		/// <summary>
		/// Placeholder form with no child controls.
		/// </summary>
		public FormSearchResults()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent always creates the container, so after construction this check
			// only matters if construction failed.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "FormSearchResults";
		}
		#endregion
		#endregion
	}
}
