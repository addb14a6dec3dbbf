/*
 * Runs a modal dialog that searches the server for patients matching given criteria and lets the
 * user pick one or more of them. The caller sets SelectedPatient, SelectedTransAccounts and
 * optionally SearchPatientsWithReports before showing it. Load checks these inputs and starts a
 * one-shot timer, whose tick starts an asynchronous ReportManager search while the form is
 * disabled and a progress panel is shown. The completion handlers move onto the UI thread, fill
 * the grid, report the row count and re-enable the form. OK or a grid double-click stores the
 * grid's selected patients in PatientsFound and closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeUI.Patients;
using IxneLia.SharedCodeUI.Components;
using IxneLia.SharedCodeCS.Entity.Reports;
using AsynchRequestHandlerSearchPatients = IxneLia.SharedCodeCS.Entity.Reports.AsynchRequestHandlerSearchPatients;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// Summary description for FormMultiplePatientsFound.
	/// </summary>
	public class FormMultiplePatientsFound : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbl3DLine;
		private System.Windows.Forms.Button bttnOk;
		private System.Windows.Forms.Button bttnCancel;
		private System.Windows.Forms.Panel panelWorkArea;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panelGrid;
		private IxneLia.SharedCodeUI.Patients.UsrCtrlPatientGrid usrCtrlPatientGrid1;
		/// <summary>
		/// One-shot timer (AutoReset is false) whose Elapsed event is raised on the form's thread
		/// because SynchronizingObject is the form; it starts the search from a later message
		/// instead of from inside Load.
		/// </summary>
		private System.Timers.Timer timerDelayedGet;
		/// <summary>
		/// Receives the running request handler in BeginSearchPatients; its cancel is enabled only
		/// while a search is in progress.
		/// </summary>
		private IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog _progressPanel;
		private System.Windows.Forms.Label lblResultsCount;

		#region Private Variables ****************************************************************************
		/// <summary>
		/// Used as search criteria, not as a result: its name, middle name, MRN and date of birth
		/// are copied into the server query.
		/// </summary>
		private Patient _selectedPatient = null;
		private string[] _selectedTransAccounts = null;
		/// <summary>
		/// Replaced on OK by the patients selected in the grid, so any value the caller set
		/// beforehand is lost.
		/// </summary>
		private Patient[] _patientsFound = null;
		private System.ComponentModel.Container components = null;		
		/// <summary>
		/// Chooses which ReportManager search runs and therefore which pair of completion and
		/// failure handlers is attached.
		/// </summary>
		private bool _searchPatientsWithReports = false;
		#endregion

		#region Constructor
		/// <summary>
		/// Before showing the form, the caller must set SelectedPatient and SelectedTransAccounts;
		/// otherwise Load reports an error and closes.
		/// </summary>
		public FormMultiplePatientsFound()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Clean up any resources being used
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
		#endregion

		#region Public Properties
		public Patient SelectedPatient
		{
			get { return _selectedPatient; }
			set { _selectedPatient = value; }
		}

		public string[] SelectedTransAccounts
		{
			get { return _selectedTransAccounts; }
			set { _selectedTransAccounts = value; }

		}

		/// <summary>
		/// Holds the grid selection after the dialog returns OK, so read it only after ShowDialog
		/// returns.
		/// </summary>
		public Patient[] PatientsFound
		{
			get { return _patientsFound; }
			set { _patientsFound = value; }
		}

		public bool SearchPatientsWithReports
		{
			get { return _searchPatientsWithReports; }
			set { _searchPatientsWithReports = value; }
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lbl3DLine = new System.Windows.Forms.Label();
			this.bttnOk = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.panelWorkArea = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.panelTop = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panelGrid = new System.Windows.Forms.Panel();
			this.usrCtrlPatientGrid1 = new IxneLia.SharedCodeUI.Patients.UsrCtrlPatientGrid();
			this.timerDelayedGet = new System.Timers.Timer();
			this._progressPanel = new IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog();
			this.lblResultsCount = new System.Windows.Forms.Label();
			this.panelWorkArea.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.panelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timerDelayedGet)).BeginInit();
			this.SuspendLayout();
			// 
			// lbl3DLine
			// 
			this.lbl3DLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbl3DLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbl3DLine.Location = new System.Drawing.Point(-33, 282);
			this.lbl3DLine.Name = "lbl3DLine";
			this.lbl3DLine.Size = new System.Drawing.Size(561, 2);
			this.lbl3DLine.TabIndex = 58;
			this.lbl3DLine.Text = "lbl3DLine";
			// 
			// bttnOk
			// 
			this.bttnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnOk.Location = new System.Drawing.Point(333, 290);
			this.bttnOk.Name = "bttnOk";
			this.bttnOk.TabIndex = 56;
			this.bttnOk.Text = "&OK";
			this.bttnOk.Click += new System.EventHandler(this.bttnOk_Click);
			// 
			// bttnCancel
			// 
			this.bttnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnCancel.Location = new System.Drawing.Point(414, 290);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.TabIndex = 57;
			this.bttnCancel.Text = "Ca&ncel";
			this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
			// 
			// panelWorkArea
			// 
			this.panelWorkArea.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panelWorkArea.Controls.Add(this.lblResultsCount);
			this.panelWorkArea.Controls.Add(this.label3);
			this.panelWorkArea.Controls.Add(this.panelTop);
			this.panelWorkArea.Controls.Add(this.winPanel1);
			this.panelWorkArea.Location = new System.Drawing.Point(0, 0);
			this.panelWorkArea.Name = "panelWorkArea";
			this.panelWorkArea.Size = new System.Drawing.Size(495, 279);
			this.panelWorkArea.TabIndex = 59;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(9, 36);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(465, 21);
			this.label3.TabIndex = 61;
			this.label3.Text = "Please select one patient from the list below:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.SystemColors.Control;
			this.panelTop.Controls.Add(this.label2);
			this.panelTop.Controls.Add(this.label1);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(495, 33);
			this.panelTop.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(6, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(465, 21);
			this.label2.TabIndex = 60;
			this.label2.Text = "Please select a patient(s) below to continue your report search.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Window;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label1.Location = new System.Drawing.Point(0, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(495, 2);
			this.label1.TabIndex = 59;
			this.label1.Text = "label1";
			// 
			// winPanel1
			// 
			this.winPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThickInset;
			this.winPanel1.Controls.Add(this.panelGrid);
			this.winPanel1.Location = new System.Drawing.Point(9, 60);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(480, 195);
			this.winPanel1.TabIndex = 0;
			// 
			// panelGrid
			// 
			this.panelGrid.Controls.Add(this.usrCtrlPatientGrid1);
			this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGrid.Location = new System.Drawing.Point(0, 0);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Size = new System.Drawing.Size(478, 193);
			this.panelGrid.TabIndex = 19;
			this.panelGrid.TabStop = true;
			// 
			// usrCtrlPatientGrid1
			// 
			this.usrCtrlPatientGrid1.AllowColumnSort = true;
			this.usrCtrlPatientGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usrCtrlPatientGrid1.Location = new System.Drawing.Point(0, 0);
			this.usrCtrlPatientGrid1.Name = "usrCtrlPatientGrid1";
			this.usrCtrlPatientGrid1.Size = new System.Drawing.Size(478, 193);
			this.usrCtrlPatientGrid1.TabIndex = 19;
			// 
			// timerDelayedGet
			// 
			this.timerDelayedGet.AutoReset = false;
			this.timerDelayedGet.SynchronizingObject = this;
			this.timerDelayedGet.Elapsed += new System.Timers.ElapsedEventHandler(this.timerDelayedGet_Elapsed);
			// 
			// _progressPanel
			// 
			this._progressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._progressPanel.AsyncRequestHdlr = null;
			this._progressPanel.CancelEnabled = false;
			this._progressPanel.DisableCancelAfterClick = true;
			this._progressPanel.Location = new System.Drawing.Point(-57, 294);
			this._progressPanel.Name = "_progressPanel";
			this._progressPanel.Size = new System.Drawing.Size(344, 48);
			this._progressPanel.StatusText = "Status Text Here";
			this._progressPanel.TabIndex = 60;
			// 
			// lblResultsCount
			// 
			this.lblResultsCount.Location = new System.Drawing.Point(9, 258);
			this.lblResultsCount.Name = "lblResultsCount";
			this.lblResultsCount.Size = new System.Drawing.Size(477, 18);
			this.lblResultsCount.TabIndex = 62;
			// 
			// FormMultiplePatientsFound
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(495, 319);
			this.ControlBox = false;
			this.Controls.Add(this._progressPanel);
			this.Controls.Add(this.panelWorkArea);
			this.Controls.Add(this.lbl3DLine);
			this.Controls.Add(this.bttnOk);
			this.Controls.Add(this.bttnCancel);
			// The title before the border, as in FormTransAccPreferences (Mono would cut the OK and Cancel buttons).
			this.Text = "Select a Patient";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormMultiplePatientsFound";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.FormMultiplePatientsFound_Load);
			this.panelWorkArea.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.panelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timerDelayedGet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region On OK Clicked
		private void OnOKClicked()
		{
			// The result is set before reading the grid, so the caller sees OK together with the
			// selection taken just before closing.
			this.DialogResult  = DialogResult.OK;
			_patientsFound = usrCtrlPatientGrid1.GetSelectedPatients();
			this.Close();
		}
		#endregion

		#region Events for buttons
		private void bttnOk_Click(object sender, System.EventArgs e)
		{
			OnOKClicked();			
		}

		/// <summary>
		/// On a modal dialog, setting DialogResult closes the form, so no Close call is needed and
		/// PatientsFound keeps its previous value.
		/// </summary>
		private void bttnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		
		private void FormMultiplePatientsFound_Load(object sender, System.EventArgs e)
		{
			// The double-click handler is attached here rather than in InitializeComponent, so a
			// double-click does the same as pressing OK.
			usrCtrlPatientGrid1.DoubleClick += new EventHandler(usrCtrlPatientGrid1_DoubleClick);

			if( _selectedPatient == null )
			{
				System.Windows.Forms.MessageBox.Show("Error: No patient search criteria was found.");
				this.Close();
				// Returning here keeps the timer from ever starting, so no search is sent without
				// criteria.
				return;
			}

			if( _selectedTransAccounts == null )
			{
				System.Windows.Forms.MessageBox.Show("Error: No trans account search criteria was found.");
				this.Close();
				return;
			}		
	
			this.CenterToScreen();
			this.AcceptButton = bttnOk;
			this.CancelButton = bttnCancel;	
			
			// Docking moves the progress panel from its designer position near the bottom edge to
			// the top of the form for the duration of the search.
			_progressPanel.Dock = DockStyle.Top;
			_progressPanel.StatusText = "Searching Patients...";			
			timerDelayedGet.Enabled = true;
			timerDelayedGet.Start();
			
		}
		#endregion

		#region Timer Delayed Get Elapsed
		private void timerDelayedGet_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Stopping and disabling the timer ensures the search is started only once, even if
			// the timer is restarted elsewhere.
			timerDelayedGet.Stop();
			timerDelayedGet.Enabled = false;

			BeginSearchPatients(_selectedPatient);

		}
		#endregion
	
		#region Search Patients
		/// <summary>
		/// Search for patients 
		/// </summary>
		private void BeginSearchPatients(Patient patientCriteria)
		{
			// Builds the server query from the criteria patient and the selected trans accounts.
			// Both branches attach their handlers before calling Begin, so a fast completion
			// cannot be missed, and they lock the form before the request starts.
			PatientSearchCriteria patientSearchCriteria = new PatientSearchCriteria();

			patientSearchCriteria.firstName = patientCriteria.firstName;
			patientSearchCriteria.lastName = patientCriteria.lastName;
			patientSearchCriteria.middleName = patientCriteria.middleName;
			patientSearchCriteria.mrn = patientCriteria.mrn;
			patientSearchCriteria.dob = patientCriteria.dob;
			patientSearchCriteria.transAccounts = _selectedTransAccounts;

			if(_searchPatientsWithReports == true)
			{
				AsynchRequestHandlerSearchPatientsWithReports arhPatientReports = Managers.ReportManager.SearchPatientsWithReports(patientSearchCriteria);
				arhPatientReports.Completed += new SharedCodeCS.WebService.AsynchRequestHandler.CompletedEventHandler(arhPatientReports_Completed);
				arhPatientReports.Failed += new SharedCodeCS.WebService.AsynchRequestHandler.FailedEventHandler(arhPatientReports_Failed);				
				_progressPanel.AsyncRequestHdlr = arhPatientReports;
				_progressPanel.CancelEnabled = true;
				DisableEnableForm(false);
				ShowHideServerConnControl(true);
				arhPatientReports.Begin();	
			}
			else
			{
				AsynchRequestHandlerSearchPatients arhPatients = Managers.ReportManager.SearchPatients(patientSearchCriteria);
				arhPatients.Completed += new SharedCodeCS.WebService.AsynchRequestHandler.CompletedEventHandler(arhPatients_Completed);
				arhPatients.Failed += new SharedCodeCS.WebService.AsynchRequestHandler.FailedEventHandler(arhPatients_Failed);
				_progressPanel.AsyncRequestHdlr = arhPatients;
				_progressPanel.CancelEnabled = true;
				DisableEnableForm(false);
				ShowHideServerConnControl(true);
				arhPatients.Begin();
			}
		}

		private delegate void arhPatientReports_CompletedDel(object sender, System.EventArgs e);
		private void arhPatientReports_Completed(object sender, System.EventArgs e )
		{
			// The request may finish on a worker thread; in that case the method calls itself
			// again through Invoke, and that second call takes the else branch on the UI thread.
			if( this.InvokeRequired )
			{
				arhPatientReports_CompletedDel del = new arhPatientReports_CompletedDel(arhPatientReports_Completed);
				this.Invoke( del, new object[] { sender, e } );
			}
			else
			{
				try
				{
					AsynchRequestHandlerSearchPatientsWithReports arhPatientReports = (AsynchRequestHandlerSearchPatientsWithReports)sender;
					if(arhPatientReports.IsCancelled == false)
					{							
						this.usrCtrlPatientGrid1.PatientArrayList = arhPatientReports.Result;
						// A full result set is treated as truncated: if maxRows is 200 and 200
						// rows return, the label says results were limited to 200; with 150 rows
						// it shows "Number of Results: 150.".
						if(arhPatientReports.patientSearchCriteria.maxRows == arhPatientReports.Result.Count)
						{
							this.lblResultsCount.Text = "Results were limited to the first " + arhPatientReports.patientSearchCriteria.maxRows + " records.";
						}
						else
						{
							this.lblResultsCount.Text = "Number of Results: " + arhPatientReports.Result.Count.ToString() + ". ";
						}

						if( arhPatientReports.Result.Count > 0 )
						{
							SearchDone();
							usrCtrlPatientGrid1.FocusGrid();
						}
						else
							SearchDone();
					}
					else
					{
						// A cancelled request closes the dialog after restoring the controls, and
						// the grid is left unfilled.
						SearchDone();
						this.Close();
					}
				}
				catch( Exception ex )
				{
					// Any exception while reading the result, including a failed cast of sender,
					// is shown through ShowError with this form as owner instead of propagating to
					// the request handler.
					SharedCode2.ErrorHandling.DisplayError.ShowError( Application.ProductName, 
						Application.ProductVersion, 
						"Unexpected Error", 
						ex.Message, 
						ex, 
						this );				
				
				}
				finally
				{
				}
			}
		}

		private delegate void arhPatientReports_FailedDel(object sender, System.EventArgs e);
		private void arhPatientReports_Failed(object sender, System.EventArgs e)
		{
			if( this.InvokeRequired )
			{
				arhPatientReports_FailedDel del = new arhPatientReports_FailedDel(arhPatientReports_Failed);
				this.Invoke( del, new object[] { sender, e } );
			}
			else
			{			
				AsynchRequestHandlerSearchPatientsWithReports arhPatientReports = (AsynchRequestHandlerSearchPatientsWithReports)sender;

				// The full exception text is shown, and then the form is unlocked so the user can
				// cancel.
				System.Windows.Forms.MessageBox.Show(arhPatientReports.Exception.ToString());
				SearchDone();
			}
		}

		/// <summary>
		/// Disables the whole work area and both buttons, so while a request runs the only control
		/// left active is the progress panel.
		/// </summary>
		private void DisableEnableForm(bool enable)
		{
			this.panelWorkArea.Enabled = enable;
			this.bttnOk.Enabled = enable;
			this.bttnCancel.Enabled = enable;
		}


		private void ShowHideServerConnControl(bool enabled)
		{
			_progressPanel.Visible = enabled;
		}

		private delegate void arhPatients_CompletedDel(object sender, System.EventArgs e);
		private void arhPatients_Completed(object sender, System.EventArgs e )
		{
			if( this.InvokeRequired )
			{
				arhPatients_CompletedDel del = new arhPatients_CompletedDel(arhPatients_Completed);
				this.Invoke( del, new object[] { sender, e } );
			}
			else
			{
				try
				{
					AsynchRequestHandlerSearchPatients arhPatients = (AsynchRequestHandlerSearchPatients)sender;
					if(arhPatients.IsCancelled == false)
					{							
						this.usrCtrlPatientGrid1.PatientArrayList = arhPatients.Result;
						if(arhPatients.patientSearchCriteria.maxRows == arhPatients.Result.Count)
						{
							this.lblResultsCount.Text = "Results were limited to the first " + arhPatients.patientSearchCriteria.maxRows + " records.";
						}
						else
						{
							this.lblResultsCount.Text = "Number of Results: " + arhPatients.Result.Count.ToString() + ". ";
						}

						// OK is enabled only when at least one patient came back, so an empty list
						// cannot be confirmed.
						if( arhPatients.Result.Count > 0 )
						{
							SearchDone();
							this.bttnOk.Enabled = true;
							usrCtrlPatientGrid1.FocusGrid();
						}
						else
						{
							SearchDone();
							this.bttnOk.Enabled = false;
						}
					}
					else
					{
						SearchDone();
						this.Close();
					}
				}
				catch( Exception ex )
				{
					SharedCode2.ErrorHandling.DisplayError.ShowError( Application.ProductName, 
						Application.ProductVersion, 
						"Unexpected Error", 
						ex.Message, 
						ex, 
						this );				
				
				}
				finally
				{
				}
			}
		}

		private delegate void arhPatients_FailedDel(object sender, System.EventArgs e);
		private void arhPatients_Failed(object sender, System.EventArgs e)
		{
			if( this.InvokeRequired )
			{
				arhPatients_FailedDel del = new arhPatients_FailedDel(arhPatients_Failed);
				this.Invoke( del, new object[] { sender, e } );
			}
			else
			{			
				AsynchRequestHandlerSearchPatients arhPatients = (AsynchRequestHandlerSearchPatients)sender;

				System.Windows.Forms.MessageBox.Show(arhPatients.Exception.ToString());
				SearchDone();
				// After a failure OK stays disabled, because the grid holds no result for this
				// search.
				this.bttnOk.Enabled = false;
			}
		}
	
		/// <summary>
		/// Reverses what BeginSearchPatients set up: it turns off cancel, unlocks the form and
		/// hides the progress panel; every completion and failure path calls it.
		/// </summary>
		private void SearchDone()
		{
			_progressPanel.CancelEnabled = false;
			DisableEnableForm(true);
			ShowHideServerConnControl(false);
		}
	
		#endregion

		private void usrCtrlPatientGrid1_DoubleClick(object sender, EventArgs e)
		{
			OnOKClicked();
		}

	
	}
}
