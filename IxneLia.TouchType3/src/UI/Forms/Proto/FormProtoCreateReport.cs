using System;
using System.Windows.Forms;

namespace IxneLia.TouchType3.UI.Forms.Proto
{
	/// <summary>
	/// Prototype of the Create Report window; the Ass harness shows it modelessly.
	/// </summary>
	public class FormProtoCreateReport : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormProtoCreateReport()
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
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			// 
			// FormProtoCreateReport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "FormProtoCreateReport";
			this.Text = "Create Report";
		}
		#endregion
	}
}
