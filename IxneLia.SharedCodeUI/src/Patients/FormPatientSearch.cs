/*
 * A modal dialog that builds a PatientSearchCriteria from the account combo and four text fields,
 * runs it through Managers.ReportManager.SearchPatients and, when patients come back, stores them
 * and closes with OK. The combo's first item is always the fixed AllAccounts entry, and
 * SelectedTransAccounts turns the current selection into the account names to send. While the
 * request runs the form is disabled and _progressPanel is shown with cancel allowed. The result
 * handlers marshal to the UI thread and re-enable the form; a cancel, an empty result or a failure
 * leaves the dialog open.
 */
using System;
using System.Collections;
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
	/// Tools, Patient Search: searches the patients of one or all of the user's transcription
	/// accounts by MRN, names and date of birth (each a leading part). Closes with OK when the
	/// search found patients; SuperPatients and PatientSearchCriteria then hold the result.
	/// </summary>
	public class FormPatientSearch : System.Windows.Forms.Form
	{
		/// <summary>
		/// Always item 0 of comboTransAcc; SelectedTransAccounts depends on that and skips index 0.
		/// </summary>
		private const string AllAccounts = "(All Accounts)";

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label lbl3DLine;
		private System.Windows.Forms.Label labelAccount;
		private System.Windows.Forms.ComboBox comboTransAcc;
		private System.Windows.Forms.Label labelMRN;
		private System.Windows.Forms.TextBox txtMRN;
		private System.Windows.Forms.Label labelLastName;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.Label labelFirstName;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Label labelDOB;
		private System.Windows.Forms.TextBox txtDOB;
		private System.Windows.Forms.Panel panelWorkArea;
		private System.Windows.Forms.Button bttnSearch;
		private System.Windows.Forms.Button bttnCancel;
		private UsrCtrlServerProgressForDialog _progressPanel;

		/// <summary>
		/// Set only together with _patientSearchCriteria, and only from a completed search that
		/// found at least one patient.
		/// </summary>
		private ArrayList _superPatients = null;
		private PatientSearchCriteria _patientSearchCriteria = null;

		public FormPatientSearch()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.lbl3DLine = new System.Windows.Forms.Label();
			this.labelAccount = new System.Windows.Forms.Label();
			this.comboTransAcc = new System.Windows.Forms.ComboBox();
			this.labelMRN = new System.Windows.Forms.Label();
			this.txtMRN = new System.Windows.Forms.TextBox();
			this.labelLastName = new System.Windows.Forms.Label();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.labelFirstName = new System.Windows.Forms.Label();
			this.txtFirstName = new System.Windows.Forms.TextBox();
			this.labelDOB = new System.Windows.Forms.Label();
			this.txtDOB = new System.Windows.Forms.TextBox();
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
			this.labelTitle.Text = "Search for Patients";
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
			this.labelMRN.Location = new System.Drawing.Point(9, 69);
			this.labelMRN.Size = new System.Drawing.Size(123, 21);
			this.labelMRN.Text = "Patient MRN:";
			this.txtMRN.Location = new System.Drawing.Point(132, 69);
			this.txtMRN.MaxLength = 64;
			this.txtMRN.Name = "txtMRN";
			this.txtMRN.Size = new System.Drawing.Size(150, 20);
			this.txtMRN.TabIndex = 2;
			this.labelLastName.Location = new System.Drawing.Point(9, 96);
			this.labelLastName.Size = new System.Drawing.Size(123, 21);
			this.labelLastName.Text = "Last Name:";
			this.txtLastName.Location = new System.Drawing.Point(132, 96);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(150, 20);
			this.txtLastName.TabIndex = 3;
			this.labelFirstName.Location = new System.Drawing.Point(9, 123);
			this.labelFirstName.Size = new System.Drawing.Size(123, 21);
			this.labelFirstName.Text = "First Name:";
			this.txtFirstName.Location = new System.Drawing.Point(132, 123);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(150, 20);
			this.txtFirstName.TabIndex = 4;
			this.labelDOB.Location = new System.Drawing.Point(9, 150);
			this.labelDOB.Size = new System.Drawing.Size(123, 21);
			this.labelDOB.Text = "Date of Birth:";
			this.txtDOB.Location = new System.Drawing.Point(132, 150);
			this.txtDOB.Name = "txtDOB";
			this.txtDOB.Size = new System.Drawing.Size(150, 20);
			this.txtDOB.TabIndex = 5;
			// 
			// panelWorkArea
			// 
			this.panelWorkArea.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelTitle, this.labelAccount, this.comboTransAcc, this.labelMRN, this.txtMRN, this.labelLastName,
				this.txtLastName, this.labelFirstName, this.txtFirstName, this.labelDOB, this.txtDOB});
			this.panelWorkArea.Location = new System.Drawing.Point(0, 0);
			this.panelWorkArea.Size = new System.Drawing.Size(330, 180);
			// 
			// lbl3DLine
			// 
			this.lbl3DLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl3DLine.Location = new System.Drawing.Point(0, 183);
			this.lbl3DLine.Size = new System.Drawing.Size(330, 2);
			// 
			// bttnSearch
			// 
			this.bttnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnSearch.Location = new System.Drawing.Point(168, 192);
			this.bttnSearch.Name = "bttnSearch";
			this.bttnSearch.TabIndex = 6;
			this.bttnSearch.Text = "&Search";
			this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
			// 
			// bttnCancel
			// 
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnCancel.Location = new System.Drawing.Point(249, 192);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.TabIndex = 7;
			this.bttnCancel.Text = "Ca&ncel";
			// 
			// _progressPanel
			// 
			this._progressPanel.CancelEnabled = false;
			this._progressPanel.DisableCancelAfterClick = true;
			this._progressPanel.Location = new System.Drawing.Point(6, 188);
			this._progressPanel.Size = new System.Drawing.Size(156, 30);
			this._progressPanel.StatusText = "Searching Patients...";
			this._progressPanel.Visible = false;
			// 
			// FormPatientSearch
			// 
			this.AcceptButton = this.bttnSearch;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(330, 222);
			this.Controls.Add(this._progressPanel);
			this.Controls.Add(this.panelWorkArea);
			this.Controls.Add(this.lbl3DLine);
			this.Controls.Add(this.bttnSearch);
			this.Controls.Add(this.bttnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPatientSearch";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Patient Search";
			this.Load += new System.EventHandler(this.FormPatientSearch_Load);
			this.panelWorkArea.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Properties
		/// <summary>
		/// The SuperPatients found; null until a search completes.
		/// </summary>
		public ArrayList SuperPatients
		{
			get { return _superPatients; }
		}

		/// <summary>
		/// Taken from the request handler of the completed search, not from the object built in
		/// bttnSearch_Click; null until a search succeeds.
		/// </summary>
		public PatientSearchCriteria PatientSearchCriteria
		{
			get { return _patientSearchCriteria; }
		}
		#endregion

		private void FormPatientSearch_Load(object sender, System.EventArgs e)
		{
			comboTransAcc.Items.Clear();
			comboTransAcc.Items.Add(AllAccounts);
			foreach (SuperTransAccount sta in Managers.TransAccountManager.GetTransAccounts(RoleFilter.TranscriptionistAndManager))
				comboTransAcc.Items.Add(sta.TransAccount.name);
			// Starts on the all-accounts entry, so a first search covers every account offered.
			comboTransAcc.SelectedIndex = 0;
			txtMRN.Select();
		}

		/// <summary>
		/// "All accounts" sends every account of the user, so no other account's patients are found.
		/// </summary>
		private string[] SelectedTransAccounts()
		{
			ArrayList accounts = new ArrayList();
			// Starts at 1 to skip the AllAccounts entry. With index 0, or -1 when nothing is
			// selected, every account is added; otherwise only the selected one. Example: items
			// [All, A, B, C] with index 2 give {B}, and index 0 gives {A, B, C}. With no accounts
			// at all the array is empty.
			for (int i = 1; i < comboTransAcc.Items.Count; i++)
			{
				if (comboTransAcc.SelectedIndex <= 0 || comboTransAcc.SelectedIndex == i)
					accounts.Add(comboTransAcc.Items[i]);
			}
			return (string[])accounts.ToArray(typeof(string));
		}

		private void bttnSearch_Click(object sender, System.EventArgs e)
		{
			// At least one field must be non-blank; the blank ones are sent as empty strings, not
			// as null.
			if (txtMRN.Text.Trim() == "" && txtLastName.Text.Trim() == "" && txtFirstName.Text.Trim() == "" && txtDOB.Text.Trim() == "")
			{
				MessageBox.Show("Please enter an MRN, a name or a date of birth.", "Patient Search", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			PatientSearchCriteria criteria = new PatientSearchCriteria();
			criteria.mrn = txtMRN.Text.Trim();
			criteria.lastName = txtLastName.Text.Trim();
			criteria.firstName = txtFirstName.Text.Trim();
			criteria.dob = txtDOB.Text.Trim();
			criteria.transAccounts = SelectedTransAccounts();

			AsynchRequestHandlerSearchPatients arh = Managers.ReportManager.SearchPatients(criteria);
			arh.Completed += new AsynchRequestHandler.CompletedEventHandler(arhPatients_Completed);
			arh.Failed += new AsynchRequestHandler.FailedEventHandler(arhPatients_Failed);
			_progressPanel.AsyncRequestHdlr = arh;
			// The search can be cancelled from the progress panel; arhPatients_Completed checks
			// IsCancelled for that case.
			_progressPanel.CancelEnabled = true;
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
			// A cancelled search keeps the dialog open with the fields as entered and leaves any
			// earlier result untouched.
			if (arh.IsCancelled)
				return;
			// An empty result is not an OK close: the user is told, and can change the criteria
			// and search again.
			if (arh.Result.Count == 0)
			{
				MessageBox.Show("No patient was found matching the search criteria.", "No Patient Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			_superPatients = arh.Result;
			_patientSearchCriteria = arh.patientSearchCriteria;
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
			DisableEnableForm(true);
			Exception ex = ((AsynchRequestHandler)sender).Exception;
			IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
		}
	}
}
