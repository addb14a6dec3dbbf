/*
 * Shows the MT notes of one report as read-only text in a small dialog that starts always on top,
 * with a transparency slider. Load locks the controls and starts a timer. The timer's first tick
 * asks ReportManager.GetMTNotesInformation for the notes of SuperReport, hands the handler to the
 * progress panel and begins it. The Completed and Failed handlers come back through Invoke to the
 * UI thread, fill in the notes or report the error, hide the progress panel and unlock the form.
 * With HideOnClose set, closing only hides the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using IxneLia.SharedCode2.ErrorHandling;

using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.WebService;

using IxneLia.SharedCodeUI.Components;
using IxneLia.SharedCode2;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// The caller sets SuperReport before the form is first shown, and may set HideOnClose to reuse
	/// the same instance.
	/// </summary>
	public class FormRequestQAMTNote : System.Windows.Forms.Form
	{
		#region controls
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button bttnClose;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelCenter;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.GroupByRow groupByRowTop;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colProperty;
		private Xceed.Grid.Column colValue;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colDate;
        private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell2;
        private Xceed.Grid.Column colEvent;
        private Xceed.Grid.Column colPerformedBy;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRow1column1;
		private UsrCtrlServerProgressForDialog _progressPanel;
		private System.Windows.Forms.TabControl tabControlMTNotes;
		private System.Windows.Forms.TabPage tabPageNotes;
		private UsrCtrlVoiceNotes pnlMTNotes;
		private System.Windows.Forms.CheckBox checkAlwaysOnTop;
		private System.Windows.Forms.TrackBar trackBarTransparency;
		private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Timer timerDelayedLoad;
        private System.Windows.Forms.RichTextBox rtbMTNotes;
        private System.ComponentModel.IContainer components;
		#endregion

		#region private variables
		/// <summary>
		/// Read only when the request is built, so changing it afterwards does not change the notes
		/// already shown.
		/// </summary>
		private SuperReport _superReport;

        private ArrayList _superReportsToGetMTNotes;
        private bool _notesAndHistoryLoaded;
        #endregion

        #region constructors

        public FormRequestQAMTNote()
		{
            InitializeComponent();

            // The flag can only be written, through NotesAndHistoryLoaded.
            _notesAndHistoryLoaded = false;
		}
		#endregion

		#region dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Disposing the container also disposes the timer, which was created inside it.
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // base.Dispose runs last in both cases, after the container.
            base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// The progress panel is added to the center panel before the tab control and so sits in
		/// front of it. The bottom panel holds the on-top box and the transparency bar, and the
		/// center panel fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.checkAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.trackBarTransparency = new System.Windows.Forms.TrackBar();
            this.label9 = new System.Windows.Forms.Label();
            this.bttnClose = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelCenter = new System.Windows.Forms.Panel();
            this._progressPanel = new IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog();
            this.tabControlMTNotes = new System.Windows.Forms.TabControl();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.rtbMTNotes = new System.Windows.Forms.RichTextBox();
            this.pnlMTNotes = new IxneLia.SharedCodeUI.Voices.UsrCtrlVoiceNotes();
            this.colProperty = new Xceed.Grid.Column();
            this.colValue = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.groupByRowTop = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.colDate = new Xceed.Grid.Column();
            this.colEvent = new Xceed.Grid.Column();
            this.colPerformedBy = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.celldataRow1column1 = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
            this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
            this.timerDelayedLoad = new System.Windows.Forms.Timer(this.components);
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTransparency)).BeginInit();
            this.panelCenter.SuspendLayout();
            this.tabControlMTNotes.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.checkAlwaysOnTop);
            this.panelBottom.Controls.Add(this.trackBarTransparency);
            this.panelBottom.Controls.Add(this.label9);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 246);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(386, 37);
            this.panelBottom.TabIndex = 0;
            // 
            // checkAlwaysOnTop
            // 
            this.checkAlwaysOnTop.Checked = true;
            this.checkAlwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAlwaysOnTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkAlwaysOnTop.Location = new System.Drawing.Point(8, 8);
            this.checkAlwaysOnTop.Name = "checkAlwaysOnTop";
            this.checkAlwaysOnTop.Size = new System.Drawing.Size(100, 20);
            this.checkAlwaysOnTop.TabIndex = 11;
            this.checkAlwaysOnTop.Text = "Always On Top";
            this.checkAlwaysOnTop.CheckedChanged += new System.EventHandler(this.checkAlwaysOnTop_CheckedChanged);
            // 
            // trackBarTransparency
            // 
            this.trackBarTransparency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarTransparency.Location = new System.Drawing.Point(264, 6);
            this.trackBarTransparency.Maximum = 100;
            this.trackBarTransparency.Minimum = 70;
            this.trackBarTransparency.Name = "trackBarTransparency";
            this.trackBarTransparency.Size = new System.Drawing.Size(116, 45);
            this.trackBarTransparency.TabIndex = 13;
            this.trackBarTransparency.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarTransparency.Value = 70;
            this.trackBarTransparency.Scroll += new System.EventHandler(this.trackBarTransparency_Scroll);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(180, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = "Transparency:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bttnClose
            // 
            this.bttnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bttnClose.Location = new System.Drawing.Point(304, 217);
            this.bttnClose.Name = "bttnClose";
            this.bttnClose.Size = new System.Drawing.Size(75, 23);
            this.bttnClose.TabIndex = 10;
            this.bttnClose.Text = "Close";
            this.bttnClose.Click += new System.EventHandler(this.bttnClose_Click);
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(386, 0);
            this.panelTop.TabIndex = 1;
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this._progressPanel);
            this.panelCenter.Controls.Add(this.tabControlMTNotes);
            this.panelCenter.Controls.Add(this.bttnClose);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(0, 0);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(386, 246);
            this.panelCenter.TabIndex = 2;
            // 
            // _progressPanel
            // 
            this._progressPanel.AsyncRequestHdlr = null;
            this._progressPanel.CancelEnabled = true;
            this._progressPanel.DisableCancelAfterClick = true;
            this._progressPanel.Location = new System.Drawing.Point(115, 209);
            this._progressPanel.Name = "_progressPanel";
            this._progressPanel.Size = new System.Drawing.Size(185, 48);
            this._progressPanel.StatusText = "Status Text Here";
            this._progressPanel.TabIndex = 37;
            this._progressPanel.Visible = false;
            this._progressPanel.Load += new System.EventHandler(this._progressPanel_Load);
            // 
            // tabControlMTNotes
            // 
            this.tabControlMTNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMTNotes.Controls.Add(this.tabPageNotes);
            this.tabControlMTNotes.Location = new System.Drawing.Point(7, 8);
            this.tabControlMTNotes.Name = "tabControlMTNotes";
            this.tabControlMTNotes.SelectedIndex = 0;
            this.tabControlMTNotes.Size = new System.Drawing.Size(372, 203);
            this.tabControlMTNotes.TabIndex = 0;
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.Controls.Add(this.rtbMTNotes);
            this.tabPageNotes.Controls.Add(this.pnlMTNotes);
            this.tabPageNotes.Location = new System.Drawing.Point(4, 22);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(364, 177);
            this.tabPageNotes.TabIndex = 2;
            this.tabPageNotes.Text = "MT Note";
            this.tabPageNotes.UseVisualStyleBackColor = true;
            this.tabPageNotes.Visible = false;
            // 
            // rtbMTNotes
            // 
            this.rtbMTNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbMTNotes.Location = new System.Drawing.Point(0, 0);
            this.rtbMTNotes.Name = "rtbMTNotes";
            this.rtbMTNotes.ReadOnly = true;
            this.rtbMTNotes.Size = new System.Drawing.Size(364, 177);
            this.rtbMTNotes.TabIndex = 6;
            this.rtbMTNotes.Text = "";
            // 
            // pnlMTNotes
            // 
            this.pnlMTNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMTNotes.Location = new System.Drawing.Point(0, 0);
            this.pnlMTNotes.Name = "pnlMTNotes";
            this.pnlMTNotes.Size = new System.Drawing.Size(364, 177);
            this.pnlMTNotes.TabIndex = 5;
            // 
            // colProperty
            // 
            this.colProperty.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colProperty.VisibleIndex = 0;
            this.colProperty.Width = 120;
            this.colProperty.Initialize("Property", typeof(string));
            // 
            // colValue
            // 
            this.colValue.SortDirection = Xceed.Grid.SortDirection.None;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 200;
            this.colValue.Initialize("Value", typeof(string));
            // 
            // groupByRowTop
            // 
            this.groupByRowTop.ReadOnly = true;
            this.groupByRowTop.RowSelector.Visible = false;
            this.groupByRowTop.Visible = false;
            // 
            // colDate
            // 
            this.colDate.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colDate.VisibleIndex = 0;
            this.colDate.Width = 120;
            this.colDate.Initialize("Date", typeof(System.DateTime));
            // 
            // colEvent
            // 
            this.colEvent.SortDirection = Xceed.Grid.SortDirection.None;
            this.colEvent.VisibleIndex = 1;
            this.colEvent.Width = 121;
            this.colEvent.Initialize("Event", typeof(string));
            // 
            // colPerformedBy
            // 
            this.colPerformedBy.Title = "Performed By";
            this.colPerformedBy.VisibleIndex = 2;
            this.colPerformedBy.Initialize("PerformedBy", typeof(string));
            // 
            // groupByRow1
            // 
            this.groupByRow1.ReadOnly = true;
            this.groupByRow1.RowSelector.Visible = false;
            this.groupByRow1.Visible = false;
            // 
            // timerDelayedLoad
            // 
            this.timerDelayedLoad.Tick += new System.EventHandler(this.timerDelayedLoad_Tick);
            // 
            // FormRequestQAMTNote
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.bttnClose;
            this.ClientSize = new System.Drawing.Size(386, 283);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormRequestQAMTNote";
            this.ShowInTaskbar = false;
            this.Text = "Request QA MT Note";
            this.Load += new System.EventHandler(this.FormRequestQAMTNote_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormRequestQAMTNote_Closing);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTransparency)).EndInit();
            this.panelCenter.ResumeLayout(false);
            this.tabControlMTNotes.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region public properties
		public SuperReport SuperReport
		{
			get{ return _superReport; }
			set{ _superReport = value; }
		}

        public ArrayList SuperReportsToSubmitToGetMTNotes
        {
            get { return _superReportsToGetMTNotes; }
            set { _superReportsToGetMTNotes = value; }
        }

        public bool NotesAndHistoryLoaded
        {
            set { _notesAndHistoryLoaded = value; }
        }

		/// <summary>
		/// False by default, so a plain Close ends the form.
		/// </summary>
		private bool _hideOnClose = false;
		/// <summary>
		/// Set to true if you want to simply hide the form rather than completely unload it.
		/// Use this to experience faster load times of the form.
		/// </summary>
		public bool HideOnClose
		{
			get
			{
				return _hideOnClose;
			}
			set
			{
				_hideOnClose = value;
			}
		}

		public bool AlwaysOnTop
		{
			// Setting the check box raises CheckedChanged, which sets TopMost as well; the direct
			// assignment keeps both in step either way.
			set
			{
				this.checkAlwaysOnTop.Checked = value;
				this.TopMost = value;
			}
		}
		#endregion

		#region private event processing

        #region button clicks
		private void bttnClose_Click(object sender, System.EventArgs e)
		{
			// Close reports OK to the caller, although the button's own DialogResult is Cancel for
			// the Escape key.
			this.DialogResult = DialogResult.OK;
			this.CloseForm();
		}
		private void CloseForm()
		{
			this.Close();
		}
		#endregion

		#region form actions
		/// <summary>
		/// When HideOnClose is set, closing is cancelled and the form only hidden, so the same
		/// instance can be shown again.
		/// </summary>
		private void FormRequestQAMTNote_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(this._hideOnClose)
			{
				e.Cancel = true;
				this.Hide();
			}
		}

		private void trackBarTransparency_Scroll(object sender, System.EventArgs e)
		{
			// The track bar runs from 70 to 100, so Opacity stays between 0.70 and 1.00; a value
			// of 85 gives 0.85.
			double opac = (double)trackBarTransparency.Value;
			opac = opac/100;
			this.Opacity = opac;
		}

		private void FormRequestQAMTNote_Load(object sender, System.EventArgs e)
		{
			// Docked to the top of the center panel, the progress panel spans its full width while
			// it is visible.
			_progressPanel.Dock = DockStyle.Top;

			// Load starts fully opaque even though the designer value is 70, the lowest the bar
			// allows.
			this.trackBarTransparency.Value = 100;
			// Going through the property sets both the check box and TopMost, whatever the
			// designer left.
			this.AlwaysOnTop = true;

			// Controls stay disabled until the notes arrive or the request fails; both handlers
			// re-enable them.
			DisableEnableForm(false);
            // Load runs once per window handle, so a form that is only hidden and shown again
            // keeps the notes it fetched the first time.
            this.StartTimer();
        }

        private void StartTimer()
        {
            // Start sets Enabled as well. No interval is set anywhere, so the first tick comes
            // after the default 100 milliseconds.
            timerDelayedLoad.Enabled = true;
            timerDelayedLoad.Start();
        }

		private void DisableEnableForm(bool enabled)
		{
			// Disabling the center panel also disables everything on it, the tab page and the
			// Close button among them. The button is set as well so that its own state matches.
			this.panelCenter.Enabled = enabled;
            this.bttnClose.Enabled = enabled;

			// Focus is moved only when enabling, since a disabled control cannot take focus.
			if (this.bttnClose.Enabled)
				this.bttnClose.Focus();

			// When both are enabled, the notes panel takes focus last and so ends up focused
			// instead of the Close button.
			if (this.panelCenter.Enabled)
				this.pnlMTNotes.Focus();
		}

		private void ShowHideServerConnControl(bool enabled)
		{
			_progressPanel.Visible = enabled;
		}

		private void checkAlwaysOnTop_CheckedChanged(object sender, System.EventArgs e)
		{
			// TopMost follows the check box: checked keeps the form above other windows.
			if (this.checkAlwaysOnTop.Checked == true)
				this.TopMost = (this.checkAlwaysOnTop.Checked);
			else
				this.TopMost = (this.checkAlwaysOnTop.Checked);		
		}

		private void _progressPanel_Load(object sender, EventArgs e)
		{
		}

        private void timerDelayedLoad_Tick(object sender, System.EventArgs e)
        {
            timerDelayedLoad.Stop();
            timerDelayedLoad.Enabled = false;

            // The timer defers the server request until after Load returns, so the form is shown
            // before the fetch starts; it is stopped first so the request is issued only once per
            // Start.
            BeginGetRequestMTNotes();
        }
        #endregion

        #endregion

        #region private methods

        /// <summary>
        /// The report in SuperReport must be set before the form loads, because the request is
        /// built from it when the timer fires.
        /// </summary>
        private void BeginGetRequestMTNotes()
        {
            // A new handler is created on each call. This form's handlers are attached before
            // Begin so that no completion is missed.
            AsynchRequestHandlerGetReportRequestMTNotes arh = Managers.ReportManager.GetMTNotesInformation(this._superReport);

            arh.Completed += new AsynchRequestHandler.CompletedEventHandler(arhMTNotes_Completed);
            arh.Failed += new AsynchRequestHandler.FailedEventHandler(arhGetMTNotes_Failed);

            // The progress panel receives the handler so its cancel button can act on this
            // request.
            this._progressPanel.AsyncRequestHdlr = arh;
            this._progressPanel.StatusText = "Getting MT notes for selected report";
            // Set on every request, since the designer configured the panel to disable cancel
            // after it is clicked.
            this._progressPanel.CancelEnabled = true;

            // Disabling here as well keeps the form locked when the request is started other than
            // from Load.
            this.DisableEnableForm(false);
            this.ShowHideServerConnControl(true);

            arh.Begin();
        }
        
        #endregion

        #region arhGetNotesAndHistory
        private void arhMTNotes_Completed(object sender, System.EventArgs e)
        {
            Log.logEvent("completed get MT Notes");
            // The request handler raises Completed off the UI thread; the call re-enters itself
            // through Invoke so the controls are touched only on the thread that created them.
            if(InvokeRequired)
            {
                arhGetMTNotes_CompletedDel del = new arhGetMTNotes_CompletedDel(arhMTNotes_Completed);
                // Invoke blocks the raising thread until this method has run again on the UI
                // thread.
                this.Invoke(del, new object[] {sender, e});
            }
            else
            {
                try
                {
                    // The sender is the handler created in BeginGetRequestMTNotes, so the cast
                    // holds for requests started here.
                    AsynchRequestHandlerGetReportRequestMTNotes arh = (AsynchRequestHandlerGetReportRequestMTNotes)sender;                    

                    // The notes are shown as plain read-only text.
                    this.rtbMTNotes.Text = arh.MTNotes;
                    // Unlocking comes after the text is set, so the notes are already shown when
                    // the form unlocks.
                    this.DisableEnableForm(true);
                    this.ShowHideServerConnControl(false);
                }
                catch(Exception x)
                {
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
                        "Unexpected Error", x.Message, x, this.ParentForm);
                }
            }
        }

        private void arhGetMTNotes_Failed(object sender, System.EventArgs e)
        {            
            // Failed may also arrive on a worker thread, so it is marshalled to the UI thread the
            // same way as Completed.
            if(InvokeRequired)
            {
                arhGetMTNotes_FailedDel del = new arhGetMTNotes_FailedDel(arhGetMTNotes_Failed);
                this.Invoke(del, new object[] {sender, e});
            }
            else
            {
                try
                {
                    AsynchRequestHandlerGetReportRequestMTNotes arh = (AsynchRequestHandlerGetReportRequestMTNotes)sender;
                    
                    // The form is re-enabled and the progress panel hidden before the error
                    // dialog, so the user can still close the window after dismissing it.
                    this.DisableEnableForm(true);
                    this.ShowHideServerConnControl(false);

                    // The user sees the handler's own exception; if showing it throws, the catch
                    // below reports that exception instead.
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
                        "Unexpected Error", arh.Exception.Message, arh.Exception, this.ParentForm);
                }
                catch(Exception x)
                {
                    // Any failure while handling, the cast included, is reported here rather than
                    // left to escape on the UI thread.
                    DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
                        "Unexpected Error", x.Message, x, this.ParentForm);
                }
            }
        }

        #endregion

        #region delegates

        /// <summary>
        /// These match the signatures of the two handlers so that Invoke can call them back.
        /// </summary>
        private delegate void arhGetMTNotes_CompletedDel(object sender, System.EventArgs e);
        private delegate void arhGetMTNotes_FailedDel(object sender, System.EventArgs e);

        #endregion
    }
}
