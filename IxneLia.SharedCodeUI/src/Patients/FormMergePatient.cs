/*
 * A modal dialog that takes a transcription account and two MRNs, sends them to
 * Managers.ReportManager.MergePatient and waits for the asynchronous request to finish.
 * bttnMerge_Click checks the input, attaches both result handlers, disables the form and shows
 * _progressPanel before it calls Begin. The handlers can run off the UI thread, so each one first
 * marshals back through Invoke and re-enables the form. On success the dialog closes with OK; on
 * failure it shows the error and stays open for another try.
 */
using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Components;

namespace IxneLia.SharedCodeUI.Patients
{
	/// <summary>
	/// Tools, Merge Patient: moves the reports, voices and orders of one MRN to another MRN of the
	/// same transcription account (mergePatientMrn); the first patient is gone afterwards. Closes
	/// with OK when the server has merged them.
	/// </summary>
	public class FormMergePatient : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label lbl3DLine;
		private System.Windows.Forms.Label labelAccount;
		private System.Windows.Forms.ComboBox comboTransAcc;
		private System.Windows.Forms.Label labelFromMRN;
		private System.Windows.Forms.TextBox txtFromMRN;
		private System.Windows.Forms.Label labelToMRN;
		private System.Windows.Forms.TextBox txtToMRN;
		private System.Windows.Forms.Panel panelWorkArea;
		private System.Windows.Forms.Button bttnMerge;
		private System.Windows.Forms.Button bttnCancel;
		/// <summary>
		/// Shown in place of the buttons while a request runs; CancelEnabled stays false here, so a
		/// merge can't be cancelled from the dialog.
		/// </summary>
		private UsrCtrlServerProgressForDialog _progressPanel;

