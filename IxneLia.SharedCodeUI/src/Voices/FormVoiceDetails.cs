/*
 * Shows one voice in a fixed dialog with four tabs: general properties in an Xceed grid, history
 * in a second grid, notes in a notes panel, and miscellaneous properties in a PropertyGrid.
 * Assigning SuperVoice fills every tab and subscribes to the voice's Changed and Deleted events.
 * Changed refills the General tab, and Deleted closes the form. Notes and history are downloaded
 * in the background through VoiceManager request handlers, either the first time a tab other than
 * General is selected or when Refresh is clicked; _notesAndHistoryLoaded controls whether that
 * happens. Each background callback is marshalled to the UI thread with Invoke, and a completed
 * download feeds its result back through SuperVoice.
 */
namespace IxneLia.SharedCodeUI.Voices {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using Xceed.Grid;
	using Xceed.Grid.Editors;
	using Xceed.Grid.Viewers;
	using IxneLia.SharedCodeCS.Entity.Voices;
	using IxneLia.SharedCodeCS.Entity.Physicians;

	/// <summary>
	/// SuperVoice must be assigned before CanEdit is read or a download or note add starts, because
	/// those paths read _superVoice without checking it.
	/// </summary>
	public class FormVoiceDetails : System.Windows.Forms.Form {
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button bttnClose;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox checkAlwaysOnTop;
		/// <summary>
		/// When true, the Closing handler cancels the close and hides the form, so the instance can
		/// be shown again.
		/// </summary>
		private bool _hideOnClose = false;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelCenter;
		private System.Windows.Forms.TabControl tabControlVoices;
		private System.Windows.Forms.TabPage tabPageHistory;
		private System.Windows.Forms.TabPage tabPageNotes;
		private System.Windows.Forms.TrackBar trackBarTransparency;
		private System.Windows.Forms.TabPage tabPageGeneralGrid;
		protected Xceed.Grid.GridControl grid;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.GroupByRow groupByRowTop;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colProperty;
		private Xceed.Grid.Column colValue;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button bttnEditVoice;
		private System.Windows.Forms.Label lblTransAcc;
		private System.Windows.Forms.Label lblVoiceId;
		private Xceed.Grid.Column colDate;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell2;
		private System.Windows.Forms.Label label1;
		private Xceed.Grid.Column colEvent;
		private Xceed.Grid.Column colPerformedBy;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRow1column1;
		private System.Windows.Forms.GroupBox groupBoxAddNote;
		private System.Windows.Forms.Button bttnAddNote;
		private System.Windows.Forms.RichTextBox rtbCreateNote;
		/// <summary>
		/// Before each request this control is given the active request handler and a status text,
		/// and it is shown only while the request runs.
		/// </summary>
		private IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog _progressPanel;
		/// <summary>
		/// Holds the voice currently shown. It is null until the first assignment and is replaced
		/// only in getSuperVoice.
		/// </summary>
		private IxneLia.SharedCodeCS.Entity.Voices.SuperVoice _superVoice;
		private UsrCtrlVoiceNotes voiceNotesPanel;
		private System.Windows.Forms.LinkLabel linkRefresh;
		protected Xceed.Grid.GridControl gridHistory;
		private System.Windows.Forms.TabPage tabPageMisc;
		private System.Windows.Forms.PropertyGrid propertyGridSuperVoiceMisc;
		private Xceed.Grid.Viewers.TextViewer textViewer1;
	
		/// <summary>
		/// A tab change starts a download only while this is false. It is set after a download
		/// completes or fails, and cleared by a Changed event or a successful note add.
		/// </summary>
		private bool _notesAndHistoryLoaded = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// A new form has no voice and the flag is false, so the first switch away from General
		/// starts a download.
		/// </summary>
		public FormVoiceDetails() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			_notesAndHistoryLoaded = false;
			
