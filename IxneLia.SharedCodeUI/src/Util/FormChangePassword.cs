/*
 * Collects a user name, the old password and the new one typed twice, and on OK signs in with the
 * old password through an authenticate request that also carries the new password, waiting for it
 * before going on. The form closes with OK only when the request returns true. Mismatched new
 * entries clear both new-password boxes before any request is sent. A false result clears only the
 * old-password box.
 */
using System;
using System.Windows.Forms;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;

namespace IxneLia.SharedCodeUI.Util
{
	/// <summary>
	/// Help, Change Password, and the forced change after a sign-in that the server answers with
	/// -101: signs in with the old password and the new one, which the server then keeps. A new
	/// password typed twice differently, or a wrong old password, leaves the dialog open.
	/// </summary>
	public class FormChangePassword : System.Windows.Forms.Form
	{
		private Label lblUsername;
		private Label lblOldPassword;
		private Label lblNewPassword;
		private Label lblConfirmPassword;
		private TextBox txtUsername;
		private TextBox txtOldPassword;
		private TextBox txtNewPassword;
		private TextBox txtConfirmPassword;
		private Button bttnOK;
		private Button bttnCancel;

		public FormChangePassword()
		{
			// InitializeComponent creates the controls, so the title and the user name can only be
			// set after it returns.
			InitializeComponent();
			this.Text = "Change Password";
			// The signed-in user; after a sign-in that must change the password first nobody is
			// signed in yet, and the user name is typed.
			if (Managers.Username != null)
			{
				this.txtUsername.Text = Managers.Username;
				this.txtUsername.ReadOnly = true;
			}
		}

		/// <summary>
		/// Lays out the four label and box pairs in rows 28 pixels apart, with labels at y = 15 +
		/// 28i. The confirm row (i = 3) therefore sits at 99, and only the user name box (i = 0)
		/// shows its characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblUsername = new Label();
			this.lblOldPassword = new Label();
			this.lblNewPassword = new Label();
			this.lblConfirmPassword = new Label();
			this.txtUsername = new TextBox();
			this.txtOldPassword = new TextBox();
			this.txtNewPassword = new TextBox();
			this.txtConfirmPassword = new TextBox();
			this.bttnOK = new Button();
			this.bttnCancel = new Button();
			this.SuspendLayout();
			Label[] labels = new Label[] { lblUsername, lblOldPassword, lblNewPassword, lblConfirmPassword };
			TextBox[] boxes = new TextBox[] { txtUsername, txtOldPassword, txtNewPassword, txtConfirmPassword };
			string[] names = new string[] { "Username", "OldPassword", "NewPassword", "ConfirmPassword" };
			string[] texts = new string[] { "&Username:", "&Old password:", "&New password:", "&Confirm new password:" };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].Location = new System.Drawing.Point(12, 15 + 28 * i);
				labels[i].Size = new System.Drawing.Size(130, 20);
				labels[i].Name = "lbl" + names[i];
				labels[i].Text = texts[i];
				boxes[i].Location = new System.Drawing.Point(148, 12 + 28 * i);
				boxes[i].Size = new System.Drawing.Size(160, 20);
				boxes[i].Name = "txt" + names[i];
				boxes[i].TabIndex = i;
				boxes[i].PasswordChar = i == 0 ? '\0' : '*';
				this.Controls.Add(labels[i]);
				this.Controls.Add(boxes[i]);
			}
			this.bttnOK.Location = new System.Drawing.Point(152, 126);
			this.bttnOK.Name = "bttnOK";
			this.bttnOK.TabIndex = 4;
			this.bttnOK.Text = "OK";
			this.bttnOK.Click += new EventHandler(this.bttnOK_Click);
			this.bttnCancel.DialogResult = DialogResult.Cancel;
			this.bttnCancel.Location = new System.Drawing.Point(233, 126);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.TabIndex = 5;
			this.bttnCancel.Text = "Cancel";
			this.AcceptButton = this.bttnOK;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(320, 160);
			this.Controls.Add(this.bttnOK);
			this.Controls.Add(this.bttnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = "FormChangePassword";
			this.ResumeLayout(false);
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			if (txtNewPassword.Text != txtConfirmPassword.Text)
			{
				MessageBox.Show(this, "The new password and its confirmation differ. Please type them again.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtNewPassword.Text = "";
				txtConfirmPassword.Text = "";
				txtNewPassword.Focus();
				return;
			}
			// The handler is given newPassword before Begin starts it, so the sign-in request
			// carries the new password along with the old one; the wait cursor covers the blocking
			// wait that follows.
			AsynchRequestHandlerAuthenticate arh = Managers.AuthenticateAsynch(txtUsername.Text, txtOldPassword.Text);
			arh.newPassword = txtNewPassword.Text;
			Cursor = Cursors.WaitCursor;
			arh.Begin();
			arh.WaitForRequestToComplete();
			Cursor = Cursors.Default;
			if (arh.Exception != null)
			{
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", arh.Exception.Message, arh.Exception, this);
			}
			else if (!arh.Result)
			{
				MessageBox.Show(this, "The username and/or old password is/are invalid. The password was not changed.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtOldPassword.Text = "";
				txtOldPassword.Focus();
			}
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
	}
}
