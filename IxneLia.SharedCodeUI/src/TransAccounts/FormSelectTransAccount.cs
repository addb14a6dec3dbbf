/*
 * Shows the user's transcription accounts, read through the normal role filter, and returns the
 * chosen one. Load fills the list and preselects the first entry. OK and a double-click share one
 * handler, which sets the selection and closes with DialogResult.OK. Cancel closes through its
 * button's DialogResult, leaving SelectedSuperTransAcc null.
 */
using System;
using System.Windows.Forms;

using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeUI.TransAccounts
{
	/// <summary>
	/// Picks one of the user's transcription accounts (File, New Report without a voice).
	/// </summary>
	public class FormSelectTransAccount : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelWarning;
		private System.Windows.Forms.Label labelAccounts;
		private System.Windows.Forms.ListBox listBoxAccounts;
		private System.Windows.Forms.Button bttnOK;
		private System.Windows.Forms.Button bttnCancel;

		/// <summary>
		/// Stays null after Cancel; it is set only in bttnOK_Click.
		/// </summary>
		private SuperTransAccount _selectedSuperTransAcc = null;

		public FormSelectTransAccount()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelWarning = new System.Windows.Forms.Label();
			this.labelAccounts = new System.Windows.Forms.Label();
			this.listBoxAccounts = new System.Windows.Forms.ListBox();
			this.bttnOK = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelWarning
			// 
			this.labelWarning.Location = new System.Drawing.Point(8, 8);
			this.labelWarning.Size = new System.Drawing.Size(272, 32);
			this.labelWarning.Text = "The report will not be attached to a voice.";
			// 
			// labelAccounts
			// 
			this.labelAccounts.Location = new System.Drawing.Point(8, 44);
			this.labelAccounts.Size = new System.Drawing.Size(272, 16);
			this.labelAccounts.Text = "Transcription Account:";
			// 
			// listBoxAccounts
			// 
			this.listBoxAccounts.Location = new System.Drawing.Point(8, 62);
			this.listBoxAccounts.Name = "listBoxAccounts";
			this.listBoxAccounts.Size = new System.Drawing.Size(272, 134);
			this.listBoxAccounts.DoubleClick += new System.EventHandler(this.bttnOK_Click);
			// 
			// bttnOK
			// 
			this.bttnOK.Location = new System.Drawing.Point(124, 206);
			this.bttnOK.Name = "bttnOK";
			this.bttnOK.Text = "OK";
			this.bttnOK.Click += new System.EventHandler(this.bttnOK_Click);
			// 
			// bttnCancel
			// 
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.Location = new System.Drawing.Point(205, 206);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.Text = "Cancel";
			// 
			// FormSelectTransAccount
			// 
			this.AcceptButton = this.bttnOK;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(288, 238);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.labelWarning,
																		  this.labelAccounts,
																		  this.listBoxAccounts,
																		  this.bttnOK,
																		  this.bttnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSelectTransAccount";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Transcription Account";
			this.Load += new System.EventHandler(this.FormSelectTransAccount_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows or hides the line warning that the report gets no voice.
		/// </summary>
		public bool DisplayWarningPanel
		{
			get { return labelWarning.Visible; }
			set { labelWarning.Visible = value; }
		}

		public SuperTransAccount SelectedSuperTransAcc
		{
			get { return _selectedSuperTransAcc; }
		}

		private void FormSelectTransAccount_Load(object sender, System.EventArgs e)
		{
			listBoxAccounts.Items.Clear();
			foreach (SuperTransAccount sta in Managers.TransAccountManager.GetTransAccounts(RoleFilter.Normal))
			{
				listBoxAccounts.Items.Add(sta);
			}
			if (listBoxAccounts.Items.Count > 0)
				listBoxAccounts.SelectedIndex = 0;
		}

		private void bttnOK_Click(object sender, System.EventArgs e)
		{
			_selectedSuperTransAcc = listBoxAccounts.SelectedItem as SuperTransAccount;
			// With an empty list nothing is selected, so OK does nothing and the dialog stays
			// open.
			if (_selectedSuperTransAcc == null)
				return;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