		public FormMergePatient()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.lbl3DLine = new System.Windows.Forms.Label();
			this.labelAccount = new System.Windows.Forms.Label();
			this.comboTransAcc = new System.Windows.Forms.ComboBox();
			this.labelFromMRN = new System.Windows.Forms.Label();
			this.txtFromMRN = new System.Windows.Forms.TextBox();
			this.labelToMRN = new System.Windows.Forms.Label();
			this.txtToMRN = new System.Windows.Forms.TextBox();
			this.panelWorkArea = new System.Windows.Forms.Panel();
			this.bttnMerge = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this._progressPanel = new IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog();
			this.panelWorkArea.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(9, 6);
			this.labelTitle.Size = new System.Drawing.Size(312, 23);
			this.labelTitle.Text = "Merge the first patient into the second";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labels and fields
			// 
			this.labelAccount.Location = new System.Drawing.Point(9, 42);
			this.labelAccount.Size = new System.Drawing.Size(123, 21);
			this.labelAccount.Text = "Transcription Account:";
			this.comboTransAcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTransAcc.Location = new System.Drawing.Point(132, 42);
			this.comboTransAcc.Name = "comboTransAcc";
			this.comboTransAcc.Size = new System.Drawing.Size(150, 21);
			this.comboTransAcc.TabIndex = 1;
			this.labelFromMRN.Location = new System.Drawing.Point(9, 69);
			this.labelFromMRN.Size = new System.Drawing.Size(123, 21);
			this.labelFromMRN.Text = "Merge MRN:";
			this.txtFromMRN.Location = new System.Drawing.Point(132, 69);
			this.txtFromMRN.MaxLength = 64;
			this.txtFromMRN.Name = "txtFromMRN";
			this.txtFromMRN.Size = new System.Drawing.Size(150, 20);
			this.txtFromMRN.TabIndex = 2;
			this.labelToMRN.Location = new System.Drawing.Point(9, 96);
			this.labelToMRN.Size = new System.Drawing.Size(123, 21);
			this.labelToMRN.Text = "Into MRN:";
			this.txtToMRN.Location = new System.Drawing.Point(132, 96);
			this.txtToMRN.MaxLength = 64;
			this.txtToMRN.Name = "txtToMRN";
			this.txtToMRN.Size = new System.Drawing.Size(150, 20);
			this.txtToMRN.TabIndex = 3;
			// 
			// panelWorkArea
			// 
			this.panelWorkArea.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelTitle, this.labelAccount, this.comboTransAcc, this.labelFromMRN, this.txtFromMRN,
				this.labelToMRN, this.txtToMRN});
			this.panelWorkArea.Location = new System.Drawing.Point(0, 0);
			this.panelWorkArea.Size = new System.Drawing.Size(330, 126);
			// 
			// lbl3DLine
			// 
			this.lbl3DLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl3DLine.Location = new System.Drawing.Point(0, 129);
			this.lbl3DLine.Size = new System.Drawing.Size(330, 2);
			// 
			// bttnMerge
			// 
			this.bttnMerge.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnMerge.Location = new System.Drawing.Point(168, 138);
			this.bttnMerge.Name = "bttnMerge";
			this.bttnMerge.TabIndex = 4;
			this.bttnMerge.Text = "&Merge";
			this.bttnMerge.Click += new System.EventHandler(this.bttnMerge_Click);
			// 
			// bttnCancel
			// 
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnCancel.Location = new System.Drawing.Point(249, 138);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.TabIndex = 5;
			this.bttnCancel.Text = "Ca&ncel";
			// 
			// _progressPanel
			// 
			this._progressPanel.CancelEnabled = false;
			this._progressPanel.DisableCancelAfterClick = true;
			this._progressPanel.Location = new System.Drawing.Point(6, 134);
			this._progressPanel.Size = new System.Drawing.Size(156, 30);
			this._progressPanel.StatusText = "Merging Patients...";
			this._progressPanel.Visible = false;
			// 
			// FormMergePatient
			// 
			this.AcceptButton = this.bttnMerge;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(330, 168);
			this.Controls.Add(this._progressPanel);
			this.Controls.Add(this.panelWorkArea);
			this.Controls.Add(this.lbl3DLine);
			this.Controls.Add(this.bttnMerge);
			this.Controls.Add(this.bttnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMergePatient";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Merge Patient";
			this.Load += new System.EventHandler(this.FormMergePatient_Load);
			this.panelWorkArea.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void FormMergePatient_Load(object sender, System.EventArgs e)
		{
			comboTransAcc.Items.Clear();
			// Only accounts where the user is transcriptionist or manager are offered, and the
			// combo holds their names, which go to the server as they are.
			foreach (SuperTransAccount sta in Managers.TransAccountManager.GetTransAccounts(RoleFilter.TranscriptionistAndManager))
				comboTransAcc.Items.Add(sta.TransAccount.name);
			// With no accounts nothing is selected, and bttnMerge_Click then refuses to start.
			if (comboTransAcc.Items.Count > 0)
				comboTransAcc.SelectedIndex = 0;
			txtFromMRN.Select();
		}

		private void bttnMerge_Click(object sender, System.EventArgs e)
		{
			string fromMrn = txtFromMRN.Text.Trim();
			string toMrn = txtToMRN.Text.Trim();
			// The trimmed MRNs are compared case-sensitively, so "A1" and "a1" count as two
			// different MRNs.
			if (comboTransAcc.SelectedItem == null || fromMrn == "" || toMrn == "" || fromMrn == toMrn)
			{
				MessageBox.Show("Please enter two different MRNs of a Transcription Account.", "Merge Patient", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			AsynchRequestHandlerMergePatient arh = Managers.ReportManager.MergePatient(fromMrn, toMrn, (string)comboTransAcc.SelectedItem);
			arh.Completed += new AsynchRequestHandler.CompletedEventHandler(arhMerge_Completed);
			arh.Failed += new AsynchRequestHandler.FailedEventHandler(arhMerge_Failed);
			// Both handlers are attached before Begin so that a quick answer is not missed.
			_progressPanel.AsyncRequestHdlr = arh;
			_progressPanel.CancelEnabled = false;
			// Cancel is disabled too, so the dialog can't be dismissed through its Cancel button
			// while the merge runs.
			DisableEnableForm(false);
			arh.Begin();
		}

		private void DisableEnableForm(bool enable)
		{
			panelWorkArea.Enabled = enable;
			bttnMerge.Enabled = enable;
			bttnCancel.Enabled = enable;
			_progressPanel.Visible = !enable;
		}

		private void arhMerge_Completed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsynchRequestHandler.CompletedEventHandler(arhMerge_Completed), new object[] { sender, e });
				return;
			}
			DisableEnableForm(true);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void arhMerge_Failed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsynchRequestHandler.FailedEventHandler(arhMerge_Failed), new object[] { sender, e });
				return;
			}
			DisableEnableForm(true);
			// On failure the form stays open with its entries, so the user can correct them and
			// merge again.
			Exception ex = ((AsynchRequestHandler)sender).Exception;
			IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unable to Merge", ex.Message, ex, this);
		}
	}
}
