/*
 * About box whose caption and labels take the product name and version from Application at
 * construction. Its one OK button is both accept and cancel button, so Enter or Esc closes it.
 */
using System;
using System.Windows.Forms;

namespace IxneLia.SharedCodeUI.Util
{
	/// <summary>
	/// Help, About: the name and version of the running program.
	/// </summary>
	public class FormAbout : System.Windows.Forms.Form
	{
		private Label lblProductName;
		private Label lblVersion;
		private Button bttnOK;

		public FormAbout()
		{
			InitializeComponent();
			this.Text = "About " + Application.ProductName;
			this.lblProductName.Text = Application.ProductName;
			this.lblVersion.Text = "Version " + Application.ProductVersion;
		}

		private void InitializeComponent()
		{
			this.lblProductName = new Label();
			this.lblVersion = new Label();
			this.bttnOK = new Button();
			this.SuspendLayout();
			this.lblProductName.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.lblProductName.Location = new System.Drawing.Point(12, 12);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Size = new System.Drawing.Size(296, 28);
			this.lblVersion.Location = new System.Drawing.Point(12, 46);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(296, 20);
			this.bttnOK.DialogResult = DialogResult.OK;
			this.bttnOK.Location = new System.Drawing.Point(233, 76);
			this.bttnOK.Name = "bttnOK";
			this.bttnOK.Text = "OK";
			this.AcceptButton = this.bttnOK;
			this.CancelButton = this.bttnOK;
			this.ClientSize = new System.Drawing.Size(320, 110);
			this.Controls.Add(this.lblProductName);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.bttnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FormAbout";
			this.ResumeLayout(false);
		}
	}
}
