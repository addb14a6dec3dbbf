/*
 * Shows a fixed text under a heading that names the program and, when someone is signed in, the
 * user. Close serves as both accept and cancel and closes with OK.
 */
using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;

namespace IxneLia.SharedCodeUI.Util
{
	/// <summary>
	/// Window, Welcome Screen; the main form also shows it once the first download is in when
	/// the program's ShowWelcomeScreenOnStart option is on.
	/// </summary>
	public class FormWelcomeScreen : System.Windows.Forms.Form
	{
		private Label lblWelcome;
		private Label lblText;
		private Button bttnClose;

		public FormWelcomeScreen()
		{
			InitializeComponent();
			this.Text = Application.ProductName;
			this.lblWelcome.Text = "Welcome to " + Application.ProductName + (Managers.Username == null ? "" : ", " + Managers.Username);
		}

		private void InitializeComponent()
		{
			this.lblWelcome = new Label();
			this.lblText = new Label();
			this.bttnClose = new Button();
			this.SuspendLayout();
			this.lblWelcome.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.lblWelcome.Location = new System.Drawing.Point(12, 12);
			this.lblWelcome.Name = "lblWelcome";
			this.lblWelcome.Size = new System.Drawing.Size(416, 28);
			this.lblText.Location = new System.Drawing.Point(12, 48);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(416, 80);
			this.lblText.Text = "Your voices and reports are in the navigation tree on the left: open a node to see its list, or use Next Voice to take the next voice of the pool.\n\n"
				+ "Window, Welcome Screen shows this screen again; Tools, Options sets whether it shows at start.";
			this.bttnClose.DialogResult = DialogResult.OK;
			this.bttnClose.Location = new System.Drawing.Point(353, 136);
			this.bttnClose.Name = "bttnClose";
			this.bttnClose.Text = "Close";
			this.AcceptButton = this.bttnClose;
			this.CancelButton = this.bttnClose;
			this.ClientSize = new System.Drawing.Size(440, 170);
			this.Controls.Add(this.lblWelcome);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.bttnClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FormWelcomeScreen";
			this.ResumeLayout(false);
		}
	}
}
