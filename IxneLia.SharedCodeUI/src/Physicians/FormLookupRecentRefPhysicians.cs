/*
 * A modal dialog looks up a patient by MRN within a transcription account, then fetches that
 * patient's recent referring physicians so the user can pick some. A search starts from the Find
 * button, or from setting StartUpMRN when both fields are filled, and runs two asynchronous server
 * requests in a chain: the patient request's completion handler starts the physician request with
 * the patient it found. While a request runs, the work area and OK/Cancel are disabled and a
 * progress panel is shown; SearchDone restores them when the chain ends with a result, no match or
 * an error. On OK or a grid double-click, selected physicians whose id is not already in
 * SelectedSuperPhysicians are appended, and the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using IxneLia.SharedCodeUI.Patients;
using System.Timers;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeUI.Components;

namespace IxneLia.SharedCodeUI.Physicians
{
	public class FormLookupRecentRefPhysicians : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelWorkArea;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelSearch;
		private System.Windows.Forms.Button bttnSearch;
		private System.Windows.Forms.Label lblPatientName;
		private System.Windows.Forms.TextBox txtMRN;
		private System.Windows.Forms.Button bttnOk;
		private System.Windows.Forms.Button bttnCancel;
		private System.Windows.Forms.Label lbl3DLine;
		private UsrCtrlServerProgressForDialog _progressPanel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.LinkLabel linkLabelLookUp;
		private System.Windows.Forms.Panel panel2;
		private System.Timers.Timer timerLookupRoutingSlips;
		private Xceed.Editors.WinPanel winPanelPhysiciansGrid;
		private System.Windows.Forms.Label labelSelectPhysicians;
		private System.Windows.Forms.Label labelLookupRefPhysicians;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtTransAcc;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblResultsCount;
		private UsrCtrlPhysicianGrid usrCtrlPhysicianGrid;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Account sent with the patient request; it is written only through StartupTransAccount,
		/// and the read-only box mirrors it.
		/// </summary>
		private string _startupTransAccount = "";
		/// <summary>
		/// Accumulates chosen physicians; OK appends to whatever list is here instead of replacing
		/// it, and a null list means nothing is added.
		/// </summary>
		private ArrayList _selectedSuperPhysicians = new ArrayList();
		
		#region Code for constructors and initialization
		public FormLookupRecentRefPhysicians()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Once the grid gets focus, Enter accepts the dialog; Load first makes Enter run the
			// search from the MRN box.
			this.usrCtrlPhysicianGrid.Enter += new System.EventHandler(this.usrCtrlPhysicianGrid_Enter);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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
		
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelWorkArea = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.winPanelPhysiciansGrid = new Xceed.Editors.WinPanel();
			this.usrCtrlPhysicianGrid = new IxneLia.SharedCodeUI.Physicians.UsrCtrlPhysicianGrid();
			this.labelSelectPhysicians = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblResultsCount = new System.Windows.Forms.Label();
			this.panelSearch = new System.Windows.Forms.Panel();
			this.txtTransAcc = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.linkLabelLookUp = new System.Windows.Forms.LinkLabel();
			this.lblPatientName = new System.Windows.Forms.Label();
			this.txtMRN = new System.Windows.Forms.TextBox();
			this.bttnSearch = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.panelTop = new System.Windows.Forms.Panel();
			this.labelLookupRefPhysicians = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.bttnOk = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.lbl3DLine = new System.Windows.Forms.Label();
			this._progressPanel = new IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog();
			this.timerLookupRoutingSlips = new System.Timers.Timer();
			this.panelWorkArea.SuspendLayout();
			this.panel1.SuspendLayout();
			this.winPanelPhysiciansGrid.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelSearch.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.timerLookupRoutingSlips.BeginInit();
			this.SuspendLayout();
			// 
			// panelWorkArea
			// 
			this.panelWorkArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelWorkArea.Controls.Add(this.panel1);
			this.panelWorkArea.Controls.Add(this.panelSearch);
			this.panelWorkArea.Controls.Add(this.panelTop);
			this.panelWorkArea.Location = new System.Drawing.Point(0, 0);
			this.panelWorkArea.Name = "panelWorkArea";
			this.panelWorkArea.Size = new System.Drawing.Size(429, 345);
			this.panelWorkArea.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.winPanelPhysiciansGrid);
			this.panel1.Controls.Add(this.labelSelectPhysicians);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 128);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(429, 217);
			this.panel1.TabIndex = 3;
			// 
			// winPanelPhysiciansGrid
			// 
			this.winPanelPhysiciansGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.winPanelPhysiciansGrid.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Double;
			this.winPanelPhysiciansGrid.Controls.Add(this.usrCtrlPhysicianGrid);
			this.winPanelPhysiciansGrid.Location = new System.Drawing.Point(9, 30);
			this.winPanelPhysiciansGrid.Name = "winPanelPhysiciansGrid";
			this.winPanelPhysiciansGrid.Size = new System.Drawing.Size(411, 154);
			this.winPanelPhysiciansGrid.TabIndex = 47;
			// 
			// usrCtrlPhysicianGrid
			// 
			this.usrCtrlPhysicianGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usrCtrlPhysicianGrid.GridSelectionMode = System.Windows.Forms.SelectionMode.One;
			this.usrCtrlPhysicianGrid.Location = new System.Drawing.Point(0, 0);
			this.usrCtrlPhysicianGrid.Name = "usrCtrlPhysicianGrid";
			this.usrCtrlPhysicianGrid.ShowAccountsColumn = true;
			this.usrCtrlPhysicianGrid.Size = new System.Drawing.Size(409, 152);
			this.usrCtrlPhysicianGrid.TabIndex = 0;
			// 
			// labelSelectPhysicians
			// 
			this.labelSelectPhysicians.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSelectPhysicians.Location = new System.Drawing.Point(9, 3);
			this.labelSelectPhysicians.Name = "labelSelectPhysicians";
			this.labelSelectPhysicians.Size = new System.Drawing.Size(162, 23);
			this.labelSelectPhysicians.TabIndex = 45;
			this.labelSelectPhysicians.Text = "Select Physicians:";
			this.labelSelectPhysicians.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblResultsCount);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(429, 217);
			this.panel2.TabIndex = 48;
			// 
			// lblResultsCount
			// 
			this.lblResultsCount.Location = new System.Drawing.Point(9, 189);
			this.lblResultsCount.Name = "lblResultsCount";
			this.lblResultsCount.Size = new System.Drawing.Size(495, 23);
			this.lblResultsCount.TabIndex = 49;
			// 
			// panelSearch
			// 
			this.panelSearch.Controls.Add(this.txtTransAcc);
			this.panelSearch.Controls.Add(this.label3);
			this.panelSearch.Controls.Add(this.linkLabelLookUp);
			this.panelSearch.Controls.Add(this.lblPatientName);
			this.panelSearch.Controls.Add(this.txtMRN);
			this.panelSearch.Controls.Add(this.bttnSearch);
			this.panelSearch.Controls.Add(this.label4);
			this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSearch.Location = new System.Drawing.Point(0, 33);
			this.panelSearch.Name = "panelSearch";
			this.panelSearch.Size = new System.Drawing.Size(429, 95);
			this.panelSearch.TabIndex = 2;
			// 
			// txtTransAcc
			// 
			this.txtTransAcc.Location = new System.Drawing.Point(132, 6);
			this.txtTransAcc.Name = "txtTransAcc";
			this.txtTransAcc.ReadOnly = true;
			this.txtTransAcc.Size = new System.Drawing.Size(120, 20);
			this.txtTransAcc.TabIndex = 9;
			this.txtTransAcc.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(9, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(123, 23);
			this.label3.TabIndex = 8;
			this.label3.Text = "Transcription Account:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkLabelLookUp
			// 
			this.linkLabelLookUp.Location = new System.Drawing.Point(285, 33);
			this.linkLabelLookUp.Name = "linkLabelLookUp";
			this.linkLabelLookUp.Size = new System.Drawing.Size(54, 24);
			this.linkLabelLookUp.TabIndex = 4;
			this.linkLabelLookUp.TabStop = true;
			this.linkLabelLookUp.Text = "Lookup...";
			this.linkLabelLookUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabelLookUp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLookUp_LinkClicked);
			// 
			// lblPatientName
			// 
			this.lblPatientName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPatientName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblPatientName.Location = new System.Drawing.Point(132, 57);
			this.lblPatientName.Name = "lblPatientName";
			this.lblPatientName.Size = new System.Drawing.Size(150, 21);
			this.lblPatientName.TabIndex = 6;
			// 
			// txtMRN
			// 
			this.txtMRN.Location = new System.Drawing.Point(132, 33);
			this.txtMRN.MaxLength = 64;
			this.txtMRN.Name = "txtMRN";
			this.txtMRN.Size = new System.Drawing.Size(150, 20);
			this.txtMRN.TabIndex = 3;
			this.txtMRN.Text = "";
			// 
			// bttnSearch
			// 
			this.bttnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnSearch.Location = new System.Drawing.Point(336, 63);
			this.bttnSearch.Name = "bttnSearch";
			this.bttnSearch.Size = new System.Drawing.Size(87, 23);
			this.bttnSearch.TabIndex = 7;
			this.bttnSearch.Text = "&Find Physicians";
			this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(9, 33);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(123, 23);
			this.label4.TabIndex = 2;
			this.label4.Text = "Patient MRN:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.labelLookupRefPhysicians);
			this.panelTop.Controls.Add(this.label1);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(429, 33);
			this.panelTop.TabIndex = 1;
			// 
			// labelLookupRefPhysicians
			// 
			this.labelLookupRefPhysicians.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLookupRefPhysicians.Location = new System.Drawing.Point(9, 6);
			this.labelLookupRefPhysicians.Name = "labelLookupRefPhysicians";
			this.labelLookupRefPhysicians.Size = new System.Drawing.Size(261, 23);
			this.labelLookupRefPhysicians.TabIndex = 43;
			this.labelLookupRefPhysicians.Text = "Lookup Referring Physicians for a Patient";
			this.labelLookupRefPhysicians.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label1.Location = new System.Drawing.Point(0, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(429, 2);
			this.label1.TabIndex = 42;
			this.label1.Text = "label1";
			// 
			// bttnOk
			// 
			this.bttnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnOk.Location = new System.Drawing.Point(267, 355);
			this.bttnOk.Name = "bttnOk";
			this.bttnOk.TabIndex = 9;
			this.bttnOk.Text = "&OK";
			this.bttnOk.Click += new System.EventHandler(this.bttnOk_Click);
			// 
			// bttnCancel
			// 
			this.bttnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnCancel.Location = new System.Drawing.Point(348, 355);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.TabIndex = 10;
			this.bttnCancel.Text = "Ca&ncel";
			this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
			// 
			// lbl3DLine
			// 
			this.lbl3DLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbl3DLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl3DLine.Location = new System.Drawing.Point(-9, 348);
			this.lbl3DLine.Name = "lbl3DLine";
			this.lbl3DLine.Size = new System.Drawing.Size(522, 2);
			this.lbl3DLine.TabIndex = 42;
			this.lbl3DLine.Text = "lbl3DLine";
			// 
			// _progressPanel
			// 
			this._progressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._progressPanel.AsyncRequestHdlr = null;
			this._progressPanel.CancelEnabled = false;
			this._progressPanel.DisableCancelAfterClick = true;
			this._progressPanel.Location = new System.Drawing.Point(6, 358);
			this._progressPanel.Name = "_progressPanel";
			this._progressPanel.Size = new System.Drawing.Size(186, 39);
			this._progressPanel.StatusText = "Status Text Here";
			this._progressPanel.TabIndex = 56;
			this._progressPanel.Visible = false;
			// 
			// timerLookupRoutingSlips
			// 
			this.timerLookupRoutingSlips.Enabled = true;
			this.timerLookupRoutingSlips.SynchronizingObject = this;
			// 
			// FormLookupRecentRefPhysicians
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(429, 382);
			this.ControlBox = false;
			this.Controls.Add(this._progressPanel);
			this.Controls.Add(this.lbl3DLine);
			this.Controls.Add(this.bttnOk);
			this.Controls.Add(this.bttnCancel);
			this.Controls.Add(this.panelWorkArea);
			// The title before the border, as in FormTransAccPreferences (Mono would cut the OK and Cancel buttons).
			this.Text = "Lookup Recent Referring Physicians";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormLookupRecentRefPhysicians";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.FormLookupRecentRefPhysicians_Load);
			this.panelWorkArea.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.winPanelPhysiciansGrid.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelSearch.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.timerLookupRoutingSlips.EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties
		
		/// <summary>
		/// Set-only; FormIsValid checks the box text while BeginLookupPatient sends the field, and
		/// this setter keeps the two equal.
		/// </summary>
		public string StartupTransAccount
		{
			set 
			{
				_startupTransAccount = value;
				txtTransAcc.Text = _startupTransAccount;
			}
		}
		
		/// <summary>
		/// Set this after StartupTransAccount: with the account box still empty, only the MRN box
		/// is filled and no search starts.
		/// </summary>
		public string StartUpMRN
		{
			set 
			{
				txtMRN.Text = value;

				if(txtMRN.Text != "" && txtTransAcc.Text != "")
				{
					// The request starts at once, even before the form is shown, and the controls
					// are disabled until it ends.
					BeginLookupPatient();
				}
			}
		}
		
		/// <summary>
		/// Returned by reference, so callers can pass in an existing selection before showing the
		/// dialog and read the merged list afterwards.
		/// </summary>
		public ArrayList SelectedSuperPhysicians
		{
			get 
			{	
				return _selectedSuperPhysicians;
			}
			set 
			{
				_selectedSuperPhysicians = value;
			}
		}
		#endregion
		
		#region Event Handlers
		private void bttnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void bttnSearch_Click(object sender, System.EventArgs e)
		{
			BeginLookupPatient();
		}

		/// <summary>
		/// Opens the patient lookup seeded with the current account and MRN; on OK it copies the
		/// chosen patient's MRN and name and then starts the physician search.
		/// </summary>
		private void linkLabelLookUp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FormLookupPatient formLookupPatient = new FormLookupPatient();
			formLookupPatient.StartupTransAccount = txtTransAcc.Text;
			formLookupPatient.StartUpMRN = txtMRN.Text;

			DialogResult res = formLookupPatient.ShowDialog();
			if(res == DialogResult.OK)
			{
				txtMRN.Text = formLookupPatient.SelectedSuperPatient.Patient.mrn;
				lblPatientName.Text = new SuperPatient(formLookupPatient.SelectedSuperPatient.Patient).ToString();

				// The setter sees both boxes filled and calls BeginLookupPatient, so the chosen
				// patient is fetched from the server again before its physicians.
				StartUpMRN = formLookupPatient.SelectedSuperPatient.Patient.mrn;

				txtMRN.Select();
				txtMRN.Focus();
			}
			// Reached on both OK and cancel, because a form shown with ShowDialog is not disposed
			// when it closes.
			formLookupPatient.Dispose();
		}
		#endregion
		
		#region private methods
		/// <summary>
		/// Only empty strings fail; a whitespace MRN passes and goes to the server.
		/// </summary>
		private bool FormIsValid()
		{
			if (txtMRN.Text == "" || txtTransAcc.Text == "")
			{
				MessageBox.Show("Please enter a Patient MRN and Transcription Account.");
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Disabling panelWorkArea also disables its child search controls and grid; with Cancel
		/// disabled as well, a running request can only be cancelled from the progress panel.
		/// </summary>
		private void DisableEnableForm(bool enable)
		{
			this.panelWorkArea.Enabled = enable;
			this.bttnOk.Enabled = enable;
			this.bttnCancel.Enabled = enable;
		}
		private void ShowHideServerConnControl(bool enabled)
		{
			this._progressPanel.Visible = enabled;
		}
		/// <summary>
		/// Second stage, called from arhPatients_Completed with the patient found by the first
		/// stage.
		/// </summary>
		private void BeginGetRecentRefPhysicians(SuperPatient patient)
		{
			AsynchRequestHandlerGetRecentRefPhysiciansforPatient arhRecentRefPhy = Managers.ReportManager.GetRecentRefPhysiciansforPatient(patient);
			// Handlers are attached before Begin so a fast completion is not missed.
			arhRecentRefPhy.Completed  += new AsynchRequestHandler.CompletedEventHandler(arhRecentPhy_Completed);
			arhRecentRefPhy.Failed  += new AsynchRequestHandler.FailedEventHandler(arhRecentPhy_Failed);

			// Binding the panel to this handler makes its cancel button act on this request.
			this._progressPanel.AsyncRequestHdlr = arhRecentRefPhy;
			this._progressPanel.CancelEnabled = true;
			this._progressPanel.StatusText = ("Searching for Recent Physicians...");
			
			DisableEnableForm(false);
			ShowHideServerConnControl(true);
			arhRecentRefPhy.Begin();
		}
		/// <summary>
		/// First stage: builds a SuperPatient holding only the account and MRN, then requests the
		/// full patient.
		/// </summary>
		private void BeginLookupPatient()
		{
			if(FormIsValid())
			{
				lblPatientName.Text = "";
			
				SuperPatient superPatient = new SuperPatient();
				// Uses the stored field rather than the read-only box.
				superPatient.Patient.transAccount = _startupTransAccount;
				superPatient.Patient.mrn = txtMRN.Text;
				
				AsynchRequestHandlerGetPatient arhPatient = Managers.ReportManager.GetPatient(superPatient);
				arhPatient.Completed  += new AsynchRequestHandler.CompletedEventHandler(arhPatients_Completed);
				arhPatient.Failed  += new AsynchRequestHandler.FailedEventHandler(arhPatients_Failed);

				this._progressPanel.AsyncRequestHdlr = arhPatient;
				this._progressPanel.CancelEnabled = true;
				this._progressPanel.StatusText = ("Searching for Patient...");
				
				DisableEnableForm(false);
				ShowHideServerConnControl(true);
				arhPatient.Begin();
			}
		}
		#endregion
		
		#region Asynchronous Calls
		private delegate void arhPatients_CompletedDel(object sender, EventArgs e);
		private void arhPatients_Completed(object sender, EventArgs e)
		{
			// The request may raise this on another thread; Invoke calls the same method
			// synchronously on the UI thread, where InvokeRequired is false and the else branch
			// runs.
			if (this.InvokeRequired)
			{
				arhPatients_CompletedDel d = new arhPatients_CompletedDel(arhPatients_Completed);
				this.Invoke(d, new object[]{sender, e});
				
			}
			else
			{
				AsynchRequestHandlerGetPatient arhPatients = (AsynchRequestHandlerGetPatient) sender;
				// A cancelled request gets no further handling here.
				if (!arhPatients.IsCancelled)
				{
					SuperPatient sp = arhPatients.Result;
					// A null result ends the chain with an empty grid; otherwise the form stays
					// disabled while the physician request runs.
					if (sp == null)
					{
						MessageBox.Show("No patient was found matching the MRN.", "No Patient Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						usrCtrlPhysicianGrid.PhysicianArrayList = new ArrayList();
						usrCtrlPhysicianGrid.ShowAccountsColumn = false;
						lblResultsCount.Text = "";
						SearchDone();
					}
					else
					{
						lblPatientName.Text = sp.ToString();
						BeginGetRecentRefPhysicians(sp);
					}
				}
			}
		}
		private delegate void arhPatients_FailedDel(object sender, EventArgs e);
		private void arhPatients_Failed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arhPatients_FailedDel d = new arhPatients_FailedDel(arhPatients_Failed);
				this.Invoke(d, new object[]{sender, e});
				
			}
			else
			{
				// If reading the stored exception throws, the catch reports that error instead,
				// and finally re-enables the form in both cases.
				try
				{
					AsynchRequestHandlerGetPatient arhDone = (AsynchRequestHandlerGetPatient) sender;
					IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", arhDone.Exception.Message, arhDone.Exception, this);	
				}
				catch(Exception ex)
				{
					IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);	
				}
				finally
				{
					SearchDone();
				}
			}
		}
		/// <summary>
		/// Re-enables the form and hides the progress panel; when the grid holds at least one row,
		/// focus moves to OK.
		/// </summary>
		private void SearchDone()
		{
			_progressPanel.CancelEnabled = false;
			DisableEnableForm(true);
			ShowHideServerConnControl(false);

			if (txtMRN.Text != null || txtMRN.Text != "")
			{
				if (this.usrCtrlPhysicianGrid.RowCount > 0) 
				{
					bttnOk.Focus();
				}
			}
		}
		/// <summary>
		/// Centers the dialog, makes Escape cancel and Enter search, puts the cursor in the MRN box
		/// and hooks the grid double-click.
		/// </summary>
		private void FormLookupRecentRefPhysicians_Load(object sender, EventArgs e)
		{
			CenterToScreen();
			CancelButton = this.bttnCancel;
			AcceptButton = this.bttnSearch;

			txtMRN.Select();
			txtMRN.Focus();

			this.usrCtrlPhysicianGrid.DoubleClick += new System.EventHandler( this.usrCtrlPhysicianGrid_DoubleClick );

			//Docking rather than anchoring because when this progress control
			//is on, we don't want other controls to move.
			this._progressPanel.Dock = System.Windows.Forms.DockStyle.Top;
		}
		private delegate void arhRecentPhy_CompletedDel(object sender, EventArgs e);
		private void arhRecentPhy_Completed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arhRecentPhy_CompletedDel d = new arhRecentPhy_CompletedDel(arhRecentPhy_Completed);
				this.Invoke(d, new object[]{sender, e});
				
			}
			else
			{
				AsynchRequestHandlerGetRecentRefPhysiciansforPatient arhPhy = (AsynchRequestHandlerGetRecentRefPhysiciansforPatient) sender;
				if (!arhPhy.IsCancelled)
				{
					// Only null shows the warning; an empty list loads the grid and reports
					// "Number of Results: 0. ".
					ArrayList RecentRefPhysician = arhPhy.Result;
					if (RecentRefPhysician == null)
					{
						MessageBox.Show("No physician was found matching the MRN.", "No Physician Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						usrCtrlPhysicianGrid.PhysicianArrayList = new ArrayList();
						usrCtrlPhysicianGrid.ShowAccountsColumn = false;
						lblResultsCount.Text = "";
					}
					else
					{
						// Multiple selection is turned on only once results arrive; the designer
						// starts the grid in single-selection mode.
						usrCtrlPhysicianGrid.GridSelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
						usrCtrlPhysicianGrid.PhysicianArrayList = RecentRefPhysician;
						
						usrCtrlPhysicianGrid.ShowAccountsColumn = false;
						lblResultsCount.Text =  "Number of Results: " + RecentRefPhysician.Count.ToString() + ". ";
					}
					SearchDone();
				}
			}
		}
		private delegate void arhRecentPhy_FailedDel(object sender, EventArgs e);
		private void arhRecentPhy_Failed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				arhRecentPhy_FailedDel d = new arhRecentPhy_FailedDel(arhRecentPhy_Failed);
				this.Invoke(d, new object[]{sender, e});
				
			}
			else
			{
				try
				{
					AsynchRequestHandlerGetRecentRefPhysiciansforPatient arhDone = (AsynchRequestHandlerGetRecentRefPhysiciansforPatient) sender;
					IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", arhDone.Exception.Message, arhDone.Exception, this);	
				}
				catch(Exception ex)
				{
					IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(System.Windows.Forms.Application.ProductName, System.Windows.Forms.Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);	
				}
				finally
				{
					SearchDone();
				}
			}
		}
		#endregion

		private void bttnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();		
		}

		private void usrCtrlPhysicianGrid_DoubleClick(object sender, EventArgs e)
		{
			OnOKClicked();
		}

		/// <summary>
		/// Shared by the OK button and grid double-click. For example, if the list holds physicians
		/// with ids A and B and the user selects B and C, only C is appended. Setting DialogResult
		/// closes the modal dialog.
		/// </summary>
		private void OnOKClicked()
		{				
			foreach (SuperPhysician superPhysician in usrCtrlPhysicianGrid.SelectedPhysicians)
			{
				if (_selectedSuperPhysicians != null)
				{
					if (!PhysiciansExists(superPhysician.Physician.id))
					{
						_selectedSuperPhysicians.Add(superPhysician);
					}
				}
			}
			DialogResult = DialogResult.OK;
		}
		
		private void usrCtrlPhysicianGrid_Enter(object sender, System.EventArgs e)
		{
			AcceptButton = this.bttnOk;
		}
		
		private void CloseForm()
		{
			Close();
		}
		
		/// <summary>
		/// Linear scan comparing ids by string equality, so each call costs one pass over the
		/// accumulated list.
		/// </summary>
		private bool PhysiciansExists(string PhysicianId)
		{
			foreach(SuperPhysician superPhysician in _selectedSuperPhysicians)
			{
				if(superPhysician.Physician.id == PhysicianId)
				{
					return true;
				}
			}	
			return false;
		}
	}
}
