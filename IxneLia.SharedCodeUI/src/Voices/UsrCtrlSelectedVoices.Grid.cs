/*
 * Keeps a grid in step with a voice view: each voice gets a row, followed by indented rows for its
 * local reports, and a hashtable keyed by voice id finds a voice's row again. Every change from
 * the views, from the voice manager's refresh or from a listed voice goes through
 * RepopulateOnOwnThread. That method moves onto the control's thread, rebuilds every row and
 * restores the selected voices without raising the selection event. Menu visibility and menu
 * handlers read the selection, telling voices from reports by the type held in the Object cell,
 * and pass the work to VoiceActions or the report manager. InitGrid must run before any other
 * member, since it creates voiceActions and rowIndex.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// The grid, the voice and report menu, the events and the container members of the
	/// Selected list: each voice the user has taken, followed by its local reports.
	/// </summary>
	public partial class UsrCtrlSelectedVoices
	{
		/// <summary>
		/// Created in InitGrid; runs the voice actions for this control and raises VoiceSelected
		/// and AutoSelectFailed, which this control raises again as its own events.
		/// </summary>
		private VoiceActions voiceActions;

		#region Set-up
		private void InitGrid()
		{
			voiceActions = new VoiceActions(this);
			voiceActions.VoiceSelected += new VoiceActions.VoiceSelectedHandler(voiceActions_VoiceSelected);
			voiceActions.AutoSelectFailed += new VoiceActions.AutoSelectFailedHandler(voiceActions_AutoSelectFailed);
			columnManagerRow1 = new ColumnManagerRow();
			rowIndex = new Hashtable();
			// AddSuperVoice and the selection helpers read cells by name (Object, VoiceId,
			// Received, Status, Account, MRN), so the column set-up here must provide every one of
			// them.
			VoiceGridColumns.InitGrid(grid, columnManagerRow1);
			grid.ContextMenu = cmVoiceReport;
			grid.SelectedRowsChanged += new EventHandler(grid_SelectedRowsChanged);
			grid.DoubleClick += new EventHandler(grid_DoubleClick);
			// Mono shows a tooltip only while the control's own form is active, which a list in an
			// MDI child never is.
			toolTipPriority.ShowAlways = true;
			SubscribeToCurrentRowChanged();
			// Added and then brought to the front of the z-order, so the grid is drawn above any
			// sibling control that shares its area.
			this.Controls.Add(grid);
			grid.BringToFront();
		}

		private void UsrCtrlSelectedVoices_Load(object sender, System.EventArgs e)
		{
			// The stored preference is applied each time the control loads, so a change made in
			// preferences takes effect on the next load.
			this.AutoSelect = IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.AutoSelect;
		}

		private void checkMenuItemAutoSelect_CheckedChanged(object sender, EventArgs e)
		{
			// voiceActions reads this flag after each action, so the checked state of the menu
			// item decides whether the next voice is taken.
			voiceActions.AutoSelectAfterAction = checkMenuItemAutoSelect.Checked;
		}
		#endregion

		#region Rows
		protected void ClearGrid()
		{
			// Each voice's Changed and Deleted handlers are removed before its row goes. Otherwise
			// the next AddSuperVoice would hook the same voice again, and each change would start
			// one more rebuild. A fresh delegate removes the old one because delegates compare
			// equal by target and method. Report rows hold a SuperReport, so the as-cast skips
			// them.
			foreach (DataRow row in grid.DataRows)
			{
				SuperVoice sv = row.Cells["Object"].Value as SuperVoice;
				if (sv != null)
				{
					sv.Changed -= new SuperVoice.ChangedEventHandler(sv_Changed);
					sv.Deleted -= new SuperVoice.DeletedEventHandler(sv_Deleted);
				}
			}
			// Rows and index are cleared together, so the index never points at a removed row.
			grid.DataRows.Clear();
			rowIndex.Clear();
		}

		protected void PopulateGrid(KeyedList superVoices)
		{
			// A full rebuild; a null list leaves an empty grid. The statistics come from
			// _voiceView, not from the list passed in.
			this.ClearGrid();
			if (superVoices != null)
			{
				foreach (SuperVoice superVoice in superVoices)
					this.AddSuperVoice(superVoice);
			}
			PopulateStatistics();
			grid.Refresh();
		}

		/// <summary>
		/// The voice's row, then one row for each of its local reports.
		/// </summary>
		protected void AddSuperVoice(SuperVoice superVoice)
		{
			// The voice row is added and closed with EndEdit before its report rows are added, so
			// its reports follow it directly in the grid.
			DataRow row = grid.DataRows.AddNew();
			VoiceGridColumns.Fill(row, superVoice);
			row.EndEdit();
			// One entry per voice id; a second voice with the same id replaces the entry, and
			// lookups then find only the later row.
			rowIndex[superVoice.Voice.voiceId] = row;
			// Only the cells of voice rows show the priority tooltip; report rows get none.
			foreach (DataCell cell in row.Cells)
				cell.MouseEnter += new EventHandler(ShowPriorityToolTip);
			foreach (SuperReport sr in superVoice.LocalSuperReports)
			{
				DataRow reportRow = grid.DataRows.AddNew();
				// The report row takes the voice's Received value, so both rows show the same
				// time.
				reportRow.Cells["Received"].Value = row.Cells["Received"].Value;
				reportRow.Cells["Object"].Value = sr;
				// Four leading spaces indent the report under its voice, and only the file name is
				// shown: a document at C:\r\a.doc appears as "    a.doc".
				reportRow.Cells["VoiceId"].Value = "    " + System.IO.Path.GetFileName(sr.WordDocumentFilename);
				reportRow.Cells["Status"].Value = sr.SubmissionState.ToString();
				reportRow.Cells["Account"].Value = sr.Report.transAccount;
				// A report without a patient shows an empty MRN rather than failing.
				reportRow.Cells["MRN"].Value = sr.Report.patient == null ? "" : sr.Report.patient.mrn;
				// One failed submission or more paints the row in the warning colour; Color.Empty
				// leaves the grid's default colour.
				reportRow.BackColor = sr.SubmissionFailureCount > 0 ? _warningColor : Color.Empty;
				reportRow.EndEdit();
			}
			// Hooked last, after all rows exist; ClearGrid unhooks them before the next rebuild.
			superVoice.Changed += new SuperVoice.ChangedEventHandler(sv_Changed);
			superVoice.Deleted += new SuperVoice.DeletedEventHandler(sv_Deleted);
		}

		protected void UpdateSuperVoice(SuperVoice superVoice)
		{
			// Rewrites the cells of the voice's existing row in place; its report rows are not
			// touched, and an id with no row does nothing.
			DataRow row = rowIndex[superVoice.Voice.voiceId] as DataRow;
			if (row != null)
				VoiceGridColumns.Fill(row, superVoice);
		}

		public DataRow SelectRow(string voiceId)
		{
			// An unknown id returns null and leaves the selection as it was; a known id replaces
			// the selection with that one row and makes it current.
			DataRow row = rowIndex[voiceId] as DataRow;
			if (row != null)
			{
				grid.SelectedRows.Clear();
				grid.SelectedRows.Add(row);
				grid.CurrentRow = row;
			}
			return row;
		}

		/// <summary>
		/// The voice of the current row is drawn in the watch colour, its reports with it.
		/// </summary>
		private void HighlightCurrentRow()
		{
			SuperVoice current = GetFirstSelectedSuperVoice();
			// Only voice rows are repainted; report rows keep the colour AddSuperVoice gave them.
			// The selected voice takes the watch colour even when it is Priority1. With nothing
			// selected, current is null, no voice matches, and each row shows its priority colour.
			foreach (DataRow row in grid.DataRows)
			{
				SuperVoice sv = row.Cells["Object"].Value as SuperVoice;
				if (sv != null)
					row.BackColor = sv == current ? _watchColor : (sv.Priority == SuperVoice.Priorities.Priority1 ? _warningColor : Color.Empty);
			}
		}

		public void PopulateStatistics()
		{
			int count = 0;
			// A null or empty view shows 0 voices and 0 minutes.
			if (_voiceView != null && _voiceView.Count > 0)
			{
				count = _voiceView.Count;
				// With GroupBy.None the totals come from the first entry of the result; an empty
				// result shows "0" minutes.
				ArrayList stats = Managers.VoiceManager.CalculateStatistics(_voiceView, VoiceStatisticsBuilder.GroupBy.None);
				lblTotalMins.Text = stats.Count > 0 ? ((VoiceStatistics)stats[0]).TotalMinutes.ToString() : "0";
			}
			else
			{
				lblTotalMins.Text = "0";
			}
			lblTotal.Text = count.ToString();
			// Visibility of the bottom panel follows the preference on every call, so changing the
			// preference shows on the next refresh.
			panelBottom.Visible = IxneLia.SharedCodeUI.Preferences.SharedPreferences.Preferences.ShowStatisticsForTranscription;
		}
		#endregion

		#region Selection
		public ArrayList GetSelectedSuperVoices()
		{
			ArrayList superVoices = new ArrayList();
			// Selected report rows are skipped; the order follows grid.SelectedRows, not the order
			// of rows on screen.
			foreach (Row row in grid.SelectedRows)
			{
				SuperVoice sv = ((CellRow)row).Cells["Object"].Value as SuperVoice;
				if (sv != null)
					superVoices.Add(sv);
			}
			return superVoices;
		}

		private ArrayList GetSelectedSuperReports()
		{
			ArrayList superReports = new ArrayList();
			// The counterpart of GetSelectedSuperVoices: only rows holding a SuperReport count.
			foreach (Row row in grid.SelectedRows)
			{
				SuperReport sr = ((CellRow)row).Cells["Object"].Value as SuperReport;
				if (sr != null)
					superReports.Add(sr);
			}
			return superReports;
		}

		private SuperVoice GetFirstSelectedSuperVoice()
		{
			ArrayList superVoices = GetSelectedSuperVoices();
			// First in selection order, which need not be the top row; null when no voice is
			// selected.
			return superVoices.Count > 0 ? (SuperVoice)superVoices[0] : null;
		}

		private Voice[] GetSelectedVoices()
		{
			ArrayList superVoices = GetSelectedSuperVoices();
			// Returns null rather than an empty array; BeginSendQA stops on that null.
			if (superVoices.Count == 0)
				return null;
			Voice[] voices = new Voice[superVoices.Count];
			for (int i = 0; i < voices.Length; i++)
				voices[i] = ((SuperVoice)superVoices[i]).Voice;
			return voices;
		}

		private void grid_SelectedRowsChanged(object sender, EventArgs e)
		{
			// Set while RepopulateOnOwnThread rebuilds and reselects, so listeners are not told
			// about the passing states of a rebuild.
			if (_ignoreSelectedRowsChangedEvent)
				return;
			SelectedRowsChangedArgs args = new SelectedRowsChangedArgs();
			// The count includes selected report rows as well as voice rows.
			args.selectedRows = grid.SelectedRows.Count;
			if (_selectedRowsChangedHandler != null)
				_selectedRowsChangedHandler(this, args);
		}

		/// <summary>
		/// Shows the menu items that fit the selected voices and reports.
		/// </summary>
		private void cmVoice_Popup(object sender, System.EventArgs e)
		{
			// Every item's visibility is worked out again from the current selection on each
			// popup; EnableDisableContextMenuItems runs the same code.
			mnItemCreateReport.Visible = IsCreateReportMenuVisible();
			mnItemSelect.Visible = IsSelectMenuVisible();
			mnItemSelectAndCreate.Visible = IsSelectAndCreateMenuVisible();
			mnItemSuspend.Visible = IsSuspendMenuVisible();
			mnItemMarkIncomplete.Visible = IsMarkIncompleteMenuVisible();
			mnItemSendQA.Visible = IsSendVoiceQAMenuVisible();
			mnItemComplete.Visible = IsCompleteMenuVisible();
			mnItemCompleteAndSubmit.Visible = IsCompleteAndSubmitMenuVisible();
			mnItemSendVoiceAndSubmitReportToRequestQA.Visible = IsSendVoiceAndSubmitReportToRequestQAMenuVisible();
			mnItemSendVoiceAndSubmitReportToQA.Visible = IsSendVoiceAndSubmitReportToQAMenuVisible();
			mnItemSendVoiceAndSubmitReportToQAUser.Visible = false;
			mnItemEdit.Visible = IsEditMenuVisible();
			// The Play item and the separator that goes with it share one rule: exactly one voice
			// selected.
			mnItemPlay.Visible = mnItemBarSimpleActions.Visible = IsPlayMenuVisible();
			mnItemReturnToPool.Visible = IsReturnToPoolMenuVisible();
			mnItemReturnToTelsarix.Visible = IsReturnToTelsarixMenuVisible();
			// Notes, details and their bar show when at least one voice is selected, whatever else
			// is selected.
			mnItemVoiceNotes.Visible = mnItemDetails.Visible = mnItemBarReturns.Visible = isDataOfTypeVoice();
			mnItemReportEditContents.Visible = mnItemReportSaveAndClose.Visible = IsEditTextMenuVisible();
			mnItemReportEditProperties.Visible = IsEditPropertiesMenuVisible();
			mnItemReportSubmit.Visible = IsSubmitMenuVisible();
			mnItemReportSubmitIncomplete.Visible = IsSubmitIncompleteMenuVisible();
			mnItemSubmitQA.Visible = IsSubmitQAMenuVisible();
			mnItemSubmitRequestQA.Visible = IsSubmitRequestQAMenuVisible();
			mnItemReportDeleteLocal.Visible = mnItemReportSeparatorActions.Visible = IsDeleteLocalVisible();
			mnItemReportPreview.Visible = IsPreviewReportsVisible();
			mnItemReportDetails.Visible = IsReportDetailsMenuVisible();
		}
		#endregion

		#region Views
		private void SubscribeToVoiceView()
		{
			// The null check lets a control with no view skip subscribing; DestroyControl checks
			// the same way before unhooking.
			if (_voiceView == null)
				return;
			_voiceView.RowInserted += new IxneLia.SharedCodeCS.Util.View.RowInsertedEventHandler(_voiceView_RowInserted);
			_voiceView.RowDeleted += new IxneLia.SharedCodeCS.Util.View.RowDeletedEventHandler(_voiceView_RowDeleted);
		}

		private void SubscribeToViewsRefresh()
		{
			Managers.VoiceManager.RefreshViewsCompleted += new VoiceManager.RefreshViewsCompletedEventHandler(VoiceManager_RefreshViewsCompleted);
		}

		private void SubscribeToReportView()
		{
			if (_reportView == null)
				return;
			_reportView.RowInserted += new IxneLia.SharedCodeCS.Util.View.RowInsertedEventHandler(_reportView_RowInserted);
			_reportView.RowDeleted += new IxneLia.SharedCodeCS.Util.View.RowDeletedEventHandler(_reportView_RowDeleted);
		}

		public void DestroyControl()
		{
			// Undoes every subscription, including the per-voice ones through ClearGrid, so the
			// views, the voice manager and the voices stop calling into this control.
			if (_voiceView != null)
			{
				_voiceView.RowInserted -= new IxneLia.SharedCodeCS.Util.View.RowInsertedEventHandler(_voiceView_RowInserted);
				_voiceView.RowDeleted -= new IxneLia.SharedCodeCS.Util.View.RowDeletedEventHandler(_voiceView_RowDeleted);
			}
			ClearGrid();
			if (_reportView != null)
			{
				_reportView.RowInserted -= new IxneLia.SharedCodeCS.Util.View.RowInsertedEventHandler(_reportView_RowInserted);
				_reportView.RowDeleted -= new IxneLia.SharedCodeCS.Util.View.RowDeletedEventHandler(_reportView_RowDeleted);
			}
			// VoiceManager may already be gone at teardown, so the refresh event is only unhooked
			// when it still exists.
			if (Managers.VoiceManager != null)
				Managers.VoiceManager.RefreshViewsCompleted -= new VoiceManager.RefreshViewsCompletedEventHandler(VoiceManager_RefreshViewsCompleted);
		}

		/// <summary>
		/// The views change on the request's thread; the grid follows on its own. A voice or a
		/// report that comes or goes changes the rows, so the grid is filled again from the view.
		/// </summary>
		private void RepopulateOnOwnThread(object sender, EventArgs e)
		{
			// BeginInvoke needs a window handle, so an event that comes after disposal, or before
			// the handle exists, is dropped.
			if (this.IsDisposed || !this.IsHandleCreated)
				return;
			if (this.InvokeRequired)
			{
				// Queues the same call on the control's thread and returns at once; there
				// InvokeRequired is false and the rebuild runs.
				this.BeginInvoke(new EventHandler(RepopulateOnOwnThread), new object[] { sender, e });
				return;
			}
			// The selection is kept as voice ids because the rebuild creates new row objects.
			// Selected report rows are not restored.
			ArrayList selected = new ArrayList();
			foreach (SuperVoice sv in GetSelectedSuperVoices())
				selected.Add(sv.Voice.voiceId);
			// If voices A and B were selected and B has since left the view, only A's row is
			// selected again. The finally block clears the flag even if the rebuild throws, so
			// selection events are not blocked for good.
			_ignoreSelectedRowsChangedEvent = true;
			try
			{
				PopulateGrid(_voiceView);
				foreach (string voiceId in selected)
				{
					DataRow row = rowIndex[voiceId] as DataRow;
					if (row != null)
						grid.SelectedRows.Add(row);
				}
				PopulateStatistics();
			}
			finally
			{
				_ignoreSelectedRowsChangedEvent = false;
			}
		}

		/// <summary>
		/// All seven sources lead to the same full rebuild, whether a row came or went, a refresh
		/// finished, or a single voice changed.
		/// </summary>
		private void _voiceView_RowInserted(object sender, ViewEventArgs e) { RepopulateOnOwnThread(sender, e); }
		private void _voiceView_RowDeleted(object sender, ViewEventArgs e) { RepopulateOnOwnThread(sender, e); }
		private void _reportView_RowInserted(object sender, ViewEventArgs e) { RepopulateOnOwnThread(sender, e); }
		private void _reportView_RowDeleted(object sender, ViewEventArgs e) { RepopulateOnOwnThread(sender, e); }
		private void VoiceManager_RefreshViewsCompleted(object sender, EventArgs e) { RepopulateOnOwnThread(sender, e); }
		private void sv_Changed(object sender, EventArgs e) { RepopulateOnOwnThread(sender, e); }
		private void sv_Deleted(object sender, EventArgs e) { RepopulateOnOwnThread(sender, e); }
		#endregion

		#region Events
		/// <summary>
		/// The event stores its handlers in a private delegate field, which
		/// grid_SelectedRowsChanged invokes.
		/// </summary>
		public event SelectedRowsChangedHandler SelectedRowsChanged
		{
			add { _selectedRowsChangedHandler += value; }
			remove { _selectedRowsChangedHandler -= value; }
		}

		public event VoiceChangedToSelectedHandler VoiceChangedToSelected
		{
			add { _voiceChangedToSelectedHandler += value; }
			remove { _voiceChangedToSelectedHandler -= value; }
		}

		public event AutoSelectFailedHandler AutoSelectFailed
		{
			add { _autoSelectFailedHandler += value; }
			remove { _autoSelectFailedHandler -= value; }
		}

		private void voiceActions_VoiceSelected(SuperVoice sv)
		{
			// Raised again with this control as sender; with no subscriber nothing happens.
			VoiceChangedToSelectedArgs args = new VoiceChangedToSelectedArgs();
			args.SuperVoice = sv;
			if (_voiceChangedToSelectedHandler != null)
				_voiceChangedToSelectedHandler(this, args);
		}

		private void voiceActions_AutoSelectFailed(int failures)
		{
			// The failure count from VoiceActions is passed on unchanged.
			AutoSelectFailedArgs args = new AutoSelectFailedArgs();
			args.failures = failures;
			if (_autoSelectFailedHandler != null)
				_autoSelectFailedHandler(this, args);
		}

		private void OnVoiceActionStarted()
		{
			// BeginSendQA calls this after showing the progress window and before the request
			// begins.
			Managers.VoiceManager.OnActionStarted(EventArgs.Empty);
		}

		private void ShowServerCommForm(string initialText, AsynchRequestHandler arh)
		{
			voiceActions.ShowServerCommForm(initialText, arh);
		}
		#endregion

		#region Menu handlers
		/// <summary>
		/// The visibility rule is checked again at click time, so a report is created only if the
		/// current selection still allows it.
		/// </summary>
		private void mnItemCreateReport_Click(object sender, System.EventArgs e) { if (IsCreateReportMenuVisible()) voiceActions.CreateReport(GetFirstSelectedSuperVoice()); }
		private void mnItemSelect_Click(object sender, System.EventArgs e) { PutInProgress(); }
		private void mnItemSelectAndCreate_Click(object sender, System.EventArgs e) { PutInProgressAndCreateReport(); }
		private void mnItemSuspend_Click(object sender, System.EventArgs e) { Suspend(); }
		private void mnItemMarkIncomplete_Click(object sender, System.EventArgs e) { ShowMarkIncomplete(); }
		private void mnItemComplete_Click(object sender, System.EventArgs e) { Complete(); }
		private void mnItemCompleteAndSubmit_Click(object sender, System.EventArgs e) { CompleteAndSubmitReports(); }
		private void mnItemEdit_Click(object sender, System.EventArgs e) { Edit(); }
		private void mnItemPlay_Click(object sender, System.EventArgs e) { Play(); }
		private void mnItemReturnToPool_Click(object sender, System.EventArgs e) { ReturnToPool(); }
		private void mnItemReturnToTelsarix_Click(object sender, System.EventArgs e) { ReturnToTelsarix(); }
		private void mnItemDetails_Click(object sender, System.EventArgs e) { ShowVoiceDetails(); }
		private void mnItemReportEditProperties_Click(object sender, System.EventArgs e) { EditProperties(); }
		private void mnItemReportEditContents_Click(object sender, System.EventArgs e) { EditText(); }
		private void mnItemReportSubmit_Click(object sender, System.EventArgs e) { Submit(); }
		private void mnItemReportSubmitIncomplete_Click(object sender, System.EventArgs e) { SubmitIncomplete(); }
		private void mnItemReportDeleteLocal_Click(object sender, System.EventArgs e) { DeleteLocal(); }
		private void mnItemReportDetails_Click(object sender, System.EventArgs e) { ShowReportDetails(); }
		#endregion

		#region Server actions
		private void BeginSendQA()
		{
			// With no voice selected, GetSelectedVoices returns null and nothing is sent.
			Voice[] voices = GetSelectedVoices();
			if (voices == null)
				return;
			AsynchRequestHandlerSendQA arh = Managers.VoiceManager.SendQA(voices);
			// Handlers are attached and the window shown before Begin, so the request cannot
			// finish before anyone is listening.
			arh.Completed += new AsynchRequestHandler.CompletedEventHandler(arhSendQA_Completed);
			arh.Failed += new AsynchRequestHandler.FailedEventHandler(arhSendQA_Failed);
			ShowServerCommForm("Sending Voice File(s) to QA...", arh);
			OnVoiceActionStarted();
			arh.Begin();
		}

		private void arhSendQA_Completed(object sender, System.EventArgs e)
		{
			// Completion can arrive on another thread, so the handler moves onto the control's
			// thread first.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new arhSendQA_CompletedDel(arhSendQA_Completed), new object[] { sender, e });
				return;
			}
			// The next voice is taken only when AutoSelect is on and the request was not
			// cancelled.
			if (AutoSelect && !((AsynchRequestHandler)sender).IsCancelled)
				voiceActions.AutoSelect();
		}

		private void arhSendQA_Failed(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new arhSendQA_FailedDel(arhSendQA_Failed), new object[] { sender, e });
				return;
			}
			// The request's exception is shown with the parent form as owner of the error window.
			AsynchRequestHandler arh = (AsynchRequestHandler)sender;
			DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", arh.Exception.Message, arh.Exception, this.ParentForm);
		}

		/// <summary>
		/// Submits the selected reports (or the reports of the selected voices) behind the submit
		/// window; OK when they went.
		/// </summary>
		private bool SubmitReports(AsynchRequestHandler arh, string text)
		{
			// The dialog runs the request; true only when it closes with OK, so a cancel or
			// failure returns false. The form is disposed here because ShowDialog does not dispose
			// it.
			IxneLia.SharedCodeUI.Reports.FormSubmitReportsSync fsr = new IxneLia.SharedCodeUI.Reports.FormSubmitReportsSync();
			fsr.AsyncRequestHdlr = arh;
			fsr.ProgressText = text;
			bool ok = fsr.ShowDialog(this.ParentForm) == DialogResult.OK;
			fsr.Dispose();
			return ok;
		}

		private ArrayList ReportsToSubmit()
		{
			// Selected report rows win: if voice V with reports r1 and r2 is selected together
			// with report r3, only r3 goes. Only with no report selected are all local reports of
			// the selected voices gathered.
			ArrayList srs = GetSelectedSuperReports();
			if (srs.Count == 0)
			{
				foreach (SuperVoice sv in GetSelectedSuperVoices())
					srs.AddRange(sv.LocalSuperReports);
			}
			// Each gathered report is flagged for submit sync before the list is returned to the
			// caller.
			foreach (SuperReport sr in srs)
				Managers.ReportManager.LocalReports.FlagForSubmitSync(sr);
			return srs;
		}

		private void BeginSubmitSyncQA()
		{
			try
			{
				ArrayList srs = ReportsToSubmit();
				if (srs.Count > 0)
					SubmitReports(Managers.ReportManager.SubmitToQAPool(srs), "Submitting selected reports for QA...");
			}
			finally
			{
				// Runs whether there was nothing to submit, the dialog was cancelled, or the call
				// threw.
				SubscribeToSubmitActions();
			}
		}

		private void BeginSubmitRequestQA()
		{
			BeginSubmitSyncQA();
			UnsubscribeSubmitActions();
		}

		private void BeginSendAndSubmitRequestQA()
		{
			ArrayList srs = ReportsToSubmit();
			// The voices go to QA only after the reports were submitted and the dialog closed with
			// OK; with no reports, nothing is sent.
			if (srs.Count > 0 && SubmitReports(Managers.ReportManager.SubmitToQAPool(srs), "Submitting selected reports for QA..."))
				BeginSendQA();
		}

		private void SaveAndClose()
		{
			// Saves the Word document of each selected report; selected voice rows are ignored.
			foreach (SuperReport sr in GetSelectedSuperReports())
				Managers.ReportManager.WordController.saveDocument(sr.WordDocumentFilename, true);
		}
		#endregion

		#region IVoiceAndReportContainer
		/// <summary>
		/// A mixed selection of voices and reports makes both of these true.
		/// </summary>
		public bool isDataOfTypeReport() { return GetSelectedSuperReports().Count > 0; }
		public bool isDataOfTypeVoice() { return GetSelectedSuperVoices().Count > 0; }
		#endregion

		#region IVoiceContainer
		public void EnableDisableContextMenuItems() { cmVoice_Popup(this, EventArgs.Empty); }
		public void Edit() { voiceActions.Edit(GetSelectedSuperVoices()); }
		/// <summary>
		/// Opens the notes tab only when _openNotesTabWhenShowingVoiceDetails is set;
		/// ShowVoiceNotes always opens it.
		/// </summary>
		public void ShowVoiceDetails() { if (GetFirstSelectedSuperVoice() != null) voiceActions.ShowDetails(GetFirstSelectedSuperVoice(), _openNotesTabWhenShowingVoiceDetails); }
		public void ShowVoiceNotes() { if (GetFirstSelectedSuperVoice() != null) voiceActions.ShowDetails(GetFirstSelectedSuperVoice(), true); }
		public void ShowMarkIncomplete() { voiceActions.ShowMarkIncomplete(GetSelectedSuperVoices()); }
		public void Play() { if (GetFirstSelectedSuperVoice() != null) voiceActions.Play(GetFirstSelectedSuperVoice()); }
		public void PutInProgress() { if (GetFirstSelectedSuperVoice() != null) voiceActions.Select(GetFirstSelectedSuperVoice()); }
		public void PutInProgressAndCreateReport() { if (GetFirstSelectedSuperVoice() != null) voiceActions.SelectAndCreateReport(GetFirstSelectedSuperVoice()); }
		public void ReserveToTranscriptionist(SuperTranscriptionist st) { voiceActions.Reserve(GetSelectedSuperVoices(), st); }
		public void Suspend() { voiceActions.Suspend(GetSelectedSuperVoices()); }
		public void ReturnToPool() { voiceActions.ReturnToPool(GetSelectedSuperVoices()); }
		public void ReturnToTelsarix() { voiceActions.ReturnToTelsarix(GetSelectedSuperVoices()); }
		public void Complete() { voiceActions.Complete(GetSelectedSuperVoices()); }
		public void CompleteAndSubmitReports()
		{
			ArrayList srs = ReportsToSubmit();
			// Short-circuit: with no reports there is no dialog and the voices are completed at
			// once. With reports, Complete runs only when the submission ended with OK.
			if (srs.Count == 0 || SubmitReports(Managers.ReportManager.SubmitReportsSync(srs), "Submitting selected reports..."))
				Complete();
		}
		public void SendVoiceQA() { BeginSendQA(); }
		public void SendVoiceAndSubmitRequestQA() { BeginSendAndSubmitRequestQA(); }
		public void SendVoiceAndSubmitReportToQA() { BeginSendAndSubmitToQASync(); }
		public void RefreshVoice() { if (GetFirstSelectedSuperVoice() != null) voiceActions.Refresh(GetFirstSelectedSuperVoice()); }

		public bool IsCreateReportMenuVisible() { return VoiceActions.IsCreateReportVisible(GetSelectedSuperVoices()); }
		public bool IsSelectMenuVisible() { return VoiceActions.IsSelectVisible(GetSelectedSuperVoices()); }
		/// <summary>
		/// Select and Select-and-create share one rule, so both items always show or hide together.
		/// </summary>
		public bool IsSelectAndCreateMenuVisible() { return VoiceActions.IsSelectVisible(GetSelectedSuperVoices()); }
		public bool IsSuspendMenuVisible() { return VoiceActions.IsInProgressActionVisible(GetSelectedSuperVoices()); }
		public bool IsCompleteMenuVisible() { return VoiceActions.IsInProgressActionVisible(GetSelectedSuperVoices()); }
		public bool IsCompleteAndSubmitMenuVisible() { return VoiceActions.IsSubmitActionVisible(GetSelectedSuperVoices()); }
		public bool IsMarkIncompleteMenuVisible() { return VoiceActions.IsInProgressActionVisible(GetSelectedSuperVoices()); }
		public bool IsReserveMenuVisible() { return false; }
		public bool IsEditMenuVisible() { return VoiceActions.IsEditVisible(GetSelectedSuperVoices()); }
		/// <summary>
		/// Exactly one voice; selected report rows do not count toward the one.
		/// </summary>
		public bool IsPlayMenuVisible() { return GetSelectedSuperVoices().Count == 1; }
		public bool IsReturnToPoolMenuVisible() { return VoiceActions.IsReturnToPoolVisible(GetSelectedSuperVoices()); }
		public bool IsReturnToTelsarixMenuVisible() { return VoiceActions.IsReturnToTelsarixVisible(GetSelectedSuperVoices()); }
		public bool IsFindVoiceReportsMenuVisible() { return false; }
		public bool IsSendVoiceQAMenuVisible() { return VoiceActions.IsInProgressActionVisible(GetSelectedSuperVoices()); }
		public bool IsSendVoiceAndSubmitReportToQAMenuVisible() { return VoiceActions.IsSubmitActionVisible(GetSelectedSuperVoices()); }
		public bool IsSendVoiceAndSubmitReportToRequestQAMenuVisible() { return VoiceActions.IsSubmitActionVisible(GetSelectedSuperVoices()); }
		public bool IsRefreshMenuVisible() { return GetSelectedSuperVoices().Count == 1; }
		SuperVoice IVoiceContainer.GetSelected() { return GetFirstSelectedSuperVoice(); }
		#endregion

		#region IReportContainer
		private SuperReport FirstSelectedReport
		{
			get
			{
				// The first in selection order, or null when no report row is selected.
				ArrayList srs = GetSelectedSuperReports();
				return srs.Count > 0 ? (SuperReport)srs[0] : null;
			}
		}

		public void ShowReportDetails() { }
		public void Submit()
		{
			// Same rule as the other submissions: selected reports, or else every local report of
			// the selected voices.
			ArrayList srs = ReportsToSubmit();
			if (srs.Count > 0)
				SubmitReports(Managers.ReportManager.SubmitReportsSync(srs), "Submitting selected reports...");
		}
		public void SubmitWithScore() { }
		public void SubmitIncompleteWithScore() { }
		public void SubmitIncomplete() { }
		public void SubmitMT() { }
		public void SubmitQA() { BeginSubmitSyncQA(); }
		public void SubmitRequestQA() { BeginSubmitRequestQA(); }
		public void SelectQA() { }
		public void EditProperties() { }
		public void EditText()
		{
			// Only the first selected report is opened; the menu item shows only when exactly one
			// report is selected.
			if (FirstSelectedReport != null)
				Managers.ReportManager.WordController.openDocument(FirstSelectedReport.WordDocumentFilename);
		}
		public void EditPropertiesQA() { }
		public void EditTextQA() { }
		public void DeleteLocal()
		{
			// Only the first selected report is removed, and only after the user answers Yes.
			SuperReport sr = FirstSelectedReport;
			if (sr != null && MessageBox.Show(this.ParentForm, "Delete the unsubmitted report " + sr + "?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				Managers.ReportManager.LocalReports.Remove(sr);
		}
		public void DeleteRemote() { }
		public void PreviewReports() { }
		void IReportContainer.SaveAndClose() { SaveAndClose(); }
		public void SendMT() { }
		public void MarkComplete() { }
		public void MarkInComplete() { }
		public void GetVoice() { }
		public void HideVoice() { }
		public void ShowVoice() { }
		public void SendQAUser() { }
		public void SubmitAndCompleteVoice() { }
		public void SubmitCompleteWithScoreAndVoice() { }
		public void SubmitAndReserveVoiceToMT() { }

		public bool IsSubmitMenuVisible() { return isDataOfTypeReport(); }
		public bool IsSubmitCompleteWithScoreMenuVisible() { return false; }
		public bool IsSubmitIncompleteWithScoreMenuVisible() { return false; }
		public bool IsSubmitIncompleteMenuVisible() { return false; }
		public bool IsSubmitMTMenuVisible() { return false; }
		public bool IsSubmitRequestQAMenuVisible() { return isDataOfTypeReport(); }
		public bool IsSubmitQAMenuVisible() { return isDataOfTypeReport(); }
		public bool IsSelectQAMenuVisible() { return false; }
		public bool IsEditPropertiesMenuVisible() { return false; }
		/// <summary>
		/// Editing text and deleting a local report both need exactly one selected report.
		/// </summary>
		public bool IsEditTextMenuVisible() { return GetSelectedSuperReports().Count == 1; }
		public bool IsEditPropertiesQAMenuVisible() { return false; }
		public bool IsEditTextQAMenuVisible() { return false; }
		public bool IsDeleteLocalVisible() { return GetSelectedSuperReports().Count == 1; }
		public bool IsDeleteRemoteVisible() { return false; }
		public bool IsPreviewReportsVisible() { return false; }
		public bool IsSendMTMenuVisible() { return false; }
		public bool IsSendQAUserMenuVisible() { return false; }
		public bool IsMarkCompleteMenuVisible() { return false; }
		public bool IsMarkInCompleteMenuVisible() { return false; }
		public bool IsGetVoiceMenuVisible() { return false; }
		public bool IsReportDetailsMenuVisible() { return false; }
		public bool IsShowVoiceMenuVisible() { return false; }
		public bool IsHideVoiceMenuVisible() { return false; }
		public bool IsSubmitAndCompleteVoiceMenuVisible() { return false; }
		public bool IsSubmitCompleteWithScoreAndVoiceMenuVisible() { return false; }
		public bool IsSubmitAndReserveVoiceToMTMenuVisible() { return false; }
		public bool IsSubmitCompleteAndCompleteWithScoreMenusVisible() { return false; }
		SuperReport IReportContainer.GetSelected() { return FirstSelectedReport; }

		public bool HighlightRow(SuperReport sr)
		{
			// The cell holds an object, so == compares references: only the very same SuperReport
			// instance matches. The first match becomes the only selected row and the current one;
			// with no match, the selection is left as it was.
			foreach (DataRow row in grid.DataRows)
			{
				if (row.Cells["Object"].Value == sr)
				{
					grid.SelectedRows.Clear();
					grid.SelectedRows.Add(row);
					grid.CurrentRow = row;
					return true;
				}
			}
			return false;
		}

		public bool HighlightRow(ArrayList SuperReportTransIds)
		{
			bool found = false;
			// Unlike the single-report overload, the selection is cleared first, so with no match
			// nothing stays selected. Reports are matched by Report.id, every match is added to
			// the selection, and the current row does not move.
			grid.SelectedRows.Clear();
			foreach (DataRow row in grid.DataRows)
			{
				SuperReport sr = row.Cells["Object"].Value as SuperReport;
				if (sr != null && SuperReportTransIds.Contains(sr.Report.id))
				{
					grid.SelectedRows.Add(row);
					found = true;
				}
			}
			return found;
		}
		#endregion
	}
}
