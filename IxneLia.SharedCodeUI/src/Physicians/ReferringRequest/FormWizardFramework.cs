/*
 * Runs a four-page wizard in one dialog: all pages live in panelPages, and ShowPage makes just one
 * visible, records it in _page and sets the buttons. Next drives the flow: the name search runs on
 * the server, then the trans-account list is filled, then either the chosen account or a newly
 * created one is associated with the checked routings. Server calls go through BeginRequest, which
 * disables the form and shows the progress panel until a completed or failed handler re-enables it
 * on the UI thread. _account and _accountRoutings carry the choices from the account page to the
 * association request.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Components;

namespace IxneLia.SharedCodeUI.Physicians.ReferringRequest
{
	/// <summary>
	/// Tools, Referring Request: a wizard that makes a referring physician's reports reach him.
	/// Its pages: the physician's name, the accounts of that name (UsrCtrlSearchResults: use one
	/// or create a new account), the transcription accounts routed and faxed to him
	/// (UsrCtrlTransAccList) and the outcome (UsrCtrlConclusions), from which another can be made.
	/// </summary>
	public class FormWizardFramework : System.Windows.Forms.Form
	{
		/// <summary>
		/// The pages in the order Next walks them; _page holds the current one and steers both
		/// bttnNext_Click and arh_Failed.
		/// </summary>
		private enum Page { Criteria, SearchResults, TransAccounts, Conclusions }

		private System.Windows.Forms.Panel panelPages;
		private System.Windows.Forms.Panel panelCriteria;
		private System.Windows.Forms.Panel panelTransAccounts;
		private System.Windows.Forms.Label labelCriteriaTitle;
		private System.Windows.Forms.Label labelTransAccountsTitle;
		private System.Windows.Forms.Label labelFirstName;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Label labelMiddleName;
		private System.Windows.Forms.TextBox txtMiddleName;
		private System.Windows.Forms.Label labelLastName;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label labelFax;
		private System.Windows.Forms.TextBox txtFax;
		private UsrCtrlSearchResults usrCtrlSearchResults;
		private UsrCtrlTransAccList usrCtrlTransAccList;
		private UsrCtrlConclusions usrCtrlConclusions;
		private System.Windows.Forms.Label lbl3DLine;
		private System.Windows.Forms.Button bttnBack;
		private System.Windows.Forms.Button bttnNext;
		private System.Windows.Forms.Button bttnCancel;
		/// <summary>
		/// Visible only while a server request runs, in the space left of the buttons; its cancel
		/// button is disabled.
		/// </summary>
		private UsrCtrlServerProgressForDialog _progressPanel;

		private Page _page = Page.Criteria;
		/// <summary>
		/// Set on the TransAccounts page, either from the search results or from the account just
		/// created, and sent with _accountRoutings in the association request.
		/// </summary>
		private Account _account = null;
		private AccountRouting[] _accountRoutings = null;

		public FormWizardFramework()
		{
			InitializeComponent();
			// Without this call all four docked pages would be visible at once; it also puts focus
			// in the last-name box.
			ShowPage(Page.Criteria);
		}

		private void InitializeComponent()
		{
			this.panelPages = new System.Windows.Forms.Panel();
			this.panelCriteria = new System.Windows.Forms.Panel();
			this.panelTransAccounts = new System.Windows.Forms.Panel();
			this.labelCriteriaTitle = new System.Windows.Forms.Label();
			this.labelTransAccountsTitle = new System.Windows.Forms.Label();
			this.labelFirstName = new System.Windows.Forms.Label();
			this.txtFirstName = new System.Windows.Forms.TextBox();
			this.labelMiddleName = new System.Windows.Forms.Label();
			this.txtMiddleName = new System.Windows.Forms.TextBox();
			this.labelLastName = new System.Windows.Forms.Label();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.labelFax = new System.Windows.Forms.Label();
			this.txtFax = new System.Windows.Forms.TextBox();
			this.usrCtrlSearchResults = new IxneLia.SharedCodeUI.Physicians.ReferringRequest.UsrCtrlSearchResults();
			this.usrCtrlTransAccList = new IxneLia.SharedCodeUI.Physicians.ReferringRequest.UsrCtrlTransAccList();
			this.usrCtrlConclusions = new IxneLia.SharedCodeUI.Physicians.ReferringRequest.UsrCtrlConclusions();
			this.lbl3DLine = new System.Windows.Forms.Label();
			this.bttnBack = new System.Windows.Forms.Button();
			this.bttnNext = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this._progressPanel = new IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog();
			this.panelPages.SuspendLayout();
			this.panelCriteria.SuspendLayout();
			this.panelTransAccounts.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCriteria
			// 
			this.labelCriteriaTitle.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold);
			this.labelCriteriaTitle.Location = new System.Drawing.Point(12, 9);
			this.labelCriteriaTitle.Size = new System.Drawing.Size(420, 36);
			this.labelCriteriaTitle.Text = "Referring Physician: enter the physician's name to look for an existing account.";
			this.labelFirstName.Location = new System.Drawing.Point(21, 60);
			this.labelFirstName.Size = new System.Drawing.Size(100, 21);
			this.labelFirstName.Text = "First Name:";
			this.txtFirstName.Location = new System.Drawing.Point(132, 60);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(180, 20);
			this.txtFirstName.TabIndex = 1;
			this.labelMiddleName.Location = new System.Drawing.Point(21, 87);
			this.labelMiddleName.Size = new System.Drawing.Size(100, 21);
			this.labelMiddleName.Text = "Middle Name:";
			this.txtMiddleName.Location = new System.Drawing.Point(132, 87);
			this.txtMiddleName.Name = "txtMiddleName";
			this.txtMiddleName.Size = new System.Drawing.Size(180, 20);
			this.txtMiddleName.TabIndex = 2;
			this.labelLastName.Location = new System.Drawing.Point(21, 114);
			this.labelLastName.Size = new System.Drawing.Size(100, 21);
			this.labelLastName.Text = "Last Name:";
			this.txtLastName.Location = new System.Drawing.Point(132, 114);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(180, 20);
			this.txtLastName.TabIndex = 3;
			this.labelTitle.Location = new System.Drawing.Point(21, 141);
			this.labelTitle.Size = new System.Drawing.Size(100, 21);
			this.labelTitle.Text = "Title:";
			this.txtTitle.Location = new System.Drawing.Point(132, 141);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(80, 20);
			this.txtTitle.TabIndex = 4;
			this.labelFax.Location = new System.Drawing.Point(21, 168);
			this.labelFax.Size = new System.Drawing.Size(100, 21);
			this.labelFax.Text = "Fax Number:";
			this.txtFax.Location = new System.Drawing.Point(132, 168);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(180, 20);
			this.txtFax.TabIndex = 5;
			this.panelCriteria.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelCriteriaTitle, this.labelFirstName, this.txtFirstName, this.labelMiddleName, this.txtMiddleName,
				this.labelLastName, this.txtLastName, this.labelTitle, this.txtTitle, this.labelFax, this.txtFax});
			this.panelCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// panelTransAccounts
			// 
			this.labelTransAccountsTitle.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold);
			this.labelTransAccountsTitle.Location = new System.Drawing.Point(12, 9);
			this.labelTransAccountsTitle.Size = new System.Drawing.Size(420, 36);
			this.labelTransAccountsTitle.Text = "Transcription Accounts: route the reports of the checked accounts to the physician, and fax them where a number is given.";
			this.usrCtrlTransAccList.Location = new System.Drawing.Point(12, 54);
			this.usrCtrlTransAccList.Name = "usrCtrlTransAccList";
			this.panelTransAccounts.Controls.Add(this.labelTransAccountsTitle);
			this.panelTransAccounts.Controls.Add(this.usrCtrlTransAccList);
			this.panelTransAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// panelPages
			// 
			this.usrCtrlSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usrCtrlSearchResults.Name = "usrCtrlSearchResults";
			this.usrCtrlConclusions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usrCtrlConclusions.Name = "usrCtrlConclusions";
			this.panelPages.Controls.Add(this.panelCriteria);
			this.panelPages.Controls.Add(this.usrCtrlSearchResults);
			this.panelPages.Controls.Add(this.panelTransAccounts);
			this.panelPages.Controls.Add(this.usrCtrlConclusions);
			this.panelPages.Location = new System.Drawing.Point(0, 0);
			this.panelPages.Size = new System.Drawing.Size(501, 312);
			// 
			// lbl3DLine
			// 
			this.lbl3DLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl3DLine.Location = new System.Drawing.Point(0, 315);
			this.lbl3DLine.Size = new System.Drawing.Size(501, 2);
			// 
			// bttnBack
			// 
			this.bttnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnBack.Location = new System.Drawing.Point(258, 324);
			this.bttnBack.Name = "bttnBack";
			this.bttnBack.TabIndex = 10;
			this.bttnBack.Text = "< &Back";
			this.bttnBack.Click += new System.EventHandler(this.bttnBack_Click);
			// 
			// bttnNext
			// 
			this.bttnNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnNext.Location = new System.Drawing.Point(336, 324);
			this.bttnNext.Name = "bttnNext";
			this.bttnNext.TabIndex = 11;
			this.bttnNext.Text = "&Next >";
			this.bttnNext.Click += new System.EventHandler(this.bttnNext_Click);
			// 
			// bttnCancel
			// 
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnCancel.Location = new System.Drawing.Point(417, 324);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.TabIndex = 12;
			this.bttnCancel.Text = "Ca&ncel";
			// 
			// _progressPanel
			// 
			this._progressPanel.CancelEnabled = false;
			this._progressPanel.DisableCancelAfterClick = true;
			this._progressPanel.Location = new System.Drawing.Point(6, 320);
			this._progressPanel.Size = new System.Drawing.Size(240, 30);
			this._progressPanel.Visible = false;
			// 
			// FormWizardFramework
			// 
			this.AcceptButton = this.bttnNext;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(501, 354);
			this.Controls.Add(this._progressPanel);
			this.Controls.Add(this.panelPages);
			this.Controls.Add(this.lbl3DLine);
			this.Controls.Add(this.bttnBack);
			this.Controls.Add(this.bttnNext);
			this.Controls.Add(this.bttnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormWizardFramework";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Referring Request";
			this.panelPages.ResumeLayout(false);
			this.panelCriteria.ResumeLayout(false);
			this.panelTransAccounts.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Pages
		private void ShowPage(Page page)
		{
			_page = page;
			panelCriteria.Visible = page == Page.Criteria;
			usrCtrlSearchResults.Visible = page == Page.SearchResults;
			panelTransAccounts.Visible = page == Page.TransAccounts;
			usrCtrlConclusions.Visible = page == Page.Conclusions;
			// Back exists only on the two middle pages, because Criteria has nothing before it and
			// Conclusions follows the finished server steps.
			bttnBack.Enabled = page == Page.SearchResults || page == Page.TransAccounts;
			bttnNext.Enabled = true;
			bttnCancel.Enabled = page != Page.Conclusions;
			// On Conclusions the Next button acts as Finish and Cancel is disabled, so the dialog
			// can only end through bttnNext_Click.
			bttnNext.Text = page == Page.Conclusions ? "&Finish" : "&Next >";
			if (page == Page.Criteria)
				txtLastName.Select();
			else if (page == Page.SearchResults)
				usrCtrlSearchResults.FocusControl();
		}

		private void bttnBack_Click(object sender, System.EventArgs e)
		{
			// Back from TransAccounts returns to SearchResults; from SearchResults it returns to
			// Criteria, keeping the typed name.
			ShowPage(_page == Page.TransAccounts ? Page.SearchResults : Page.Criteria);
		}

		private void bttnNext_Click(object sender, System.EventArgs e)
		{
			switch (_page)
			{
				case Page.Criteria:
					// Only the last name is required; the first and middle names may be empty and
					// are still sent trimmed.
					if (txtLastName.Text.Trim() == "")
					{
						MessageBox.Show("Please enter the physician's last name.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					AccountSearchCriteria criteria = new AccountSearchCriteria();
					criteria.firstName = txtFirstName.Text.Trim();
					criteria.middleName = txtMiddleName.Text.Trim();
					criteria.lastName = txtLastName.Text.Trim();
					// The results page gets the criteria before the search starts; the page
					// changes only when arhSearchAccounts_Completed runs.
					usrCtrlSearchResults.SearchCriteria = criteria;
					BeginRequest(Managers.TransAccountManager.SearchAccounts(criteria), "Searching for Physicians...",
						new AsynchRequestHandler.CompletedEventHandler(arhSearchAccounts_Completed));
					break;
				case Page.SearchResults:
					SuperPhysician selected = usrCtrlSearchResults.SelectedPhysician;
					if (usrCtrlSearchResults.ActionToTake == UsrCtrlSearchResults.ActionType.UseSelected && selected == null)
					{
						MessageBox.Show("Please select a physician.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					// The fax prefilled in the list comes from the selected physician when one is
					// selected, and otherwise from the fax typed on the criteria page.
					usrCtrlTransAccList.PopulateTransAccounts(Managers.TransAccountManager.GetTransAccounts(RoleFilter.TranscriptionistAndManager),
						selected == null ? txtFax.Text.Trim() : selected.Physician.faxNumber);
					ShowPage(Page.TransAccounts);
					break;
				case Page.TransAccounts:
					// Only checked accounts come back as routings; with none checked, the page
					// stays.
					_accountRoutings = usrCtrlTransAccList.GetAccountRoutings();
					if (_accountRoutings.Length == 0)
					{
						MessageBox.Show("Please check at least one transcription account.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					// An existing account goes straight to the association. A new one is built
					// from the criteria fields and created first, and the server's result replaces
					// _account in arhCreateAccount_Completed before the association starts.
					if (usrCtrlSearchResults.ActionToTake == UsrCtrlSearchResults.ActionType.UseSelected)
					{
						_account = SelectedAccount();
						BeginAssociation();
					}
					else
					{
						_account = new Account();
						_account.firstName = txtFirstName.Text.Trim();
						_account.middleName = txtMiddleName.Text.Trim();
						_account.lastName = txtLastName.Text.Trim();
						_account.title = txtTitle.Text.Trim();
						_account.fax = txtFax.Text.Trim();
						BeginRequest(Managers.TransAccountManager.CreateAccount(_account), "Creating the Account...",
							new AsynchRequestHandler.CompletedEventHandler(arhCreateAccount_Completed));
					}
					break;
				case Page.Conclusions:
					// Create Another resets its own check box and clears every TextBox on the
					// criteria panel, then starts over at Criteria.
					if (usrCtrlConclusions.checkCreateAnother.Checked)
					{
						usrCtrlConclusions.checkCreateAnother.Checked = false;
						foreach (Control c in panelCriteria.Controls)
						{
							if (c is TextBox)
								c.Text = "";
						}
						ShowPage(Page.Criteria);
					}
					else
					{
						this.DialogResult = DialogResult.OK;
						this.Close();
					}
					break;
			}
		}

		/// <summary>
		/// The search results' physicians carry their account's id.
		/// </summary>
		private Account SelectedAccount()
		{
			// Matches the selected physician to an account by comparing the account id, as a
			// string, with the physician's id; returns null when none matches.
			foreach (Account a in usrCtrlSearchResults.PhysicianAccounts)
			{
				if (a.accountId.ToString() == usrCtrlSearchResults.SelectedPhysician.Physician.id)
					return a;
			}
			return null;
		}
		#endregion

		#region Server requests
		/// <summary>
		/// Each request gets its own step-specific Completed handler, while arh_Failed serves the
		/// search, creation and association alike. The form is disabled before Begin, so no second
		/// request can start while this one runs.
		/// </summary>
		private void BeginRequest(AsynchRequestHandler arh, string statusText, AsynchRequestHandler.CompletedEventHandler completed)
		{
			arh.Completed += completed;
			arh.Failed += new AsynchRequestHandler.FailedEventHandler(arh_Failed);
			_progressPanel.AsyncRequestHdlr = arh;
			_progressPanel.StatusText = statusText;
			DisableEnableForm(false);
			arh.Begin();
		}

		private void DisableEnableForm(bool enable)
		{
			panelPages.Enabled = enable;
			// Back follows the same rule as ShowPage, so re-enabling never turns it on for
			// Criteria or Conclusions. The progress panel is visible exactly while the form is
			// disabled.
			bttnBack.Enabled = enable && (_page == Page.SearchResults || _page == Page.TransAccounts);
			bttnNext.Enabled = enable;
			bttnCancel.Enabled = enable;
			_progressPanel.Visible = !enable;
		}

		private void BeginAssociation()
		{
			BeginRequest(Managers.TransAccountManager.CreateReferringAccountAssociation(_account, _accountRoutings), "Assigning the Accounts...",
				new AsynchRequestHandler.CompletedEventHandler(arhAssociation_Completed));
		}

		private void arhSearchAccounts_Completed(object sender, EventArgs e)
		{
			// Completion may arrive off the UI thread, so the handler re-invokes itself on that
			// thread before touching controls; the other handlers do the same.
			if (this.InvokeRequired)
			{
				this.Invoke(new AsynchRequestHandler.CompletedEventHandler(arhSearchAccounts_Completed), new object[] { sender, e });
				return;
			}
			DisableEnableForm(true);
			ArrayList accounts = ((AsynchRequestHandlerSearchAccounts)sender).Result;
			usrCtrlSearchResults.PhysicianAccounts = accounts;
			// Only when at least one account is found does the results page start its own
			// trans-account lookup; an empty result still shows the page.
			if (accounts.Count > 0)
				usrCtrlSearchResults.BeginTransAccountsLookup();
			ShowPage(Page.SearchResults);
		}

		private void arhCreateAccount_Completed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsynchRequestHandler.CompletedEventHandler(arhCreateAccount_Completed), new object[] { sender, e });
				return;
			}
			// The form stays disabled here, because the association request started next goes
			// through BeginRequest again.
			_account = ((AsynchRequestHandlerCreateAccount)sender).Result;
			BeginAssociation();
		}

		private void arhAssociation_Completed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsynchRequestHandler.CompletedEventHandler(arhAssociation_Completed), new object[] { sender, e });
				return;
			}
			DisableEnableForm(true);
			usrCtrlConclusions.TransactionOutcome = UsrCtrlConclusions.OutcomeType.Success;
			ShowPage(Page.Conclusions);
		}

		/// <summary>
		/// A failed search is shown and the page stays; a failed account or association ends on
		/// the conclusion page.
		/// </summary>
		private void arh_Failed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AsynchRequestHandler.FailedEventHandler(arh_Failed), new object[] { sender, e });
				return;
			}
			DisableEnableForm(true);
			Exception ex = ((AsynchRequestHandler)sender).Exception;
			// The current page tells which request failed: the search runs while _page is still
			// Criteria, while creation and association run from TransAccounts.
			if (_page == Page.Criteria)
			{
				IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
				return;
			}
			usrCtrlConclusions.TransactionOutcome = UsrCtrlConclusions.OutcomeType.Failure;
			ShowPage(Page.Conclusions);
		}
		#endregion
	}
}
