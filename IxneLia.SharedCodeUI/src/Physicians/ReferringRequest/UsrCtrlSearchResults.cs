/*
 * Presents the accounts found by a physician search and lets the user either use one of them or
 * create a new user. Setting PhysicianAccounts drives the page. An empty list switches to a
 * no-results layout and fixes the action to CreateNew. A non-empty list turns each Account into a
 * SuperPhysician for the embedded grid, writes the count message and checks the use-existing
 * option. The radio handler keeps ActionToTake and the grid's enabled state in step with that
 * choice, and BeginTransAccountsLookup needs SearchCriteria set first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.Grid;

namespace IxneLia.SharedCodeUI.Physicians.ReferringRequest 
{
	public class UsrCtrlSearchResults : System.Windows.Forms.UserControl
	{

		public enum ActionType
		{
			CreateNew,
			UseSelected
		}

		private System.Windows.Forms.Label lblNumberOfResults;
		private System.Windows.Forms.RadioButton radioUseExisting;
		private UsrCtrlPhysicianGridEnhanced usrCtrlPhysicianGridEnhanced1;
		private System.Windows.Forms.RadioButton radioCreateUser;
		private System.Windows.Forms.Panel panelTopTitle;
		private System.Windows.Forms.Label label2;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Label lblPageTitle;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Starts as CreateNew and is changed only by ShowNoResults, ShowResults and the
		/// use-existing radio handler.
		/// </summary>
		private ActionType _actionToTake = ActionType.CreateNew;
		private ArrayList _physicianAccounts = null;

		// TASK 12175 -2
		private AccountSearchCriteria	_accountSearchCriteria = null;
		
		public UsrCtrlSearchResults()
		{
			InitializeComponent();
			// The handler is attached after InitializeComponent, so the designer's Checked = true
			// on this radio does not fire it, and the action stays CreateNew until accounts are
			// assigned or the user clicks.
			this.radioUseExisting.CheckedChanged += new System.EventHandler(this.radioUseExisting_CheckedChanged);
			this.Load += new EventHandler(UsrCtrlSearchResults_Load);
			// Restricts the grid to one selected row, which matches SelectedPhysician returning a
			// single physician.
			this.usrCtrlPhysicianGridEnhanced1.GridSelectionMode = SelectionMode.One;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblNumberOfResults = new System.Windows.Forms.Label();
			this.radioUseExisting = new System.Windows.Forms.RadioButton();
			this.usrCtrlPhysicianGridEnhanced1 = new IxneLia.SharedCodeUI.Physicians.ReferringRequest.UsrCtrlPhysicianGridEnhanced();
			this.radioCreateUser = new System.Windows.Forms.RadioButton();
			this.panelTopTitle = new System.Windows.Forms.Panel();
			this.lblPageTitle = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panelTopTitle.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblNumberOfResults
			// 
			this.lblNumberOfResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblNumberOfResults.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNumberOfResults.Location = new System.Drawing.Point(21, 65);
			this.lblNumberOfResults.Name = "lblNumberOfResults";
			this.lblNumberOfResults.Size = new System.Drawing.Size(414, 45);
			this.lblNumberOfResults.TabIndex = 8;
			this.lblNumberOfResults.Text = @"TouchType found (x) existing physicians that match your search criteria.  Would you like to of one of the following physicians or would you like to create a new user?";
			// 
			// radioUseExisting
			// 
			this.radioUseExisting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioUseExisting.Checked = true;
			this.radioUseExisting.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioUseExisting.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioUseExisting.Location = new System.Drawing.Point(21, 119);
			this.radioUseExisting.Name = "radioUseExisting";
			this.radioUseExisting.Size = new System.Drawing.Size(414, 24);
			this.radioUseExisting.TabIndex = 5;
			this.radioUseExisting.TabStop = true;
			this.radioUseExisting.Text = "Use the following selected physician below:";
			// 
			// usrCtrlPhysicianGridEnhanced1
			// 
			this.usrCtrlPhysicianGridEnhanced1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usrCtrlPhysicianGridEnhanced1.GridSelectionMode = System.Windows.Forms.SelectionMode.One;
			this.usrCtrlPhysicianGridEnhanced1.Location = new System.Drawing.Point(0, 0);
			this.usrCtrlPhysicianGridEnhanced1.Name = "usrCtrlPhysicianGridEnhanced1";
			this.usrCtrlPhysicianGridEnhanced1.ShowAccountsColumn = true;
			this.usrCtrlPhysicianGridEnhanced1.Size = new System.Drawing.Size(400, 112);
			this.usrCtrlPhysicianGridEnhanced1.TabIndex = 9;
			// 
			// radioCreateUser
			// 
			this.radioCreateUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioCreateUser.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioCreateUser.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioCreateUser.Location = new System.Drawing.Point(18, 275);
			this.radioCreateUser.Name = "radioCreateUser";
			this.radioCreateUser.Size = new System.Drawing.Size(414, 24);
			this.radioCreateUser.TabIndex = 6;
			this.radioCreateUser.Text = "I would like to create a new user in the system.";
			// 
			// panelTopTitle
			// 
			this.panelTopTitle.BackColor = System.Drawing.SystemColors.Window;
			this.panelTopTitle.Controls.Add(this.lblPageTitle);
			this.panelTopTitle.Controls.Add(this.label2);
			this.panelTopTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTopTitle.Name = "panelTopTitle";
			this.panelTopTitle.Size = new System.Drawing.Size(444, 48);
			this.panelTopTitle.TabIndex = 7;
			// 
			// lblPageTitle
			// 
			this.lblPageTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPageTitle.Location = new System.Drawing.Point(12, 9);
			this.lblPageTitle.Name = "lblPageTitle";
			this.lblPageTitle.Size = new System.Drawing.Size(168, 23);
			this.lblPageTitle.TabIndex = 1;
			this.lblPageTitle.Text = "Search Results";
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label2.Location = new System.Drawing.Point(0, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(444, 2);
			this.label2.TabIndex = 0;
			this.label2.Text = "label2";
			// 
			// winPanel1
			// 
			this.winPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.winPanel1.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(3));
			this.winPanel1.Controls.Add(this.usrCtrlPhysicianGridEnhanced1);
			this.winPanel1.Location = new System.Drawing.Point(30, 147);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(402, 114);
			this.winPanel1.TabIndex = 10;
			this.winPanel1.UIStyle = ((Xceed.UI.UIStyle)(0));
			// 
			// UsrCtrlSearchResults
			// 
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.lblNumberOfResults);
			this.Controls.Add(this.radioUseExisting);
			this.Controls.Add(this.radioCreateUser);
			this.Controls.Add(this.panelTopTitle);
			this.Name = "UsrCtrlSearchResults";
			this.Size = new System.Drawing.Size(444, 312);
			this.panelTopTitle.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		public ActionType ActionToTake
		{
			get
			{
				return _actionToTake;
			}
		}
		public ArrayList PhysicianAccounts
		{
			get
			{
				return _physicianAccounts;
			}
			set
			{
				_physicianAccounts = value;

				// A null value is stored, but the labels, radios and ActionToTake are left as they
				// were.
				if( _physicianAccounts != null)
				{
					if( _physicianAccounts.Count == 0 )
					{
						ShowNoResults();
					}
					else
					{
						// The grid is filled before ShowResults makes its panel visible and checks
						// the use-existing option.
						PopulatePhysicians();
						ShowResults();
					}
				}
			}
		}
		// TASK 12175 -2
		public AccountSearchCriteria SearchCriteria
		{
			set
			{
				_accountSearchCriteria = value;
			}
		}

		public IxneLia.SharedCodeCS.Entity.Physicians.SuperPhysician SelectedPhysician
		{
			get
			{
				// Returns null whenever create-new is chosen, even if a grid row is still
				// selected.
				if( this.radioUseExisting.Checked )
				{
					return this.usrCtrlPhysicianGridEnhanced1.SelectedPhysician;
				}
				else
				{
					return null;
				}
			}
		}

		#region TASK 12175 -2. ADD THE METHODS BELOW. THAT MEANS COPY THESE METHODS FROM UsrCtrlAssignedAccounts.
		public void BeginTransAccountsLookup()
		{
			// Set the search criteria
			PhysicianSearchCriteria accountLookupSearchCriteria = new PhysicianSearchCriteria();
			// SearchCriteria must be set before this call, otherwise reading from the null
			// criteria throws a NullReferenceException.
			accountLookupSearchCriteria.firstName = _accountSearchCriteria.firstName;
			accountLookupSearchCriteria.lastName = _accountSearchCriteria.lastName;
			accountLookupSearchCriteria.middleName = _accountSearchCriteria.middleName;
			usrCtrlPhysicianGridEnhanced1.TransAccLookupSearchCriteria = accountLookupSearchCriteria;

			// Kick off the lookup on the transcriptionist lookup panel.
			usrCtrlPhysicianGridEnhanced1.BeginTransAccountLookup();
		}

		public void CancelTransAccountsLookup()
		{
		}
		#endregion

		#region private methods
		private void ShowNoResults()
		{ 
			this.lblPageTitle.Text = "No Physicians Found";
			this.lblNumberOfResults.Text = "TouchType did not find any existing physicians in the IxneLia database  which match your search criteria. Click Next to create a new user account and assign rights to transcription accounts.";

			this.radioCreateUser.Visible = false;
			this.radioUseExisting.Visible = false;
			this.winPanel1.Visible = false;
			// Both radios are hidden, so the handler cannot change this and CreateNew is the only
			// outcome after an empty search.
			_actionToTake = ActionType.CreateNew;
		}
		private void ShowResults()
		{
			// With a count of 1 the message reads "TouchType found 1 physician that matches your
			// search criteria. Would you like to use the following physician or would you like to
			// create a new user?"; a count of 3 takes the plural wording.
			string message = "TouchType found " + _physicianAccounts.Count.ToString() + " ";
			message += ( _physicianAccounts.Count == 1 ) ? "physician that matches " : "physicians that match ";
			message += "your search criteria. ";
			message += "Would you like to use ";
			message += ( _physicianAccounts.Count == 1 ) ? "the following physician" : "one of the following physicians ";
			message += " or would you like to create a new user?";
			this.radioUseExisting.Checked = true;


			this.lblPageTitle.Text = "Search Results";
			this.lblNumberOfResults.Text = message;

			this.radioCreateUser.Visible = true;
			this.radioUseExisting.Visible = true;
			this.winPanel1.Visible = true;
			// Set explicitly because checking an already checked radio raises no CheckedChanged,
			// so the handler would not update the action.
			_actionToTake = ActionType.UseSelected;
		}
		private void PopulatePhysicians()
		{
			ArrayList physicianArrayList = new ArrayList();
			// Every element must be an Account, or the foreach cast throws; the numeric account id
			// is stored as the physician's string id.
			foreach( Account a in _physicianAccounts )
			{
				IxneLia.SharedCodeCS.Entity.Physicians.SuperPhysician physician = 
					new IxneLia.SharedCodeCS.Entity.Physicians.SuperPhysician();
				
				physician.Physician.lastName	= a.lastName;
				physician.Physician.firstName	= a.firstName;
				physician.Physician.middleName	= a.middleName;
				physician.Physician.title		= a.title;
				physician.Physician.faxNumber	= a.fax;
				physician.Physician.pager		= a.pager;
				physician.comment				= a.comment;
				physician.Physician.id			= a.accountId.ToString();
				physicianArrayList.Add( physician );
			}
			this.usrCtrlPhysicianGridEnhanced1.PhysicianArrayList = physicianArrayList;

		}

		#endregion

		#region event handlers
		private void radioUseExisting_CheckedChanged(object sender, System.EventArgs e)
		{
			// Disabling both the panel and the grid while create-new is chosen keeps a row from
			// being picked.
			this.winPanel1.Enabled = radioUseExisting.Checked;
			this.usrCtrlPhysicianGridEnhanced1.Enabled = radioUseExisting.Checked;

			if( radioUseExisting.Checked )
			{
				_actionToTake = ActionType.UseSelected;
			}
			else
			{
				_actionToTake = ActionType.CreateNew;
			}
		}

		public void FocusControl()
		{
			// Focus goes to whichever option is currently checked.
			if( radioUseExisting.Checked )
			{
				radioUseExisting.Select();
				radioUseExisting.Focus();
			}
			else
			{
				radioCreateUser.Select();
				radioCreateUser.Focus();
			}
		}

		// TASK 12175 -2
		private void UsrCtrlSearchResults_Load(object sender, EventArgs e)
		{
		}

		#endregion
	}
}
