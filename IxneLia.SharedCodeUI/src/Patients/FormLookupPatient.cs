/*
 * Collects the search fields and sends one SearchPatients request through Managers.ReportManager.
 * While it waits for Completed or Failed, the fields and buttons are disabled. Both handlers may
 * run off the UI thread, so they re-enter themselves through Invoke before touching controls. The
 * chosen patient is stored before the form closes with OK, so callers should read
 * SelectedSuperPatient only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Components;
using IxneLia.SharedCodeUI.Reports;

namespace IxneLia.SharedCodeUI.Patients
{
	/// <summary>
	/// Looks up one patient of a transcription account by MRN and names (each a leading part).
	/// One match is taken at once; several are offered in FormMultiplePatientsFound. Closes with OK
	/// and SelectedSuperPatient once a patient is chosen.
	/// </summary>
	public class FormLookupPatient : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label lbl3DLine;
		private System.Windows.Forms.Label labelAccount;
		private System.Windows.Forms.TextBox txtTransAcc;
		private System.Windows.Forms.Label labelMRN;
		private System.Windows.Forms.TextBox txtMRN;
		private System.Windows.Forms.Label labelLastName;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.Label labelFirstName;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Panel panelWorkArea;
		private System.Windows.Forms.Button bttnSearch;
		private System.Windows.Forms.Button bttnCancel;
		private UsrCtrlServerProgressForDialog _progressPanel;

		/// <summary>
		/// Stays null when a search is cancelled, finds nothing, fails, or when the multiple-match
		/// dialog is dismissed.
		/// </summary>
		private SuperPatient _selectedSuperPatient = null;

		public FormLookupPatient()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.lbl3DLine = new System.Windows.Forms.Label();
			this.labelAccount = new System.Windows.Forms.Label();
			this.txtTransAcc = new System.Windows.Forms.TextBox();
			this.labelMRN = new System.Windows.Forms.Label();
			this.txtMRN = new System.Windows.Forms.TextBox();
			this.labelLastName = new System.Windows.Forms.Label();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.labelFirstName = new System.Windows.Forms.Label();
			this.txtFirstName = new System.Windows.Forms.TextBox();
			this.panelWorkArea = new System.Windows.Forms.Panel();
			this.bttnSearch = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this._progressPanel = new IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog();
			this.panelWorkArea.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(9, 6);
			this.labelTitle.Size = new System.Drawing.Size(300, 23);
			this.labelTitle.Text = "Lookup a Patient";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labels and fields
			// 
			this.labelAccount.Location = new System.Drawing.Point(9, 42);
			this.labelAccount.Size = new System.Drawing.Size(123, 21);
			this.labelAccount.Text = "Transcription Account:";
			this.txtTransAcc.Location = new System.Drawing.Point(132, 42);
			this.txtTransAcc.Name = "txtTransAcc";
			this.txtTransAcc.ReadOnly = true;
			this.txtTransAcc.Size = new System.Drawing.Size(150, 20);
			this.txtTransAcc.TabStop = false;
			this.labelMRN.Location = new System.Drawing.Point(9, 69);
			this.labelMRN.Size = new System.Drawing.Size(123, 21);
			this.labelMRN.Text = "Patient MRN:";
			this.txtMRN.Location = new System.Drawing.Point(132, 69);
			this.txtMRN.MaxLength = 64;
			this.txtMRN.Name = "txtMRN";
			this.txtMRN.Size = new System.Drawing.Size(150, 20);
			this.txtMRN.TabIndex = 1;
			this.labelLastName.Location = new System.Drawing.Point(9, 96);
			this.labelLastName.Size = new System.Drawing.Size(123, 21);
			this.labelLastName.Text = "Last Name:";
			this.txtLastName.Location = new System.Drawing.Point(132, 96);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(150, 20);
			this.txtLastName.TabIndex = 2;
			this.labelFirstName.Location = new System.Drawing.Point(9, 123);
			this.labelFirstName.Size = new System.Drawing.Size(123, 21);
			this.labelFirstName.Text = "First Name:";
			this.txtFirstName.Location = new System.Drawing.Point(132, 123);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(150, 20);
			this.txtFirstName.TabIndex = 3;
			// 
			// panelWorkArea
			// 
			this.panelWorkArea.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelTitle, this.labelAccount, this.txtTransAcc, this.labelMRN, this.txtMRN,
				this.labelLastName, this.txtLastName, this.labelFirstName, this.txtFirstName});
			this.panelWorkArea.Location = new System.Drawing.Point(0, 0);
			this.panelWorkArea.Size = new System.Drawing.Size(330, 153);
			// 
			// lbl3DLine
			// 
			this.lbl3DLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl3DLine.Location = new System.Drawing.Point(0, 156);
			this.lbl3DLine.Size = new System.Drawing.Size(330, 2);
			// 
			// bttnSearch
			// 
			this.bttnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnSearch.Location = new System.Drawing.Point(168, 165);
			this.bttnSearch.Name = "bttnSearch";
			this.bttnSearch.TabIndex = 4;
			this.bttnSearch.Text = "&Find";
			this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
			// 
			// bttnCancel
			// 
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnCancel.Location = new System.Drawing.Point(249, 165);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.TabIndex = 5;
			this.bttnCancel.Text = "Ca&ncel";
			// 
			// _progressPanel
			// 
			this._progressPanel.CancelEnabled = false;
			this._progressPanel.DisableCancelAfterClick = true;
			this._progressPanel.Location = new System.Drawing.Point(6, 161);
			this._progressPanel.Size = new System.Drawing.Size(156, 30);
			this._progressPanel.StatusText = "Searching for Patient...";
			this._progressPanel.Visible = false;
			// 
			// FormLookupPatient
			// 
			this.AcceptButton = this.bttnSearch;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(330, 195);
			this.Controls.Add(this._progressPanel);
			this.Controls.Add(this.panelWorkArea);
			this.Controls.Add(this.lbl3DLine);
			this.Controls.Add(this.bttnSearch);
			this.Controls.Add(this.bttnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLookupPatient";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Lookup Patient";
			this.panelWorkArea.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Properties
		/// <summary>
		/// The account box is read-only, so this setter is the only way to fill it. A search is
		/// refused while the box is empty.
		/// </summary>
		public string StartupTransAccount
		{
			set { txtTransAcc.Text = value; }
		}

		public string StartUpMRN
		{
			set { txtMRN.Text = value; }
		}

		public SuperPatient SelectedSuperPatient
		{
			get { return _selectedSuperPatient; }
		}
		#endregion

		private void bttnSearch_Click(object sender, System.EventArgs e)
		{
			// The account is checked untrimmed, while the other fields are trimmed. At least one
			// of MRN, last name or first name must hold text other than spaces.
			if (txtTransAcc.Text == "" || (txtMRN.Text.Trim() == "" && txtLastName.Text.Trim() == "" && txtFirstName.Text.Trim() == ""))
			{
				MessageBox.Show("Please enter a Patient MRN or name and a Transcription Account.");
				return;
			}
			PatientSearchCriteria criteria = new PatientSearchCriteria();
			criteria.mrn = txtMRN.Text.Trim();
			criteria.lastName = txtLastName.Text.Trim();
			criteria.firstName = txtFirstName.Text.Trim();
			// Blank fields go out as empty strings, not null, and maxRows stays 0.
			criteria.transAccounts = new string[] { txtTransAcc.Text };

			AsynchRequestHandlerSearchPatients arh = Managers.ReportManager.SearchPatients(criteria);
			// The handlers are attached before Begin, so no event can be raised before they are in
			// place.
			arh.Completed += new AsynchRequestHandler.CompletedEventHandler(arhPatients_Completed);
			arh.Failed += new AsynchRequestHandler.FailedEventHandler(arhPatients_Failed);
			_progressPanel.AsyncRequestHdlr = arh;
			_progressPanel.CancelEnabled = true;
			// Find and Cancel are disabled, which leaves the progress panel's cancel, enabled just
			// above, as the only way to stop the search.
			DisableEnableForm(false);
			arh.Begin();
		}

		private void DisableEnableForm(bool enable)
		{
			panelWorkArea.Enabled = enable;
			bttnSearch.Enabled = enable;
			bttnCancel.Enabled = enable;
			_progressPanel.Visible = !enable;
		}

		private void arhPatients_Completed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsynchRequestHandler.CompletedEventHandler(arhPatients_Completed), new object[] { sender, e });
				return;
			}
			AsynchRequestHandlerSearchPatients arh = (AsynchRequestHandlerSearchPatients)sender;
			DisableEnableForm(true);
			if (arh.IsCancelled)
				return;
			if (arh.Result.Count == 0)
			{
				MessageBox.Show("No patient was found matching the MRN or name.", "No Patient Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (arh.Result.Count == 1)
			{
				// A single match is taken without asking, and the list element is cast to
				// SuperPatient.
				_selectedSuperPatient = (SuperPatient)arh.Result[0];
			}
			else
			{
				// Several patients match: the user picks one.
				Patient criteriaPatient = new Patient();
				criteriaPatient.mrn = arh.patientSearchCriteria.mrn;
				criteriaPatient.lastName = arh.patientSearchCriteria.lastName;
				criteriaPatient.firstName = arh.patientSearchCriteria.firstName;
				using (FormMultiplePatientsFound formMultiple = new FormMultiplePatientsFound())
				{
					// The dialog receives the search terms as a Patient, together with the
					// searched accounts. If it is cancelled or returns no patients, this form
					// stays open for another search.
					formMultiple.SelectedPatient = criteriaPatient;
					formMultiple.SelectedTransAccounts = arh.patientSearchCriteria.transAccounts;
					if (formMultiple.ShowDialog(this) != DialogResult.OK || formMultiple.PatientsFound == null || formMultiple.PatientsFound.Length == 0)
						return;
					// Only the first patient the dialog returns is used, wrapped in a new
					// SuperPatient.
					_selectedSuperPatient = new SuperPatient(formMultiple.PatientsFound[0]);
				}
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void arhPatients_Failed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsynchRequestHandler.FailedEventHandler(arhPatients_Failed), new object[] { sender, e });
				return;
			}
			// The form is re-enabled before the error is shown, so the dialog stays usable for a
			// retry.
			DisableEnableForm(true);
			Exception ex = ((AsynchRequestHandler)sender).Exception;
			IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
		}
	}
}
