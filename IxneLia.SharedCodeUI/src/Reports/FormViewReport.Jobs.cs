/*
 * Lays out the report viewer and pages through the SuperReports handed in. Setting SuperReports
 * resets the index, and Load sets up VoiceActions and the temp folder and starts a short timer
 * whose first tick calls ShowReport. ShowReport fills the title, the Previous and Next state and
 * both property grids from the current report and the voice it finds. For a report that is on the
 * server, it also starts an asynchronous file request whose completion writes an RTF file into the
 * temp folder for the preview control. Every toolbar and menu handler goes through Run, which
 * skips the job when there is no current report and shows any exception in an error dialog.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using IxneLia.SharedCode2;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Voices;
using Xceed.SmartUI;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// The missing half of FormViewReport: its controls, and the preview of the reports handed
	/// in (SuperReports), one at a time with Previous and Next, the report's and its voice's
	/// properties, and the report and voice jobs of its toolbar.
	/// </summary>
	public partial class FormViewReport
	{
		/// <summary>
		/// Created on Load; Play, Complete, Edit, Return To Pool and the details and notes items of
		/// the Voice menu all go through it.
		/// </summary>
		private VoiceActions voiceActions;
		/// <summary>
		/// The latest preview request; the Completed handler ignores any other handler that
		/// finishes, so a slow answer for a report left with Previous or Next never replaces the
		/// newer preview.
		/// </summary>
		private AsynchRequestHandlerGetReportFile arhReportFile = null;

		/// <summary>
		/// Creates the controls and wires the clicks; the Play Voice, Edit Properties and Edit Text
		/// tools share handlers with their menu items, and the voice properties panel starts hidden
		/// behind the report panel. The center panel is added first and the top panel last, so the
		/// docked top, bottom and right panels take their edges before the center fills what is
		/// left.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelTitleLine = new System.Windows.Forms.Label();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolPrevious = new Xceed.SmartUI.Controls.ToolBar.Tool("Previous");
			this.toolNext = new Xceed.SmartUI.Controls.ToolBar.Tool("Next");
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.mixedToolReport = new Xceed.SmartUI.Controls.ToolBar.MixedTool();
			this.menuItemEditProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Edit Properties");
			this.menuItemEditText = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Edit Text");
			this.separatorMenubarEdit = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemMarkComplete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Mark Complete");
			this.menuItemMarkIncomplete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Mark Incomplete");
			this.menuItemSendToMT = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Send to MT");
			this.menuItemSendToQAUser = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Send to QA User");
			this.popupMenuItemAssignToQAUser = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("Assign to QA User");
			this.separatorMenubarDetails = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Details");
			this.mixedToolVoice = new Xceed.SmartUI.Controls.ToolBar.MixedTool();
			this.menuItemPlay = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Play");
			this.separatorMenubarPlay = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemComplete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Complete");
			this.menuItemEdit = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Edit...");
			this.menuItemReturnToPool = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Return To Pool");
			this.popupMenuItemReserveTo = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("Reserve To");
			this.separatorMenubarVoiceEdit = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemVieworAddNotes = new Xceed.SmartUI.Controls.MenuBar.MenuItem("View/Add Notes");
			this.separatorMenubarVoiceDetails = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.menuItemVoiceDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Voice Details");
			this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolPlayVoice = new Xceed.SmartUI.Controls.ToolBar.Tool("Play Voice");
			this.separatorTool3 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolEditProperties = new Xceed.SmartUI.Controls.ToolBar.Tool("Edit Properties");
			this.toolEditText = new Xceed.SmartUI.Controls.ToolBar.Tool("Edit Text");
			this.panelCenter = new System.Windows.Forms.Panel();
			this.winPanelReportText = new Xceed.Editors.WinPanel();
			this.usrCtrlPreviewReport = new UsrCtrlPreviewReport();
			this.splitterRight = new System.Windows.Forms.Splitter();
			this.panelRight = new System.Windows.Forms.Panel();
			this.smartTabStripVoiceReportProperties = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
			this.tabReportProperties = new Xceed.SmartUI.Controls.TabStrip.Tab("Report");
			this.tabVoiceProperties = new Xceed.SmartUI.Controls.TabStrip.Tab("Voice");
			this.winPanelReportProperties = new Xceed.Editors.WinPanel();
			this.propertyGridReport = new System.Windows.Forms.PropertyGrid();
			this.winPanelVoiceProperties = new Xceed.Editors.WinPanel();
			this.propertyGridVoice = new System.Windows.Forms.PropertyGrid();
			this.panelLower = new System.Windows.Forms.Panel();
			this._progressPanel = new IxneLia.SharedCodeUI.Components.UsrCtrlServerProgressForDialog();
			this.timerDelayedLoad = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// panelTop: title and toolbar
			// 
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.labelTitleLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelTitleLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTitleLine.Height = 2;
			this.panelTitle.Controls.Add(this.labelTitle);
			this.panelTitle.Controls.Add(this.labelTitleLine);
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mixedToolReport.Text = "Report";
			this.mixedToolReport.Items.AddRange(new object[] {
				this.menuItemEditProperties, this.menuItemEditText, this.separatorMenubarEdit,
				this.menuItemMarkComplete, this.menuItemMarkIncomplete, this.menuItemSendToMT, this.menuItemSendToQAUser,
				this.popupMenuItemAssignToQAUser, this.separatorMenubarDetails, this.menuItemDetails});
			// As in the report and voice lists, the pop-ups that no code fills stay hidden.
			this.popupMenuItemAssignToQAUser.Visible = false;
			this.popupMenuItemReserveTo.Visible = false;
			this.mixedToolVoice.Text = "Voice";
			this.mixedToolVoice.Items.AddRange(new object[] {
				this.menuItemPlay, this.separatorMenubarPlay, this.menuItemComplete, this.menuItemEdit,
				this.menuItemReturnToPool, this.popupMenuItemReserveTo, this.separatorMenubarVoiceEdit,
				this.menuItemVieworAddNotes, this.separatorMenubarVoiceDetails, this.menuItemVoiceDetails});
			this.smartToolBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.smartToolBar1.Items.AddRange(new object[] {
				this.toolPrevious, this.toolNext, this.separatorTool1, this.mixedToolReport, this.mixedToolVoice,
				this.separatorTool2, this.toolPlayVoice, this.separatorTool3, this.toolEditProperties, this.toolEditText});
			this.toolPrevious.Click += new SmartItemClickEventHandler(this.toolPrevious_Click);
			this.toolNext.Click += new SmartItemClickEventHandler(this.toolNext_Click);
			this.toolPlayVoice.Click += new SmartItemClickEventHandler(this.menuItemPlay_Click);
			this.toolEditProperties.Click += new SmartItemClickEventHandler(this.menuItemEditProperties_Click);
			this.toolEditText.Click += new SmartItemClickEventHandler(this.menuItemEditText_Click);
			this.menuItemEditProperties.Click += new SmartItemClickEventHandler(this.menuItemEditProperties_Click);
			this.menuItemEditText.Click += new SmartItemClickEventHandler(this.menuItemEditText_Click);
			this.menuItemMarkComplete.Click += new SmartItemClickEventHandler(this.menuItemMarkComplete_Click);
			this.menuItemMarkIncomplete.Click += new SmartItemClickEventHandler(this.menuItemMarkIncomplete_Click);
			this.menuItemSendToMT.Click += new SmartItemClickEventHandler(this.menuItemSendToMT_Click);
			this.menuItemSendToQAUser.Click += new SmartItemClickEventHandler(this.menuItemSendToQAUser_Click);
			this.menuItemDetails.Click += new SmartItemClickEventHandler(this.menuItemDetails_Click);
			this.menuItemPlay.Click += new SmartItemClickEventHandler(this.menuItemPlay_Click);
			this.menuItemComplete.Click += new SmartItemClickEventHandler(this.menuItemComplete_Click);
			this.menuItemEdit.Click += new SmartItemClickEventHandler(this.menuItemEdit_Click);
			this.menuItemReturnToPool.Click += new SmartItemClickEventHandler(this.menuItemReturnToPool_Click);
			this.menuItemVieworAddNotes.Click += new SmartItemClickEventHandler(this.menuItemVieworAddNotes_Click);
			this.menuItemVoiceDetails.Click += new SmartItemClickEventHandler(this.menuItemVoiceDetails_Click);
			this.panelTop.Controls.Add(this.panelTitle);
			this.panelTop.Controls.Add(this.smartToolBar1);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Height = 64;
			// 
			// panelCenter: the report text
			// 
			this.usrCtrlPreviewReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanelReportText.Controls.Add(this.usrCtrlPreviewReport);
			this.winPanelReportText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCenter.Controls.Add(this.winPanelReportText);
			this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// panelRight: the report's and the voice's properties
			// 
			this.smartTabStripVoiceReportProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.smartTabStripVoiceReportProperties.Items.AddRange(new object[] { this.tabReportProperties, this.tabVoiceProperties });
			this.smartTabStripVoiceReportProperties.ItemClicked += new ToolStripItemClickedEventHandler(this.smartTabStripVoiceReportProperties_ItemClicked);
			this.propertyGridReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGridReport.HelpVisible = false;
			this.propertyGridReport.ToolbarVisible = false;
			this.winPanelReportProperties.Controls.Add(this.propertyGridReport);
			this.winPanelReportProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGridVoice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGridVoice.HelpVisible = false;
			this.propertyGridVoice.ToolbarVisible = false;
			this.winPanelVoiceProperties.Controls.Add(this.propertyGridVoice);
			this.winPanelVoiceProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanelVoiceProperties.Visible = false;
			this.panelRight.Controls.Add(this.winPanelReportProperties);
			this.panelRight.Controls.Add(this.winPanelVoiceProperties);
			this.panelRight.Controls.Add(this.smartTabStripVoiceReportProperties);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Width = 300;
			this.splitterRight.Dock = System.Windows.Forms.DockStyle.Right;
			// 
			// panelLower: server progress
			// 
			this._progressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLower.Controls.Add(this._progressPanel);
			this.panelLower.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelLower.Height = 40;
			this.panelLower.Visible = false;
			this.timerDelayedLoad.Interval = 100;
			this.timerDelayedLoad.Tick += new System.EventHandler(this.timerDelayedLoad_Tick);
			// 
			// FormViewReport
			// 
			this.ClientSize = new System.Drawing.Size(900, 640);
			this.Controls.Add(this.panelCenter);
			this.Controls.Add(this.splitterRight);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLower);
			this.Controls.Add(this.panelTop);
			this.Name = "FormViewReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "View Report";
			this.Load += new System.EventHandler(this.FormViewReport_Load);
			this.ResumeLayout(false);
		}

		#region Properties

		/// <summary>
		/// The reports to page through; the first is shown.
		/// </summary>
		public ArrayList SuperReports
		{
			get { return _superReportsToView; }
			// Resets to the first report so the index never points past a shorter list; nothing is
			// redrawn here, and the report shows on the timer tick after Load.
			set
			{
				_superReportsToView = value;
				superReportIndex = 0;
			}
		}

		/// <summary>
		/// Read only on Load, to hide the Edit Properties and Edit Text tools; the matching Report
		/// menu items stay visible.
		/// </summary>
		public bool HideEditingButtons
		{
			get { return _hideEditingButtons; }
			set { _hideEditingButtons = value; }
		}

		/// <summary>
		/// Passed to EditReportText by the Edit Text job.
		/// </summary>
		public bool EditingForQa
		{
			get { return _editingForQa; }
			set { _editingForQa = value; }
		}

		/// <summary>
		/// Null when the index is outside the list, for example index 0 of an empty list, which
		/// makes ShowReport and every Run job do nothing.
		/// </summary>
		private SuperReport CurrentReport
		{
			get
			{
				if (superReportIndex < 0 || superReportIndex >= _superReportsToView.Count)
					return null;
				return (SuperReport)_superReportsToView[superReportIndex];
			}
		}

		#endregion Properties

		#region Showing a report

		private void FormViewReport_Load(object sender, EventArgs e)
		{
			voiceActions = new VoiceActions(this);
			// Builds the path LocalApplicationData\IxneLia\<AppPathName>\temp; CreateDirectory
			// also creates missing parents and does nothing when the folder exists.
			tempFolder = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
				"IxneLia"), IxneLiaApplication.AppPathName), "temp");
			Directory.CreateDirectory(tempFolder);
			toolEditProperties.Visible = !_hideEditingButtons;
			toolEditText.Visible = !_hideEditingButtons;
			// ShowReport runs on the timer's first tick, about 100 ms later, after Load has
			// returned.
			timerDelayedLoad.Start();
		}

		private void timerDelayedLoad_Tick(object sender, EventArgs e)
		{
			// Stopped first so the timer fires once only.
			timerDelayedLoad.Stop();
			ShowReport();
		}

		/// <summary>
		/// Refreshes every view of the current report; it is called again after paging and after
		/// Edit Properties, and does nothing when there is no current report.
		/// </summary>
		private void ShowReport()
		{
			SuperReport sr = CurrentReport;
			if (sr == null)
				return;
			_reportEdited = sr;
			// With 3 reports at index 1, for example, the title ends in "(2 of 3)" and both
			// Previous and Next are enabled.
			labelTitle.Text = sr.ToString() + "   (" + (superReportIndex + 1) + " of " + _superReportsToView.Count + ")";
			toolPrevious.Enabled = superReportIndex > 0;
			toolNext.Enabled = superReportIndex < _superReportsToView.Count - 1;
			propertyGridReport.SelectedObject = new FieldsDescriptor(sr.ReportEx);
			// The voice id comes from the attached voice if there is one, else from the report's
			// own voiceId; VoiceManager's list is searched first, then the form's SuperVoice when
			// its id matches.
			string voiceId = sr.ReportEx.voice != null ? sr.ReportEx.voice.voiceId : sr.ReportEx.voiceId;
			_superVoice = voiceId == null ? null : Managers.VoiceManager.AllView[voiceId] as SuperVoice;
			if (_superVoice == null && SuperVoice != null && SuperVoice.Voice.voiceId == voiceId)
				_superVoice = SuperVoice;
			// With no SuperVoice found, the grid still shows the report's own voice object, but
			// Play stays disabled.
			object voice = _superVoice != null ? _superVoice.Voice : sr.ReportEx.voice;
			propertyGridVoice.SelectedObject = voice == null ? null : new FieldsDescriptor(voice);
			toolPlayVoice.Enabled = _superVoice != null;

			// Only a report on the server has a copy to preview; an unsubmitted one is in Word.
			if (Managers.ReportManager.LocalReports.Contains(sr) || sr.Report.id == null)
				return;
			// Replacing arhReportFile makes any earlier request's answer stale; the progress panel
			// shows until Completed or Failed hides it.
			arhReportFile = Managers.ReportManager.GetReportFile(sr.Report.transAccount, Convert.ToInt32(sr.Report.id), ReportFormatPreview);
			arhReportFile.Completed += new AsynchRequestHandler.CompletedEventHandler(arh_GetReportCompleted);
			arhReportFile.Failed += new AsynchRequestHandler.FailedEventHandler(arh_GetReportFailed);
			_progressPanel.AsyncRequestHdlr = arhReportFile;
			_progressPanel.StatusText = "Getting report...";
			panelLower.Visible = true;
			arhReportFile.Begin();
		}

		// The report as rich text, for the preview.
		private const int ReportFormatPreview = 6;

		private void arh_GetReportCompleted(object sender, EventArgs e)
		{
			// The request may complete off the UI thread, so the handler reposts itself to the
			// form's thread before touching controls.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new arh_GetReportCompletedDel(arh_GetReportCompleted), new object[] { sender, e });
				return;
			}
			panelLower.Visible = false;
			AsynchRequestHandlerGetReportFile arh = (AsynchRequestHandlerGetReportFile)sender;
			// Answers from a replaced, cancelled or empty request are dropped, after the progress
			// panel is already hidden.
			if (arh != arhReportFile || arh.IsCancelled || arh.Result == null)
				return;
			// One file per report id, for example preview_42.rtf; a later fetch of the same report
			// overwrites it.
			string filename = Path.Combine(tempFolder, "preview_" + arh.reportId + ".rtf");
			File.WriteAllBytes(filename, arh.Result);
			usrCtrlPreviewReport.FileName = filename;
		}

		private void arh_GetReportFailed(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new arh_GetReportFailedDel(arh_GetReportFailed), new object[] { sender, e });
				return;
			}
			panelLower.Visible = false;
			AsynchRequestHandler arh = (AsynchRequestHandler)sender;
			// A cancelled request, or one that carries no exception, closes the panel without a
			// message.
			if (!arh.IsCancelled && arh.Exception != null)
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
					"Unable to get the report", arh.Exception.Message, arh.Exception, this);
		}

		private void toolPrevious_Click(object sender, SmartItemClickEventArgs e)
		{
			if (superReportIndex > 0)
			{
				superReportIndex--;
				ShowReport();
			}
		}

		private void toolNext_Click(object sender, SmartItemClickEventArgs e)
		{
			if (superReportIndex < _superReportsToView.Count - 1)
			{
				superReportIndex++;
				ShowReport();
			}
		}

		/// <summary>
		/// Exactly one of the two panels is visible at a time, following the selected tab.
		/// </summary>
		private void smartTabStripVoiceReportProperties_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			bool voice = smartTabStripVoiceReportProperties.SelectedItem == tabVoiceProperties;
			winPanelVoiceProperties.Visible = voice;
			winPanelReportProperties.Visible = !voice;
		}

		#endregion Showing a report

		#region Report and voice jobs

		/// <summary>
		/// Nothing runs without a current report, and an exception from the job or its dialogs is
		/// shown instead of escaping the click.
		/// </summary>
		private void Run(MethodInvoker job)
		{
			try
			{
				if (CurrentReport != null)
					job();
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion,
					"Unexpected Error", ex.Message, ex, this);
			}
		}

		/// <summary>
		/// A one-item list, because the ReportManager calls take lists.
		/// </summary>
		private ArrayList CurrentReports
		{
			get { return new ArrayList(new object[] { CurrentReport }); }
		}

		private ArrayList CurrentVoices
		{
			// Empty when no voice was found, so the voice actions get an empty list and not null.
			get { return _superVoice == null ? new ArrayList() : new ArrayList(new object[] { _superVoice }); }
		}

		private void menuItemEditProperties_Click(object sender, SmartItemClickEventArgs e)
		{
			// ShowReport afterwards reloads the grids with whatever the dialog changed.
			Run(delegate { UsrCtrlReportsGrid.EditReportProperties(CurrentReport, this); ShowReport(); });
		}

		private void menuItemEditText_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate { UsrCtrlReportsGrid.EditReportText(CurrentReport, _superVoice, _editingForQa); });
		}

		private void menuItemMarkComplete_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate { ServerRequest.Run(Managers.ReportManager.MarkAsComplete(CurrentReports), "Marking report complete..."); });
		}

		private void menuItemMarkIncomplete_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate { ServerRequest.Run(Managers.ReportManager.MarkAsInComplete(CurrentReports), "Marking report incomplete..."); });
		}

		private void menuItemSendToMT_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate
			{
				Transcriptionist mt = CurrentReport.ReportEx.transcriptionist;
				// Without a transcriptionist that has an id, nothing is sent and nothing is shown.
				if (mt != null && mt.id != null)
					ServerRequest.Run(Managers.ReportManager.SendToMT(CurrentReports, Convert.ToInt32(mt.id), mt.firstName, mt.lastName), "Sending report to MT...");
			});
		}

		private void menuItemSendToQAUser_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate
			{
				// Null when the user cancels the reviewer list or the reviewer request fails; in
				// that case nothing is sent.
				QAReviewer reviewer = UsrCtrlReportsGrid.SelectQAReviewer(CurrentReport, this);
				if (reviewer != null)
					ServerRequest.Run(Managers.ReportManager.SendToQAUser(CurrentReports, Convert.ToInt32(reviewer.id)), "Sending report to QA user...");
			});
		}

		private void menuItemDetails_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate
			{
				FormReportDetails form = new FormReportDetails();
				form.SuperReport = CurrentReport;
				form.ShowDialog(this);
				form.Dispose();
			});
		}

		private void menuItemPlay_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate { if (_superVoice != null) voiceActions.Play(_superVoice); });
		}

		private void menuItemComplete_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate { voiceActions.Complete(CurrentVoices); });
		}

		private void menuItemEdit_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate { voiceActions.Edit(CurrentVoices); });
		}

		private void menuItemReturnToPool_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate { voiceActions.ReturnToPool(CurrentVoices); });
		}

		private void menuItemVieworAddNotes_Click(object sender, SmartItemClickEventArgs e)
		{
			// The flag is read by menuItemVoiceDetails_Click and cleared there afterwards, so a
			// later plain Voice Details opens on its usual tab.
			_openNotesTabWhenShowingVoiceDetails = true;
			menuItemVoiceDetails_Click(sender, e);
		}

		private void menuItemVoiceDetails_Click(object sender, SmartItemClickEventArgs e)
		{
			Run(delegate { if (_superVoice != null) voiceActions.ShowDetails(_superVoice, _openNotesTabWhenShowingVoiceDetails); });
			// Cleared even when no voice was found or the job threw, because Run catches the
			// exception.
			_openNotesTabWhenShowingVoiceDetails = false;
		}

		#endregion Report and voice jobs
	}
}
