/*
 * Queries the update server through UpdateAgent.getNewerVersion before the dialog opens and words
 * the message from the answer; the caller acts on the DialogResult it gets back.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxneLia.SharedCodeCS.UpdateAgentLib
{
	/// <summary>
	/// The Check Updates dialog: asks the update server whether it offers a newer version of the
	/// program and, when it does, whether to close the program and update it now (Yes).
	/// </summary>
	public class FormCheckUpdates : Form
	{
		private Label lblMessage;
		private Button cmdYes;
		private Button cmdNo;

		public FormCheckUpdates()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblMessage = new Label();
			this.cmdYes = new Button();
			this.cmdNo = new Button();
			this.SuspendLayout();
			this.lblMessage.Location = new Point(12, 12);
			this.lblMessage.Size = new Size(376, 56);
			this.cmdYes.DialogResult = DialogResult.Yes;
			this.cmdYes.Location = new Point(232, 76);
			this.cmdYes.Text = "Yes";
			this.cmdNo.DialogResult = DialogResult.No;
			this.cmdNo.Location = new Point(313, 76);
			this.cmdNo.Text = "No";
			this.ClientSize = new Size(400, 110);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.cmdYes);
			this.Controls.Add(this.cmdNo);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.AcceptButton = this.cmdYes;
			this.CancelButton = this.cmdNo;
			this.Text = "Check for Updates";
			this.ResumeLayout(false);
		}

		public DialogResult ShowDialog(string product, string version, string jezebelClusterURL)
		{
			string newVersion = UpdateAgent.getNewerVersion(product, version, jezebelClusterURL);
			if (newVersion == null)
			{
				this.lblMessage.Text = product + " " + version + " is up-to-date.";
				// When there is no newer version, only one button is left, relabelled OK, and it
				// still returns DialogResult.No, so only Yes means update now.
				this.cmdYes.Visible = false;
				this.cmdNo.Text = "OK";
			}
			else
				this.lblMessage.Text = "Version " + newVersion + " of " + product + " is available (this is version " + version + ").\nClose " + product + " and update it now?";
			return ShowDialog();
		}
	}
}