			this.Closing += new System.ComponentModel.CancelEventHandler(FormVoiceDetails_Closing);
			rtbCreateNote.Enter += new System.EventHandler(rtbCreateNote_Enter);
			tabControlVoices.SelectedIndexChanged += new System.EventHandler(tabControlVoices_SelectedIndexChanged);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelBottom = new System.Windows.Forms.Panel();
			this.checkAlwaysOnTop = new System.Windows.Forms.CheckBox();
			this.trackBarTransparency = new System.Windows.Forms.TrackBar();
			this.label9 = new System.Windows.Forms.Label();
			this.bttnClose = new System.Windows.Forms.Button();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelCenter = new System.Windows.Forms.Panel();
			this._progressPanel = new IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog();
			this.tabControlVoices = new System.Windows.Forms.TabControl();
			this.tabPageGeneralGrid = new System.Windows.Forms.TabPage();
			this.bttnEditVoice = new System.Windows.Forms.Button();
			this.lblTransAcc = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lblVoiceId = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.grid = new Xceed.Grid.GridControl();
			this.colProperty = new Xceed.Grid.Column();
			this.colValue = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.groupByRowTop = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.tabPageHistory = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.gridHistory = new Xceed.Grid.GridControl();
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
			this.tabPageNotes = new System.Windows.Forms.TabPage();
			this.groupBoxAddNote = new System.Windows.Forms.GroupBox();
			this.rtbCreateNote = new System.Windows.Forms.RichTextBox();
			this.bttnAddNote = new System.Windows.Forms.Button();
			this.voiceNotesPanel = new IxneLia.SharedCodeUI.Voices.UsrCtrlVoiceNotes();
			this.tabPageMisc = new System.Windows.Forms.TabPage();
			this.propertyGridSuperVoiceMisc = new System.Windows.Forms.PropertyGrid();
			this.linkRefresh = new System.Windows.Forms.LinkLabel();
			this.textViewer1 = new Xceed.Grid.Viewers.TextViewer();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarTransparency)).BeginInit();
			this.panelCenter.SuspendLayout();
			this.tabControlVoices.SuspendLayout();
			this.tabPageGeneralGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.tabPageHistory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			this.tabPageNotes.SuspendLayout();
			this.groupBoxAddNote.SuspendLayout();
			this.tabPageMisc.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.checkAlwaysOnTop);
			this.panelBottom.Controls.Add(this.trackBarTransparency);
			this.panelBottom.Controls.Add(this.label9);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 336);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(386, 36);
			this.panelBottom.TabIndex = 0;
			this.panelBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBottom_Paint);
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
			this.trackBarTransparency.Location = new System.Drawing.Point(264, 8);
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
			this.bttnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnClose.Location = new System.Drawing.Point(304, 306);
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
			this.panelCenter.Controls.Add(this.tabControlVoices);
			this.panelCenter.Controls.Add(this.bttnClose);
			this.panelCenter.Controls.Add(this.linkRefresh);
			this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCenter.Location = new System.Drawing.Point(0, 0);
			this.panelCenter.Name = "panelCenter";
			this.panelCenter.Size = new System.Drawing.Size(386, 336);
			this.panelCenter.TabIndex = 2;
			this.panelCenter.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCenter_Paint);
			// 
			// _progressPanel
			// 
			this._progressPanel.AsyncRequestHdlr = null;
			this._progressPanel.CancelEnabled = true;
			this._progressPanel.DisableCancelAfterClick = true;
			this._progressPanel.Location = new System.Drawing.Point(124, 308);
			this._progressPanel.Name = "_progressPanel";
			this._progressPanel.Size = new System.Drawing.Size(153, 48);
			this._progressPanel.StatusText = "Status Text Here";
			this._progressPanel.TabIndex = 37;
			this._progressPanel.Visible = false;
			// 
			// tabControlVoices
			// 
			this.tabControlVoices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlVoices.Controls.Add(this.tabPageGeneralGrid);
			this.tabControlVoices.Controls.Add(this.tabPageHistory);
			this.tabControlVoices.Controls.Add(this.tabPageNotes);
			this.tabControlVoices.Controls.Add(this.tabPageMisc);
			this.tabControlVoices.Location = new System.Drawing.Point(7, 8);
			this.tabControlVoices.Name = "tabControlVoices";
			this.tabControlVoices.SelectedIndex = 0;
			this.tabControlVoices.Size = new System.Drawing.Size(372, 294);
			this.tabControlVoices.TabIndex = 0;
			// 
			// tabPageGeneralGrid
			// 
			this.tabPageGeneralGrid.Controls.Add(this.bttnEditVoice);
			this.tabPageGeneralGrid.Controls.Add(this.lblTransAcc);
			this.tabPageGeneralGrid.Controls.Add(this.label16);
			this.tabPageGeneralGrid.Controls.Add(this.lblVoiceId);
			this.tabPageGeneralGrid.Controls.Add(this.label14);
			this.tabPageGeneralGrid.Controls.Add(this.grid);
			this.tabPageGeneralGrid.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneralGrid.Name = "tabPageGeneralGrid";
			this.tabPageGeneralGrid.Size = new System.Drawing.Size(364, 268);
			this.tabPageGeneralGrid.TabIndex = 4;
			this.tabPageGeneralGrid.Text = "General";
			// 
			// bttnEditVoice
			// 
			this.bttnEditVoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnEditVoice.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnEditVoice.Location = new System.Drawing.Point(296, 8);
			this.bttnEditVoice.Name = "bttnEditVoice";
			this.bttnEditVoice.Size = new System.Drawing.Size(64, 23);
			this.bttnEditVoice.TabIndex = 1;
			this.bttnEditVoice.Text = "Edit";
			this.bttnEditVoice.Visible = false;
			this.bttnEditVoice.Click += new System.EventHandler(this.bttnEditVoice_Click);
			// 
			// lblTransAcc
			// 
			this.lblTransAcc.Location = new System.Drawing.Point(144, 8);
			this.lblTransAcc.Name = "lblTransAcc";
			this.lblTransAcc.Size = new System.Drawing.Size(88, 16);
			this.lblTransAcc.TabIndex = 2;
			this.lblTransAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(12, 8);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(128, 16);
			this.label16.TabIndex = 1;
			this.label16.Text = "Transcription Account:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVoiceId
			// 
			this.lblVoiceId.Location = new System.Drawing.Point(144, 28);
			this.lblVoiceId.Name = "lblVoiceId";
			this.lblVoiceId.Size = new System.Drawing.Size(88, 16);
			this.lblVoiceId.TabIndex = 4;
			this.lblVoiceId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(12, 28);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(128, 16);
			this.label14.TabIndex = 3;
			this.label14.Text = "Voice Id:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grid
			// 
			this.grid.AllowCellNavigation = false;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.Columns.Add(this.colProperty);
			this.grid.Columns.Add(this.colValue);
			this.grid.DataRowTemplate = this.dataRowTemplate1;
			this.grid.FixedHeaderRows.Add(this.groupByRowTop);
			this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
			this.grid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.grid.Location = new System.Drawing.Point(8, 48);
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowSelectorPane.Visible = false;
			this.grid.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.grid.Size = new System.Drawing.Size(352, 212);
			this.grid.SortedColumns.AddRange(new Xceed.Grid.Column[] {
			this.colProperty});
			this.grid.TabIndex = 2;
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
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.celldataRowTemplate1column1.Initialize("Property");
			this.celldataRowTemplate1column11.Initialize("Value");
			// 
			// groupByRowTop
			// 
			this.groupByRowTop.ReadOnly = true;
			this.groupByRowTop.RowSelector.Visible = false;
			this.groupByRowTop.Visible = false;
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.cellcolumnManagerRow1column1.Initialize("Property");
			this.cellcolumnManagerRow1column11.Initialize("Value");
			// 
			// tabPageHistory
			// 
			this.tabPageHistory.Controls.Add(this.label1);
			this.tabPageHistory.Controls.Add(this.gridHistory);
			this.tabPageHistory.Location = new System.Drawing.Point(4, 22);
			this.tabPageHistory.Name = "tabPageHistory";
			this.tabPageHistory.Size = new System.Drawing.Size(364, 268);
			this.tabPageHistory.TabIndex = 1;
			this.tabPageHistory.Text = "History";
			this.tabPageHistory.Visible = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(345, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Transcription Account:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gridHistory
			// 
			this.gridHistory.AllowCellNavigation = false;
			this.gridHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridHistory.Columns.Add(this.colDate);
			this.gridHistory.Columns.Add(this.colEvent);
			this.gridHistory.Columns.Add(this.colPerformedBy);
			this.gridHistory.DataRowTemplate = this.dataRow1;
			this.gridHistory.FixedHeaderRows.Add(this.groupByRow1);
			this.gridHistory.FixedHeaderRows.Add(this.columnManagerRow2);
			this.gridHistory.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gridHistory.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.gridHistory.Location = new System.Drawing.Point(8, 30);
			this.gridHistory.Name = "gridHistory";
			this.gridHistory.ReadOnly = true;
			this.gridHistory.RowSelectorPane.Visible = false;
			this.gridHistory.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridHistory.Size = new System.Drawing.Size(352, 230);
			this.gridHistory.TabIndex = 4;
			// 
			// colDate
			// 
			this.colDate.CellViewerManager = this.textViewer1;
			this.colDate.SortDirection = Xceed.Grid.SortDirection.None;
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
			// dataRow1
			// 
			this.dataRow1.Cells.Add(this.dataCell1);
			this.dataRow1.Cells.Add(this.dataCell2);
			this.dataRow1.Cells.Add(this.celldataRow1column1);
			this.dataCell1.Initialize("Date");
			this.dataCell2.Initialize("Event");
			this.celldataRow1column1.Initialize("PerformedBy");
			// 
			// groupByRow1
			// 
			this.groupByRow1.ReadOnly = true;
			this.groupByRow1.RowSelector.Visible = false;
			this.groupByRow1.Visible = false;
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.Cells.Add(this.columnManagerCell1);
			this.columnManagerRow2.Cells.Add(this.columnManagerCell2);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerCell1.Initialize("Date");
			this.columnManagerCell2.Initialize("Event");
			this.cellcolumnManagerRow2column1.Initialize("PerformedBy");
			// 
			// tabPageNotes
			// 
			this.tabPageNotes.Controls.Add(this.groupBoxAddNote);
			this.tabPageNotes.Controls.Add(this.voiceNotesPanel);
			this.tabPageNotes.Location = new System.Drawing.Point(4, 22);
			this.tabPageNotes.Name = "tabPageNotes";
			this.tabPageNotes.Size = new System.Drawing.Size(364, 268);
			this.tabPageNotes.TabIndex = 2;
			this.tabPageNotes.Text = "Notes";
			this.tabPageNotes.Visible = false;
			// 
			// groupBoxAddNote
			// 
			this.groupBoxAddNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxAddNote.Controls.Add(this.rtbCreateNote);
			this.groupBoxAddNote.Controls.Add(this.bttnAddNote);
			this.groupBoxAddNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxAddNote.Location = new System.Drawing.Point(8, 160);
			this.groupBoxAddNote.Name = "groupBoxAddNote";
			this.groupBoxAddNote.Size = new System.Drawing.Size(352, 100);
			this.groupBoxAddNote.TabIndex = 6;
			this.groupBoxAddNote.TabStop = false;
			this.groupBoxAddNote.Text = "Add Note";
			// 
			// rtbCreateNote
			// 
			this.rtbCreateNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rtbCreateNote.Location = new System.Drawing.Point(8, 16);
			this.rtbCreateNote.Name = "rtbCreateNote";
			this.rtbCreateNote.Size = new System.Drawing.Size(276, 76);
			this.rtbCreateNote.TabIndex = 7;
			this.rtbCreateNote.Text = "";
			// 
			// bttnAddNote
			// 
			this.bttnAddNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnAddNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttnAddNote.Location = new System.Drawing.Point(292, 16);
			this.bttnAddNote.Name = "bttnAddNote";
			this.bttnAddNote.Size = new System.Drawing.Size(56, 23);
			this.bttnAddNote.TabIndex = 8;
			this.bttnAddNote.Text = "Add";
			this.bttnAddNote.Click += new System.EventHandler(this.bttnAddNote_Click);
			// 
			// voiceNotesPanel
			// 
			this.voiceNotesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.voiceNotesPanel.Location = new System.Drawing.Point(8, 8);
			this.voiceNotesPanel.Name = "voiceNotesPanel";
			this.voiceNotesPanel.Size = new System.Drawing.Size(350, 140);
			this.voiceNotesPanel.TabIndex = 5;
			// 
			// tabPageMisc
			// 
			this.tabPageMisc.Controls.Add(this.propertyGridSuperVoiceMisc);
			this.tabPageMisc.Location = new System.Drawing.Point(4, 22);
			this.tabPageMisc.Name = "tabPageMisc";
			this.tabPageMisc.Size = new System.Drawing.Size(364, 268);
			this.tabPageMisc.TabIndex = 5;
			this.tabPageMisc.Text = "Misc";
			// 
			// propertyGridSuperVoiceMisc
			// 
			this.propertyGridSuperVoiceMisc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.propertyGridSuperVoiceMisc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.propertyGridSuperVoiceMisc.HelpVisible = false;
			this.propertyGridSuperVoiceMisc.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGridSuperVoiceMisc.Location = new System.Drawing.Point(6, 9);
			this.propertyGridSuperVoiceMisc.Name = "propertyGridSuperVoiceMisc";
			this.propertyGridSuperVoiceMisc.Size = new System.Drawing.Size(351, 255);
			this.propertyGridSuperVoiceMisc.TabIndex = 1;
			// 
			// linkRefresh
			// 
			this.linkRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkRefresh.Location = new System.Drawing.Point(8, 308);
			this.linkRefresh.Name = "linkRefresh";
			this.linkRefresh.Size = new System.Drawing.Size(100, 24);
			this.linkRefresh.TabIndex = 9;
			this.linkRefresh.TabStop = true;
			this.linkRefresh.Text = "Refresh";
			this.linkRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRefresh_LinkClicked);
			// 
			// FormVoiceDetails
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(386, 372);
			this.Controls.Add(this.panelCenter);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelBottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FormVoiceDetails";
			this.Text = "Voice Details";
			this.Load += new System.EventHandler(this.FormVoiceDetails_Load);
			this.panelBottom.ResumeLayout(false);
			this.panelBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarTransparency)).EndInit();
			this.panelCenter.ResumeLayout(false);
			this.tabControlVoices.ResumeLayout(false);
			this.tabPageGeneralGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.tabPageHistory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			this.tabPageNotes.ResumeLayout(false);
			this.groupBoxAddNote.ResumeLayout(false);
			this.tabPageMisc.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		
		/// <summary>
		/// The property is write-only. Setting it to true stops tab changes from starting a
		/// download until a Changed event or a note add clears it.
		/// </summary>
		public bool NotesAndHistoryLoaded {

			set {
				_notesAndHistoryLoaded = value;
			}
		}


		/// <summary>
		/// The setter may be called from any thread, because getSuperVoice marshals itself to the
		/// UI thread.
		/// </summary>
		public SuperVoice SuperVoice {
			set {
				getSuperVoice(value);
			}
		}

		/// <summary>
		/// Its signature matches getSuperVoice so the method can be passed to Invoke.
		/// </summary>
		private delegate void getSupeVoiceDel(SuperVoice value); 

		/// <summary>
		/// This runs again for every assignment, including the one made by the download completion
		/// handler, so it must leave the form fully consistent each time.
		/// </summary>
		private void getSuperVoice(SuperVoice value) {

			// Invoke blocks the calling thread until the UI thread has run this method, so the
			// caller sees the form fully repopulated when the setter returns.
			if (this.InvokeRequired) {
				getSupeVoiceDel d = new getSupeVoiceDel(getSuperVoice);
				this.Invoke(d,new object[] { value });
			} else {
				// Detach from the previous voice before replacing it, so its Changed or Deleted
				// events no longer repopulate or close this form.
				UnsubscribeFromVoiceEvents();
				_superVoice = value;
                // Layout is suspended around both populate steps so the grids and labels redraw
                // once, not per row.
                this.SuspendLayout();
				PopulateGeneral();
                PopulateNotesAndHistory(_superVoice.Voice);
                this.ResumeLayout();
				// Subscribe only after populating, so a Changed event cannot fire against a
				// half-filled form.
				SubscribeToVoiceEvents();
			}
		}

		/// <summary>
		/// Read by FormVoiceDetails_Closing on every close, including closes caused by a Deleted
		/// event.
		/// </summary>
		public bool HideOnClose {
			get {
				return _hideOnClose;
			}

			set {
				_hideOnClose = value;
			}
		}

		/// <summary>
		/// Setting false does nothing. Selecting the Notes tab raises SelectedIndexChanged, which
		/// starts a download if notes and history are not yet loaded.
		/// </summary>
		public bool FocusNotes {
			set {
				if (value == true) {
					// Index 2 is the Notes tab, following the order in which the tab pages are
					// added.
					tabControlVoices.SelectedIndex = 2;
				}
			}
		}

		/// <summary>
		/// CheckedChanged fires only when the value actually changes, so TopMost is also set
		/// directly to cover a check box that already matches the value.
		/// </summary>
		public bool AlwaysOnTop {
			set {
				checkAlwaysOnTop.Checked = value;
				this.TopMost = value;
			}
		}

		/// <summary>
		/// This requires SuperVoice to have been assigned first, because it reads from _superVoice.
		/// </summary>
		public bool CanEdit {
			get {
				return _superVoice.CanEdit;
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Selects the Notes tab, focuses the notes list and makes Enter trigger Close.
		/// </summary>
		public void ActivateNotesTab() {
			tabControlVoices.SelectedIndex = 2;
			voiceNotesPanel.Select();
			voiceNotesPanel.Focus();
			this.AcceptButton = bttnClose;
		}
		#endregion
		
		#region Fill Form
		/// <summary>
		/// With no voice assigned nothing is touched. For example, a voiceNote array of 3 entries
		/// gives the caption "Notes (3)".
		/// </summary>
		private void PopulateGeneral() {

			if(_superVoice != null) {
				lblTransAcc.Text = _superVoice.Voice.transAccount;
				lblVoiceId.Text = _superVoice.Voice.voiceId;

				// The designer hides the Edit button, and this is the only place that shows it.
				bttnEditVoice.Visible = CanEdit;
               
				if(_superVoice.Voice.voiceNote != null) {
					// When the notes array is present its length is shown; otherwise the count
					// reported with the voice is used.
					tabPageNotes.Text = "Notes (" + _superVoice.Voice.voiceNote.Length + ")";
				} else {
					tabPageNotes.Text = "Notes (" + _superVoice.Voice.noteCount + ")";
				}

				PropulateGeneralGrid();
				PopulateMisc();
			}
		}
		#endregion

		#region Subscribe/Unsubscribe to superVoice Events
		/// <summary>
		/// getSuperVoice always unsubscribes before calling this, so the handlers are never
		/// attached twice to the same voice.
		/// </summary>
		private void SubscribeToVoiceEvents() {
			if (_superVoice != null) {
				_superVoice.Changed += new SuperVoice.ChangedEventHandler(_superVoice_Changed);
				_superVoice.Deleted += new SuperVoice.DeletedEventHandler(_superVoice_Deleted);
			}
		}

		/// <summary>
		/// Removal works with new delegate instances because delegates with the same method and
		/// target compare equal.
		/// </summary>
		private void UnsubscribeFromVoiceEvents() {
			if (_superVoice != null) {
				_superVoice.Changed -= new SuperVoice.ChangedEventHandler(_superVoice_Changed);		
				_superVoice.Deleted -= new SuperVoice.DeletedEventHandler(_superVoice_Deleted);	
			}
		}

		#endregion

		#region bttnClose Event Handling
		private void bttnClose_Click(object sender, System.EventArgs e) {
			// DialogResult is set before closing so a caller using ShowDialog receives OK.
			this.DialogResult = DialogResult.OK;
			CloseForm();
			
		}
		
		/// <summary>
		/// Close raises Closing, so HideOnClose applies both to the Close button and to a deleted
		/// voice.
		/// </summary>
		private void CloseForm() {
			this.Close();
		}
		#endregion
	
		#region _superVoice Event Handling

		/// <summary>
		/// Its signature matches _superVoice_Changed so the handler can re-invoke itself on the UI
		/// thread.
		/// </summary>
		private delegate void _superVoice_ChangedDel(object sender, EventArgs e);

		/// <summary>
		/// The Changed event may be raised on another thread. Only the General and Misc content is
		/// refilled here; notes and history wait for the next download.
		/// </summary>
		private void _superVoice_Changed(object sender, EventArgs e) {

			if (this.InvokeRequired) {
				_superVoice_ChangedDel d = new _superVoice_ChangedDel(_superVoice_Changed);
				this.Invoke(d,new object[] { sender, e });

			} else {

				PopulateGeneral();
				// A change may make the cached notes and history stale, so the flag is cleared and
				// the next load fetches them again.
				_notesAndHistoryLoaded = false;
			}
		}

		/// <summary>
		/// If HideOnClose is set, the form is hidden rather than closed.
		/// </summary>
		private void _superVoice_Deleted(object sender, System.EventArgs e) {
			CloseForm();
		}
		#endregion

		#region FormVoiceDetails Event Handling
		private void FormVoiceDetails_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			
			// Handlers are removed even when the form is only hidden, so a hidden form ignores
			// voice changes until SuperVoice is assigned again.
			UnsubscribeFromVoiceEvents();
			// With HideOnClose the close is cancelled and the instance kept, so the caller can
			// show it again with its state intact.
			if (_hideOnClose == true) {
				e.Cancel = true;
				this.Hide();
			}

		}
		#endregion
		      
		#region trackBarTransparency Event Handling
		/// <summary>
		/// The track bar runs from 70 to 100, giving Opacity 0.70 to 1.00; for example a value of
		/// 85 gives 0.85. The minimum of 70 keeps the form at least 70 percent opaque.
		/// </summary>
		private void trackBarTransparency_Scroll(object sender, System.EventArgs e) {
			Double result = trackBarTransparency.Value;
			result = result / 100;
			this.Opacity = result;
		}

		#endregion

		#region FormVoiceDetails_Load
		private void FormVoiceDetails_Load(object sender, System.EventArgs e) {
            
			// Docked at the top only at load time, so the designer position does not matter at
			// runtime.
			_progressPanel.Dock = DockStyle.Top;

			// Escape triggers Close, which sets DialogResult to OK.
			CancelButton = bttnClose;

			// ActivateNotesTab may already have set the close button as the accept button before
			// the form loads, and that choice is kept here.
			if (AcceptButton != bttnClose) {
				// Otherwise Enter on the form triggers Edit.
				AcceptButton = bttnEditVoice;
			}

			// This replaces the designer value of 70 so the form opens fully opaque. Scroll is
			// raised by user movement, so Opacity keeps its default of 1.0, which matches this
			// value.
			trackBarTransparency.Value = 100;
			// The designer already checks the box, so the effect here is to force TopMost on every
			// load.
			AlwaysOnTop = true;
		}
		#endregion
		
		#region AddEntryToHistoryGrid
		/// <summary>
		/// The cell keys must match the names the designer used to initialise the history columns.
		/// EndEdit commits the new row.
		/// </summary>
		private void AddEntryToHistoryGrid(DateTime date, string eventDesc, string performedBy) {
		
			// AddNew creates a row in edit mode; the values are not part of the grid until
			// EndEdit.
			DataRow row = gridHistory.DataRows.AddNew();
			
			row.Cells["Date"].Value = date;
			row.Cells["Event"].Value = eventDesc;
			row.Cells["PerformedBy"].Value = performedBy;
		
			row.EndEdit();
		}
		#endregion

		#region AddPropertyToGeneralGrid
		/// <summary>
		/// Adds one Property and Value row; EndEdit commits it to the grid.
		/// </summary>
		private void AddPropertyToGeneralGrid(string property, string text) {

			DataRow row = grid.DataRows.AddNew();

			row.Cells["Property"].Value = property;
			row.Cells["Value"].Value = text;

			row.EndEdit();
		}		
		#endregion
        
		#region PropulateGeneralGrid
		/// <summary>
		/// This is called only from PopulateGeneral inside its null check, so _superVoice is set
		/// here.
		/// </summary>
		private void PropulateGeneralGrid() {

			grid.SuspendLayout();
            this.SuspendLayout();
			// Rows are cleared first because this runs again on every Changed event and would
			// otherwise duplicate the properties.
			grid.DataRows.Clear();

			// The nested physician, worktype and transcriptionist records are wrapped in their
			// Super types so that ToString gives their display text.
			AddPropertyToGeneralGrid("Physician", new SuperPhysician(_superVoice.Voice.dictatingPhysician).ToString());
			AddPropertyToGeneralGrid("MRN", _superVoice.Voice.mrn);
			AddPropertyToGeneralGrid("Creation Date", _superVoice.Voice.creationDate);
			AddPropertyToGeneralGrid("Priority", _superVoice.Priority.ToString());
			AddPropertyToGeneralGrid("Duration", _superVoice.Duration.ToString());
			AddPropertyToGeneralGrid("Worktype", new SuperVoiceWorktype(_superVoice.Voice.worktype).ToString());
			AddPropertyToGeneralGrid("Status", _superVoice.Status.ToString());
			AddPropertyToGeneralGrid("Date Started", _superVoice.Voice.startDate);
			AddPropertyToGeneralGrid("Date Finished", _superVoice.Voice.endDate);
			AddPropertyToGeneralGrid("MT", new SuperTranscriptionist(_superVoice.Voice.transcriptionist).ToString());
			AddPropertyToGeneralGrid("Ext Creation Date", _superVoice.Voice.extCreationDate);
			AddPropertyToGeneralGrid("External Id", _superVoice.Voice.extJobId);
			// The incompleted flag is turned into Yes or No text for the grid.
			AddPropertyToGeneralGrid("Incompleted Before?", IxneLia.SharedCodeCS.Util.BooleanUtil.ToYesNo(_superVoice.Voice.incompleted));

			// The designer sorts by Property ascending; clearing the sort here leaves the rows in
			// the order they were added.
			grid.Columns["Property"].SortDirection = SortDirection.None;

			grid.ResumeLayout();
            this.ResumeLayout();
			// Refresh forces a repaint once both layouts have resumed.
			grid.Refresh();
		}
		#endregion
		
		#region checkAlwaysOnTop_CheckedChanged
		/// <summary>
		/// This keeps TopMost in step with the check box whenever the user toggles it.
		/// </summary>
		private void checkAlwaysOnTop_CheckedChanged(object sender, System.EventArgs e) {
			this.TopMost = checkAlwaysOnTop.Checked;
		}
		#endregion
		
		#region bttnEditVoice_Click
		private void bttnEditVoice_Click(object sender, System.EventArgs e) {
			// TopMost is dropped while the modal edit dialog is open so that dialog is not hidden
			// behind this window. It is restored from the check box afterwards.
			this.TopMost = false;

			// FormEditVoice takes a list of voices, so the single current voice is wrapped in a
			// one-item list.
			ArrayList voices = new ArrayList();
			voices.Add(_superVoice);

			FormEditVoice form = new FormEditVoice();
            form.SuperVoices = voices;
			form.ShowDialog();
			// Forms shown with ShowDialog are not disposed when they close, so this releases it
			// explicitly.
			form.Dispose();

			this.TopMost = checkAlwaysOnTop.Checked;
		}
		#endregion
		
		#region PopulateNotesAndHistory
		/// <summary>
		/// The notes go straight to the notes panel. A null history array leaves the history grid
		/// empty after it is cleared.
		/// </summary>
		private void PopulateNotesAndHistory(Voice voice) {

			voiceNotesPanel.FillNotes(voice.voiceNote);

			// History rows are cleared before refilling so that repeated loads replace the entries
			// rather than append to them.
			gridHistory.DataRows.Clear();

			if (voice.voiceHistory != null) {
				foreach(VoiceHistoryEntry hist in voice.voiceHistory) {
					// Convert.ToDateTime gives the DateTime value the Date column was initialised
					// with.
					AddEntryToHistoryGrid(Convert.ToDateTime(hist.creationDate),
						hist.action, hist.principal);
				}
			}
		}
		#endregion
		
		#region PopulateMisc
		/// <summary>
		/// A new wrapper is created for each call, so the PropertyGrid always reflects the current
		/// voice.
		/// </summary>
		private void PopulateMisc() {

			if (_superVoice != null) {
				SuperVoiceMiscProperties o = new SuperVoiceMiscProperties(_superVoice);
				propertyGridSuperVoiceMisc.SelectedObject = o;
			}
		}
		#endregion

		/// <summary>
		/// Its signature matches DisableEnableForm so the method can be passed to Invoke.
		/// </summary>
		private delegate void DisableEnableFormDel(bool enabled);


		/// <summary>
		/// Can be called from any thread. It marshals to the UI thread before touching the
		/// controls.
		/// </summary>
		private void DisableEnableForm(bool enabled) {
			if (this.InvokeRequired) {
				DisableEnableFormDel d = new DisableEnableFormDel(DisableEnableForm);
				this.Invoke(d, new object[] { enabled });

			} else {
				tabControlVoices.Enabled = enabled;
                linkRefresh.Enabled = enabled;
				bttnClose.Enabled = enabled;
			}
		}

		private delegate void ShowHideServerConnControlDel(bool enabled);

		/// <summary>
		/// Like DisableEnableForm, this can be called from any thread; true shows the progress
		/// panel and false hides it.
		/// </summary>
		private void ShowHideServerConnControl(bool enabled) {

			if (this.InvokeRequired) {
				ShowHideServerConnControlDel d = new ShowHideServerConnControlDel(ShowHideServerConnControl);
				this.Invoke(d, new object[] { enabled });
				
			} else {
				this._progressPanel.Visible = enabled;
			}
		}

		/// <summary>
		/// Starts a background download of notes and history for the current voice. The Completed
		/// and Failed handlers marshal back to the UI thread.
		/// </summary>
		private void BeginGetNotesAndHistory() {
			// The handler is created for the current voice, and both events are attached before
			// Begin so an early finish is not missed.
			IxneLia.SharedCodeCS.Entity.Voices.AsynchRequestHandlerGetNotesAndHistory arh = IxneLia.SharedCodeCS.Entity.Managers.VoiceManager.GetNotesAndHistory(_superVoice.Voice);
			arh.Completed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.CompletedEventHandler(arhNotesHistory_Completed);
			arh.Failed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.FailedEventHandler(arhNotesHistory_Failed);

			// Giving the handler to the progress panel lets that panel work with the running
			// request.
			_progressPanel.AsyncRequestHdlr = arh;
			_progressPanel.StatusText = "Downloading Notes and History...";
			_progressPanel.CancelEnabled = true;
			// Tabs, refresh and close are disabled until Completed or Failed re-enables them,
			// which keeps a second download from overlapping this one.
			DisableEnableForm(false);
			ShowHideServerConnControl(true);

			arh.Begin();
		}
		private delegate void arhNotesHistory_CompletedDel(object sender, EventArgs e);
		/// <summary>
		/// The sender is the handler created in BeginGetNotesAndHistory. Any exception while
		/// applying the result is shown with ShowError instead of escaping the callback.
		/// </summary>
		private void arhNotesHistory_Completed(object sender, EventArgs e) {

			if (this.InvokeRequired) {
				arhNotesHistory_CompletedDel d = new arhNotesHistory_CompletedDel(arhNotesHistory_Completed);
				this.Invoke(d, new object[] { sender, e });
			} else {
				try {
					AsynchRequestHandlerGetNotesAndHistory arh = (AsynchRequestHandlerGetNotesAndHistory) sender;
					// The flag is set before repopulating, so a tab change during the refresh does
					// not start a second download.
					_notesAndHistoryLoaded = true;
					DisableEnableForm(true);
					ShowHideServerConnControl(false);

					// A null result leaves the form showing what it already had.
					SuperVoice result = arh.Result;
					if (result != null) {
						// Assigning through the property reruns getSuperVoice: it unsubscribes
						// from the old instance, repopulates every tab from the returned one and
						// subscribes to it.
						SuperVoice = result;
					}
				} catch (Exception ex) {
					IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, 
						Application.ProductVersion, "Unexpected Error", 
						ex.Message, ex, this);
				}
			}
		}
		private delegate void arhNotesHistory_FailedDel(object sender, EventArgs e);

		/// <summary>
		/// This re-enables the form and hides the progress panel in the same way as a completed
		/// download, then shows the exception text in a message box.
		/// </summary>
		private void arhNotesHistory_Failed(object sender, EventArgs e) {
			if (this.InvokeRequired) {
				arhNotesHistory_FailedDel d = new arhNotesHistory_FailedDel(arhNotesHistory_Failed);
				this.Invoke(d, new object[] { sender, e });
			} else {
				try {
					IxneLia.SharedCodeCS.WebService.AsynchRequestHandler arh = (IxneLia.SharedCodeCS.WebService.AsynchRequestHandler) sender;
					// The flag is set even on failure, so switching tabs does not retry
					// automatically; the Refresh link still can.
					_notesAndHistoryLoaded = true;
					
					DisableEnableForm(true);
					ShowHideServerConnControl(false);

                    MessageBox.Show(arh.Exception.ToString());
				} catch (Exception ex) {
					IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, 
						Application.ProductVersion, "Unexpected Error", 
						ex.Message, ex, this);
				}
			}
		}


		/// <summary>
		/// The download starts whatever the flag holds, so Refresh always fetches again.
		/// </summary>
		private void linkRefresh_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			BeginGetNotesAndHistory();
		}

		/// <summary>
		/// Index 0 is General. For example, selecting Misc (index 3) while the flag is false starts
		/// a download, and later tab changes do not.
		/// </summary>
		private void tabControlVoices_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (tabControlVoices.SelectedIndex > 0 && _notesAndHistoryLoaded == false) {
				BeginGetNotesAndHistory();
			}
		}

		private void panelBottom_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
		
		}

		private void panelCenter_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
		
		}

		private void rtbCreateNote_Enter(object sender, System.EventArgs e) {
			// While typing a note, Enter triggers Add. After a successful add it goes back to
			// Close.
			this.AcceptButton = bttnAddNote;
		}

		private void bttnAddNote_Click(object sender, System.EventArgs e) {
			// TopMost is dropped so message boxes can appear in front. Every path restores it: the
			// empty-text return, and the finally blocks of both the completed and the failed
			// handler.
			this.TopMost = false;
			BeginAddVoiceNote();
		}


		/// <summary>
		/// Sends the typed note for the current voice in the background. Unlike the download, the
		/// form stays enabled while this runs.
		/// </summary>
		private void BeginAddVoiceNote() {
			
			// Only an exactly empty string is rejected; text made only of whitespace is still
			// sent.
			if (rtbCreateNote.Text == "") {
				MessageBox.Show("Please enter text for the note.", "Note Text Missing", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.TopMost = checkAlwaysOnTop.Checked;
				return;
			}

			// Only the text is filled in; the note's other fields keep their defaults.
			VoiceNote note = new VoiceNote();

			note.noteText = rtbCreateNote.Text;
			
			// The status text is set before the panel is shown so the old message is never
			// displayed.
			_progressPanel.StatusText = "Adding voice note...";
			ShowHideServerConnControl(true);

			// The handler is created for the current voice, and the events are attached before
			// Begin so an early finish is not missed.
			IxneLia.SharedCodeCS.Entity.Voices.AsynchRequestHandlerAddVoiceNote arh = IxneLia.SharedCodeCS.Entity.Managers.VoiceManager.AddVoiceNote(_superVoice.Voice, note);
			_progressPanel.AsyncRequestHdlr = arh;
			
			arh.Completed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.CompletedEventHandler(arh_AddVoiceNoteCompleted);
			arh.Failed += new IxneLia.SharedCodeCS.WebService.AsynchRequestHandler.FailedEventHandler(arh_AddVoiceNoteFailed);

			arh.Begin();

		}

		private delegate void arh_AddVoiceNoteCompletedDel(object sender, EventArgs e);
		/// <summary>
		/// After a successful add, the typed text is cleared, a fresh download starts, and Enter
		/// goes back to triggering Close.
		/// </summary>
		private void arh_AddVoiceNoteCompleted(object sender, EventArgs e) {
			if (this.InvokeRequired) {
				arh_AddVoiceNoteCompletedDel d = new arh_AddVoiceNoteCompletedDel(arh_AddVoiceNoteCompleted);
				this.Invoke(d, new object[] { sender, e });
			} else {
				try {
					AsynchRequestHandlerAddVoiceNote arh = (AsynchRequestHandlerAddVoiceNote) sender;
					_progressPanel.StatusText = "Voice note addition complete.";
					ShowHideServerConnControl(false);
					// A cancelled request leaves the typed text in place and skips the refresh.
					if (!arh.IsCancelled) {
						_notesAndHistoryLoaded = false;
						rtbCreateNote.Text = "";
						// The notes are downloaded again so the new note and its history entry
						// appear, and the tab caption count is updated.
						BeginGetNotesAndHistory();
						this.AcceptButton = bttnClose;
					}
				} catch (Exception ex) {
					IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, 
						Application.ProductVersion, "Unexpected Error", 
						ex.Message, ex, this);
				} finally {
					this.TopMost = checkAlwaysOnTop.Checked;
				}
			}
		}

		private delegate void arh_AddVoiceNoteFailedDel(object sender, EventArgs e);
		/// <summary>
		/// The typed text is kept, so the user can try Add again after the error is shown.
		/// </summary>
		private void arh_AddVoiceNoteFailed(object sender, EventArgs e) {

			if (this.InvokeRequired) {
				arh_AddVoiceNoteFailedDel d = new arh_AddVoiceNoteFailedDel(arh_AddVoiceNoteFailed);
				this.Invoke(d, new object[] { sender, e });
			} else {
				try {
					AsynchRequestHandlerAddVoiceNote arh = (AsynchRequestHandlerAddVoiceNote) sender;
					_progressPanel.StatusText = "Search Failed.";
					ShowHideServerConnControl(false);
					IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, 
						Application.ProductVersion, "Unexpected Error", 
						arh.Exception.Message, arh.Exception, this);
				} catch (Exception ex) {
					IxneLia.SharedCode2.ErrorHandling.DisplayError.ShowError(Application.ProductName, 
						Application.ProductVersion, "Unexpected Error", 
						ex.Message, ex, this);
				} finally {
					this.TopMost = checkAlwaysOnTop.Checked;
				}
			}
		}
	}
}
