/*
 * Shows a list of SuperReport objects in an Xceed grid and sets the context menu from the reports
 * that are selected. PopulateGrid and the ReportView setter fill the grid through AddSuperReport
 * and FillRow, which store each report in the hidden Object column so that ReportOf and FindRow
 * can map rows back to reports. The view's RowInserted and RowDeleted events keep the grid current
 * and are marshalled onto the UI thread. Each selection change runs EnableDisableContextMenuItems
 * and raises SelectedRowsChanged, unless _ignoreSelectedRowsChangedEvent is set while code
 * rebuilds or sets the selection itself. The Is...Visible methods read back the menu state those
 * rules left.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Xceed.Grid;

using IxneLia.SharedCode2;
using IxneLia.SharedCode2.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Voices;
using IxneLia.WordController2.Enumerations;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// The code half of the report list: the grid (one row a SuperReport, kept in the hidden
	/// Object cell), its context menu by the state of the selected reports, and the report jobs
	/// of the Report menu.
	/// </summary>
	public partial class UsrCtrlReportsGrid
	{
		// The report document as the server keeps it (Word's doc format), for editing.
		private const int ReportFormatDocument = 0;

		#region "Grid"

		/// <summary>
		/// The Object column is added first and hidden. Every other column is a read-only string
		/// column, 110 wide, keyed by the first entry of its pair and titled by the second:
		/// {"Physician","Dictating"} gives a column keyed Physician that shows the title Dictating.
		/// FillRow, HighlightedField and the Show... properties address columns by these keys, so
		/// renaming a key breaks them.
		/// </summary>
		private void InitGrid()
		{
			Column column;
			grid.Columns.Add(new Column("Object", typeof(object)));
			grid.Columns["Object"].Visible = false;
			string[,] columns = {
				{"Status", "Status"}, {"Account", "Account"}, {"PatientName", "Patient"}, {"MRN", "MRN"},
				{"DOS", "DOS"}, {"Worktype", "Worktype"}, {"Physician", "Dictating"}, {"MT", "MT"},
				{"Reviewer", "QA Reviewer"}, {"VoiceId", "Voice Id"}, {"Message", "Message"}};
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				column = new Column(columns[i, 0], typeof(string));
				column.Title = columns[i, 1];
				column.Width = 110;
				column.ReadOnly = true;
				grid.Columns.Add(column);
			}
			// Message is widened after the loop because the loop gives every column 110.
			grid.Columns["Message"].Width = 200;
			// The grid and every column are read-only, so users cannot edit cells; rows change
			// only through FillRow.
			grid.ReadOnly = true;
			grid.Dock = DockStyle.Fill;
			grid.SelectedRowsChanged += new EventHandler(grid_SelectedRowsChanged);
			grid.DoubleClick += new EventHandler(grid_DoubleClick);
		}

		/// <summary>
		/// Returns an empty string only when both parts are null or empty. If only one part is
		/// present the comma still appears: ("Smith", null) gives "Smith, " and (null, "Ann") gives
		/// ", Ann".
		/// </summary>
		private static string PersonName(string lastName, string firstName)
		{
			if ((lastName == null || lastName == "") && (firstName == null || firstName == ""))
				return "";
			return lastName + ", " + firstName;
		}

		/// <summary>
		/// Used both for new rows and to refresh existing ones, so every cell is written each time.
		/// The report object goes into the hidden Object cell, which is what FindRow and ReportOf
		/// later match on.
		/// </summary>
		private void FillRow(Xceed.Grid.DataRow row, SuperReport sr)
		{
			ReportEx r = sr.ReportEx;
			row.Cells["Object"].Value = sr;
			// A report held in the local list shows "Unsubmitted" in place of its server status.
			row.Cells["Status"].Value = Managers.ReportManager.LocalReports.Contains(sr) ? "Unsubmitted" : r.status;
			row.Cells["Account"].Value = r.transAccount;
			row.Cells["PatientName"].Value = r.patient == null ? "" : PersonName(r.patient.lastName, r.patient.firstName);
			row.Cells["MRN"].Value = r.patient == null ? "" : r.patient.mrn;
			// The order's date of service is used when both the order and that date exist;
			// otherwise the report's creation date is used.
			row.Cells["DOS"].Value = r.order != null && r.order.dateOfService != null ? r.order.dateOfService : r.reportCreationDate;
			row.Cells["Worktype"].Value = r.reportWorktype == null ? "" : new SuperReportWorktype(r.reportWorktype).ToString();
			row.Cells["Physician"].Value = r.dictating == null ? "" : PersonName(r.dictating.lastName, r.dictating.firstName);
			row.Cells["MT"].Value = r.transcriptionist == null ? "" : PersonName(r.transcriptionist.lastName, r.transcriptionist.firstName);
			row.Cells["Reviewer"].Value = r.currentQAReviewer == null ? "" : PersonName(r.currentQAReviewer.lastName, r.currentQAReviewer.firstName);
			// The voice object's id takes precedence over the report's plain voiceId field.
			// IVoiceContainer.GetSelected and the menu rules use the same preference.
			row.Cells["VoiceId"].Value = r.voice != null ? r.voice.voiceId : r.voiceId;
			row.Cells["Message"].Value = sr.SubmissionMessage;
			// HighlightedField maps the current highlight setting to a column key. None, or any
			// value not in the switch, gives null, and then no cell is coloured.
			string highlighted = HighlightedField();
			if (highlighted != null)
				row.Cells[highlighted].BackColor = Color.LightYellow;
		}

		private string HighlightedField()
		{
			// The alias members of HighlightColumnType share values with the short names, so
			// reportHighlightAccount lands in the Type case and highlights Account.
			switch (highlightColunm)
			{
				case HighlightColumnType.Type: return "Account";
				case HighlightColumnType.MD: return "Physician";
				case HighlightColumnType.MT: return "MT";
				case HighlightColumnType.Reviewer: return "Reviewer";
				case HighlightColumnType.WorkType: return "Worktype";
			}
			return null;
		}

		private void AddSuperReport(SuperReport sr)
		{
			// AddNew opens a new row for editing, and EndEdit commits it only after FillRow has
			// set every cell.
			Xceed.Grid.DataRow row = grid.DataRows.AddNew();
			FillRow(row, sr);
			row.EndEdit();
		}

		/// <summary>
		/// Linear scan over all data rows, comparing each row's stored report with == and returning
		/// the first match, or null when no row holds the report.
		/// </summary>
		private Xceed.Grid.DataRow FindRow(SuperReport sr)
		{
			foreach (Xceed.Grid.DataRow row in grid.DataRows)
				if (ReportOf(row) == sr)
					return row;
			return null;
		}

		/// <summary>
		/// Takes Row because SelectedRows and CurrentRow can hold rows that are not data rows.
		/// Those rows, and any row whose Object cell is not a SuperReport, give null.
		/// </summary>
		private SuperReport ReportOf(Row row)
		{
			Xceed.Grid.DataRow dataRow = row as Xceed.Grid.DataRow;
			return dataRow == null ? null : dataRow.Cells["Object"].Value as SuperReport;
		}

		/// <summary>
		/// Always clears first; the grid shows the reports of the list given.
		/// </summary>
		protected void PopulateGrid(IEnumerable superReports)
		{
			// Clearing and re-adding rows would otherwise run the selection handling and menu
			// rules for each change. The flag is reset before the sort and the refresh.
			_ignoreSelectedRowsChangedEvent = true;
			grid.DataRows.Clear();
			if (superReports != null)
			{
				// Layout is suspended while the rows are added and resumed only after the loop.
				grid.SuspendLayout();
				foreach (object o in superReports)
				{
					// Items that are not a SuperReport are skipped silently.
					SuperReport sr = o as SuperReport;
					if (sr != null)
						AddSuperReport(sr);
				}
				grid.ResumeLayout();
			}
			_ignoreSelectedRowsChangedEvent = false;
			// Reverse sorting is reapplied after each reload because the rows were just rebuilt.
			if (_sortListInReverse)
				SortInReverseDOS();
			grid.Refresh();
		}

		/// <summary>
		/// Setting the view fills the grid and follows its inserted and deleted rows.
		/// </summary>
		public virtual ReportView ReportView
		{
			get { return _reportView; }
			set
			{
				// Unsubscribing from the old view first stops its events reaching this control,
				// and means that assigning the same view again does not attach the handlers twice.
				// A null value clears the grid and subscribes to nothing.
				UnsubscribeFromReportView();
				_reportView = value;
				PopulateGrid(_reportView);
				if (_reportView != null)
				{
					_reportView.RowInserted += new IxneLia.SharedCodeCS.Util.View.RowInsertedEventHandler(_reportView_RowInserted);
					_reportView.RowDeleted += new IxneLia.SharedCodeCS.Util.View.RowDeletedEventHandler(_reportView_RowDeleted);
				}
			}
		}

		private void UnsubscribeFromReportView()
		{
			if (_reportView != null)
			{
				// Removing with a new delegate instance works because delegates compare equal when
				// their target and method match.
				_reportView.RowInserted -= new IxneLia.SharedCodeCS.Util.View.RowInsertedEventHandler(_reportView_RowInserted);
				_reportView.RowDeleted -= new IxneLia.SharedCodeCS.Util.View.RowDeletedEventHandler(_reportView_RowDeleted);
			}
		}

		/// <summary>
		/// One delegate type serves both handlers, since they share a signature; BeginInvoke uses
		/// it to run the same handler again on the control's thread.
		/// </summary>
		private delegate void _reportView_RowDel(object sender, ViewEventArgs e);
		private void _reportView_RowInserted(object sender, ViewEventArgs e)
		{
			// View events may arrive on another thread. BeginInvoke queues the same call on the UI
			// thread and returns without waiting for it.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new _reportView_RowDel(_reportView_RowInserted), new object[] { sender, e });
				return;
			}
			SuperReport sr = e.Row as SuperReport;
			if (sr == null)
				return;
			// An insert for a report that is already shown refreshes its row instead of adding a
			// duplicate.
			Xceed.Grid.DataRow row = FindRow(sr);
			if (row == null)
				AddSuperReport(sr);
			else
				FillRow(row, sr);
		}

		private void _reportView_RowDeleted(object sender, ViewEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new _reportView_RowDel(_reportView_RowDeleted), new object[] { sender, e });
				return;
			}
			Xceed.Grid.DataRow row = FindRow(e.Row as SuperReport);
			if (row != null)
				row.Remove();
		}

		/// <summary>
		/// Call this when the control is discarded, so that the view no longer keeps references to
		/// this control's handlers.
		/// </summary>
		public void DestroyControl()
		{
			UnsubscribeFromReportView();
		}

		#endregion "Grid"

		#region "Columns and Sort"

		public HighlightColumnType HighlighColumn
		{
			get { return highlightColunm; }
			set { highlightColunm = value; }
		}

		public bool ShowDosColumnFirst
		{
			get { return _showDosColumnFirst; }
			set
			{
				_showDosColumnFirst = value;
				// Moves DOS to the first visible position, or back to visible index 5.
				grid.Columns["DOS"].VisibleIndex = value ? 0 : 5;
			}
		}

		public bool ShowMrnColumn
		{
			get { return _showMrnColumn; }
			set { _showMrnColumn = value; grid.Columns["MRN"].Visible = value; }
		}

		public bool ShowPatientNameColumn
		{
			get { return _showPatientNameColumn; }
			set { _showPatientNameColumn = value; grid.Columns["PatientName"].Visible = value; }
		}

		public bool ShowReportStatusColumn
		{
			get { return _showReportStatusColumn; }
			set { _showReportStatusColumn = value; grid.Columns["Status"].Visible = value; }
		}

		public bool SortListInReverse
		{
			get { return _sortListInReverse; }
			// Only PopulateGrid reads this flag, so setting it does not re-sort the rows already
			// shown.
			set { _sortListInReverse = value; }
		}

		private bool _submitInBackground = false;
		/// <summary>
		/// When true, Submit flags the reports for the background submitter instead of sending
		/// them now behind FormSubmitReportsSync.
		/// </summary>
		public bool SubmitInBackground
		{
			get { return _submitInBackground; }
			set { _submitInBackground = value; }
		}

		/// <summary>
		/// Newest date of service first. Reports bound through KeyedList get their rows filled
		/// here.
		/// </summary>
		public void SortInReverseDOS()
		{
			// Rows filled by data binding carry no report in the Object cell, and the test on the
			// first row detects this. The binding is then dropped and the list is reloaded through
			// PopulateGrid with the reverse flag off, so that PopulateGrid does not call this
			// method again; the flag is restored afterwards.
			if (grid.DataSource is IEnumerable && grid.DataRows.Count > 0 && ReportOf(grid.DataRows[0]) == null)
			{
				IEnumerable bound = (IEnumerable)grid.DataSource;
				grid.DataSource = null;
				bool reverse = _sortListInReverse;
				_sortListInReverse = false;
				PopulateGrid(bound);
				_sortListInReverse = reverse;
			}
			Column dos = grid.Columns["DOS"];
			// DOS is set to descending and added to the sort list only if it is not there already;
			// returning early leaves the other sorted columns as they were.
			dos.SortDirection = SortDirection.Descending;
			foreach (Column sorted in grid.SortedColumns)
				if (sorted == dos)
					return;
			grid.SortedColumns.Add(dos);
		}

		#endregion "Columns and Sort"

		#region "Selection"

		public ArrayList GetSelectedSuperReports()
		{
			// Rows without a report are skipped. If no selected row holds a report, the current
			// row's report is used, so a focused but unselected row still counts. The list is
			// empty when neither gives a report.
			ArrayList srs = new ArrayList();
			foreach (Row row in grid.SelectedRows)
			{
				SuperReport sr = ReportOf(row);
				if (sr != null)
					srs.Add(sr);
			}
			if (srs.Count == 0 && ReportOf(grid.CurrentRow) != null)
				srs.Add(ReportOf(grid.CurrentRow));
			return srs;
		}

		public SuperReport GetSelected()
		{
			ArrayList srs = GetSelectedSuperReports();
			return srs.Count == 0 ? null : (SuperReport)srs[0];
		}

		/// <summary>
		/// The voice of the selected report (the voice manager's), else the voice the list is
		/// shown for.
		/// </summary>
		SuperVoice IVoiceContainer.GetSelected()
		{
			// With no selection, or with no SuperVoice under the report's voice id in the voice
			// manager's AllView, this falls back to the SuperVoice the list is shown for.
			SuperReport sr = GetSelected();
			if (sr != null)
			{
				string voiceId = sr.ReportEx.voice != null ? sr.ReportEx.voice.voiceId : sr.ReportEx.voiceId;
				if (voiceId != null && Managers.VoiceManager.AllView[voiceId] is SuperVoice)
					return (SuperVoice)Managers.VoiceManager.AllView[voiceId];
			}
			return this.SuperVoice;
		}

		private SuperVoice SelectedVoice
		{
			get { return ((IVoiceContainer)this).GetSelected(); }
		}

		private void SelectRows(ArrayList rows)
		{
			// Adding rows one at a time would raise a change for each one, so the flag suppresses
			// those and OnSelectedRowsChanged runs once at the end. The first row becomes current
			// and is scrolled into view. An empty list clears the selection and still raises the
			// change.
			_ignoreSelectedRowsChangedEvent = true;
			grid.SelectedRows.Clear();
			foreach (Xceed.Grid.DataRow row in rows)
				grid.SelectedRows.Add(row);
			if (rows.Count > 0)
			{
				grid.CurrentRow = (Row)rows[0];
				((Xceed.Grid.DataRow)rows[0]).BringIntoView();
			}
			_ignoreSelectedRowsChangedEvent = false;
			OnSelectedRowsChanged();
		}

		public bool HighlightRow(SuperReport sr)
		{
			Xceed.Grid.DataRow row = FindRow(sr);
			if (row == null)
				return false;
			SelectRows(new ArrayList(new object[] { row }));
			return true;
		}

		/// <summary>
		/// Rows are matched by globalTelsarixTransId, the same ids OnReportServerActionCompleted
		/// collects. A null list matches nothing and clears the selection. Returns whether any row
		/// matched.
		/// </summary>
		public bool HighlightRow(ArrayList SuperReportTransIds)
		{
			ArrayList rows = new ArrayList();
			foreach (Xceed.Grid.DataRow row in grid.DataRows)
			{
				SuperReport sr = ReportOf(row);
				if (sr != null && SuperReportTransIds != null && SuperReportTransIds.Contains(sr.ReportEx.globalTelsarixTransId))
					rows.Add(row);
			}
			SelectRows(rows);
			return rows.Count > 0;
		}

		public bool isRowOfTypeReport()
		{
			return GetSelected() != null;
		}

		public bool isRowOfTypeVoice()
		{
			// Always false, because every row in this list is a report.
			return false;
		}

		private void grid_SelectedRowsChanged(object sender, EventArgs e)
		{
			if (!_ignoreSelectedRowsChangedEvent)
				OnSelectedRowsChanged();
		}

		private void OnSelectedRowsChanged()
		{
			// The menu rules run before the handlers are told. The count sent is
			// grid.SelectedRows.Count, which can be 0 even when GetSelectedSuperReports falls back
			// to the current row.
			EnableDisableContextMenuItems();
			SelectedRowsChangedArgs args = new SelectedRowsChangedArgs();
			args.selectedRows = grid.SelectedRows.Count;
			if (p != null)
				p(this, args);
		}

		private void grid_DoubleClick(object sender, EventArgs e)
		{
			if (GetSelected() != null)
				ShowReportDetails();
		}

		private void UsrCtrlReportsGrid_Load(object sender, EventArgs e)
		{
			EnableDisableContextMenuItems();
		}

		private void cmReport_Popup(object sender, EventArgs e)
		{
			// The rules are run again just before the menu opens, so it reflects the reports'
			// state at that moment and not only at the last selection change.
			EnableDisableContextMenuItems();
		}

		#endregion "Selection"

		#region "Menu rules"

		private static bool IsLocal(SuperReport sr)
		{
			return Managers.ReportManager.LocalReports.Contains(sr);
		}

		private static bool IsReviewer(SuperReport sr)
		{
			return Managers.TransAccountManager.UserRelationships.QAReviewer.TransAccounts.Contains(sr.Report.transAccount);
		}

		private static bool IsScoring(SuperReport sr)
		{
			SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount(sr.Report.transAccount);
			// False when the account is not known; otherwise true only when isScoringEnabled
			// equals 1 and the user is a QA reviewer on the account.
			return sta != null && sta.TransAccount.isScoringEnabled == 1 && IsReviewer(sr);
		}

		/// <summary>
		/// Shows the items that fit the selected reports: an unsubmitted report of the MT can be
		/// edited, submitted and deleted; one the reviewer edits for QA goes back to the MT or to
		/// a QA user (with a score when the account scores); a report in the QA pool can be taken
		/// for QA; one in the reviewer's inbox can be marked, sent on or edited; one waiting for QA
		/// management rejected to the MT; a rejected one
		/// edited again; any server report previewed.
		/// </summary>
		public void EnableDisableContextMenuItems()
		{
			// Every item is hidden first, so each branch only has to show items. An empty
			// selection returns here and leaves the whole menu hidden.
			foreach (MenuItem mi in cmReport.MenuItems)
				mi.Visible = false;
			ArrayList srs = GetSelectedSuperReports();
			if (srs.Count == 0)
				return;
			// The status, account and voice tests look at the first selected report only, while
			// the local/remote split checks all of them. A mix of local and server reports fits
			// none of the three branches and gets only the common items at the end.
			SuperReport sr = (SuperReport)srs[0];
			bool single = srs.Count == 1;
			bool allLocal = true;
			bool allRemote = true;
			foreach (SuperReport each in srs)
			{
				if (IsLocal(each))
					allRemote = false;
				else
					allLocal = false;
			}
			string status = sr.ReportEx.status;
			bool qa = status == SuperReport.ReportStatusReviewing && IsReviewer(sr);
			SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount(sr.Report.transAccount);
			bool qaOnly = sta != null && sta.AllowsQASubmissionsOnly;
			bool alwaysIncomplete = sta != null && sta.AlwaysSubmitAsIncomplete;
			bool hasVoice = sr.ReportEx.voice != null || (sr.ReportEx.voiceId != null && sr.ReportEx.voiceId != "");

			// Local report not in QA review. An account that allows QA submissions only hides
			// Submit, Submit Incomplete and Submit And Complete Voice. An account that always
			// submits as incomplete keeps Submit Incomplete but hides the other two.
			if (allLocal && !qa)
			{
				mnItemEditProperties.Visible = single;
				mnItemEditContents.Visible = single;
				mnItemReportSaveAndClose.Visible = true;
				mnItemSeparatorEdits.Visible = true;
				mnItemSubmit.Visible = !qaOnly && !alwaysIncomplete;
				mnItemSubmitIncomplete.Visible = !qaOnly;
				mnItemSubmitAndCompleteVoice.Visible = !qaOnly && !alwaysIncomplete && hasVoice;
				mnItemSubmitRequestQA.Visible = true;
				mnItemSubmitQA.Visible = true;
				mnItemDeleteLocal.Visible = true;
			}
			else if (allLocal && qa)
			{
				bool scoring = IsScoring(sr);
				mnItemEditPropertiesForQA.Visible = single;
				mnItemEditContentsForQA.Visible = single;
				mnItemReportSaveAndClose.Visible = true;
				mnItemSeparatorEdits.Visible = true;
				mnItemSubmit.Visible = !scoring;
				mnItemSubmitIncomplete.Visible = !scoring;
				mnItemReportSubmitWithScorecard.Visible = scoring;
				mnItemReportIncompleteWithScorecard.Visible = scoring;
				mnItemReportSubmitwithScoreandVoice.Visible = scoring && hasVoice;
				mnItemSubmitToMT.Visible = true;
				mnItmSubmitToMTAndReserveVoice.Visible = hasVoice;
				mnItemDeleteLocal.Visible = true;
			}
			else if (allRemote)
			{
				mnItemReportPreview.Visible = true;
				mnItemReportView.Visible = true;
				mnItemDetails.Visible = single;
				mnItemReportGetVoice.Visible = single && hasVoice;
				mnuPatientPreviousReport.Visible = single && sr.ReportEx.patient != null;
				mnItemShowRequestQANote.Visible = single && sr.ReportEx.QATypeIndicator == (int)SuperReport.QATypeIndicatorCode.Request
					&& (status == SuperReport.ReportStatusReview || status == SuperReport.ReportStatusReviewing);
				// The order of these tests matters. A Review report that the user reviews can only
				// be selected for QA, even if a later test would also match it.
				if (status == SuperReport.ReportStatusReview && IsReviewer(sr))
				{
					mnItemSelectForQA.Visible = true;
				}
				else if (qa)
				{
					mnItemEditContentsForQA.Visible = single;
					mnItemMarkComplete.Visible = true;
					mnItemMarkIncomplete.Visible = true;
					mnItemSendToMT.Visible = true;
					mnItemSendToQAUser.Visible = true;
				}
				else if (status == "QAManagement" && Managers.TransAccountManager.UserRelationships.QAManagement.TransAccounts.Contains(sr.Report.transAccount))
				{
					mnItemRejectReport.Visible = true;
				}
				else if (status == "Rejected" || status == "Complete" || status == "Incomplete")
				{
					mnItemEditContents.Visible = single;
					mnItemDeleteRemote.Visible = status != "Rejected";
				}
			}
			// These common items are shown for any non-empty selection, whichever branch ran.
			mnItemSeparatorActions.Visible = true;
			mnItemSeparatorHighlightAll.Visible = true;
			mnItemHighlightAll.Visible = true;
		}

		/// <summary>
		/// Each of these reports only what the last run of EnableDisableContextMenuItems left
		/// visible, so call them after the selection has settled.
		/// </summary>
		public bool IsSubmitMenuVisible() { return mnItemSubmit.Visible; }
		public bool IsSubmitCompleteWithScoreMenuVisible() { return mnItemReportSubmitWithScorecard.Visible; }
		public bool IsSubmitIncompleteWithScoreMenuVisible() { return mnItemReportIncompleteWithScorecard.Visible; }
		public bool IsSubmitIncompleteMenuVisible() { return mnItemSubmitIncomplete.Visible; }
		public bool IsSubmitMTMenuVisible() { return mnItemSubmitToMT.Visible; }
		public bool IsSubmitRequestQAMenuVisible() { return mnItemSubmitRequestQA.Visible; }
		public bool IsSubmitQAMenuVisible() { return mnItemSubmitQA.Visible; }
		public bool IsSelectQAMenuVisible() { return mnItemSelectForQA.Visible; }
		public bool IsEditPropertiesMenuVisible() { return mnItemEditProperties.Visible; }
		public bool IsEditTextMenuVisible() { return mnItemEditContents.Visible; }
		public bool IsEditPropertiesQAMenuVisible() { return mnItemEditPropertiesForQA.Visible; }
		public bool IsEditTextQAMenuVisible() { return mnItemEditContentsForQA.Visible; }
		public bool IsDeleteLocalVisible() { return mnItemDeleteLocal.Visible; }
		public bool IsDeleteRemoteVisible() { return mnItemDeleteRemote.Visible; }
		public bool IsPreviewReportsVisible() { return mnItemReportPreview.Visible; }
		public bool IsSendMTMenuVisible() { return mnItemSendToMT.Visible; }
		public bool IsSendQAUserMenuVisible() { return mnItemSendToQAUser.Visible; }
		public bool IsMarkCompleteMenuVisible() { return mnItemMarkComplete.Visible; }
		public bool IsMarkInCompleteMenuVisible() { return mnItemMarkIncomplete.Visible; }
		public bool IsGetVoiceMenuVisible() { return mnItemReportGetVoice.Visible; }
		public bool IsReportDetailsMenuVisible() { return mnItemDetails.Visible; }
		public bool IsShowVoiceMenuVisible() { return mnItemShowVoice.Visible; }
		public bool IsHideVoiceMenuVisible() { return mnItemHideVoice.Visible; }
		public bool IsSubmitAndCompleteVoiceMenuVisible() { return mnItemSubmitAndCompleteVoice.Visible; }
		public bool IsSubmitCompleteWithScoreAndVoiceMenuVisible() { return mnItemReportSubmitwithScoreandVoice.Visible; }
		public bool IsSubmitAndReserveVoiceToMTMenuVisible() { return mnItmSubmitToMTAndReserveVoice.Visible; }
		public bool IsSubmitCompleteAndCompleteWithScoreMenusVisible()
		{
			// True only when both items are visible at the same time.
			return mnItemSubmit.Visible && mnItemReportSubmitWithScorecard.Visible;
		}

		/// <summary>
		/// Each method that returns a constant false never offers its action from this report list.
		/// </summary>
		public bool IsCreateReportMenuVisible() { return false; }
		public bool IsSelectMenuVisible() { return mnItemSelect.Visible; }
		public bool IsSelectAndCreateMenuVisible() { return false; }
		public bool IsSuspendMenuVisible() { return mnItemSuspend.Visible; }
		public bool IsCompleteMenuVisible() { return mnItemComplete.Visible; }
		public bool IsCompleteAndSubmitMenuVisible() { return false; }
		public bool IsMarkIncompleteMenuVisible() { return mnItemVoiceMarkInComplete.Visible; }
		public bool IsReserveMenuVisible() { return mnItemReserveTo.Visible; }
		public bool IsEditMenuVisible() { return mnItemEdit.Visible; }
		public bool IsPlayMenuVisible() { return mnItemPlay.Visible; }
		public bool IsReturnToPoolMenuVisible() { return mnItemReturnToPool.Visible; }
		public bool IsReturnToTelsarixMenuVisible() { return mnItemReturnToTelsaRix.Visible; }
		public bool IsFindVoiceReportsMenuVisible() { return false; }
		public bool IsSendVoiceQAMenuVisible() { return mnItemSendToQA.Visible; }
		public bool IsSendVoiceAndSubmitReportToQAMenuVisible() { return false; }
		public bool IsSendVoiceAndSubmitReportToRequestQAMenuVisible() { return false; }
		public bool IsRefreshMenuVisible() { return mnItemRefresh.Visible; }

		#endregion "Menu rules"

		#region "Events"

		/// <summary>
		/// The event accessors add handlers to and remove them from a backing field, and each
		/// raiser below checks that field for null before calling it.
		/// </summary>
		public event SelectedRowsChangedHandler SelectedRowsChanged
		{
			add { p += value; }
			remove { p -= value; }
		}

		public event ReportCreatedHandler ReportCreated
		{
			add { q += value; }
			remove { q -= value; }
		}

		public event VoiceChangedToSelectedHandler VoiceChangedToSelected
		{
			add { r += value; }
			remove { r -= value; }
		}

		public event ReportServerActionCompletedHandler ReportServerActionCompleted
		{
			add { s += value; }
			remove { s -= value; }
		}

		public event PreviousReportsActionHandler PreviousReportsAction
		{
			add { t += value; }
			remove { t -= value; }
		}

		protected void OnReportCreated(SuperReport sr)
		{
			ReportCreatedArgs args = new ReportCreatedArgs();
			args.SuperReport = sr;
			if (q != null)
				q(this, args);
		}

		protected void OnReportServerActionCompleted(ReportServerActionCompletedArgs args)
		{
			if (s != null)
				s(this, args);
		}

		protected void OnReportServerActionCompleted(ReportServerActionCompletedArgs.Action action, ArrayList srs)
		{
			// Turns the reports into their globalTelsarixTransId values, a list that
			// HighlightRow(ArrayList) accepts in order to select the same rows again.
			ReportServerActionCompletedArgs args = new ReportServerActionCompletedArgs();
			args.ActionPerformed = action;
			args.SuperReportTransIds = new ArrayList();
			foreach (SuperReport sr in srs)
				args.SuperReportTransIds.Add(sr.ReportEx.globalTelsarixTransId);
			OnReportServerActionCompleted(args);
		}

		/// <summary>
		/// The report... names are aliases with the same values as the short names, so either
		/// spelling selects the same column.
		/// </summary>
		public enum HighlightColumnType
		{
			None,
			Type,
			MD,
			MT,
			Reviewer,
			WorkType,
			reportHighlightAccount = Type,
			reportHighlightMD = MD,
			reportHighlightMT = MT,
			reportHighlightReviewer = Reviewer,
			reportHighlighWorkType = WorkType
		}

		public class SelectedRowsChangedArgs : EventArgs
		{
			public int selectedRows = 0;
		}
		public delegate void SelectedRowsChangedHandler(object sender, SelectedRowsChangedArgs e);

		public class ReportCreatedArgs : EventArgs
		{
			public SuperReport SuperReport = null;
		}
		public delegate void ReportCreatedHandler(object sender, ReportCreatedArgs e);

		public class ReportServerActionCompletedArgs : EventArgs
		{
			/// <summary>
			/// None is the default: a plain server action, no QA hand-over to follow.
			/// </summary>
			public enum Action { QAAssign, QADiscardReport, None }
			public Action ActionPerformed = Action.None;
			/// <summary>
			/// Stays null unless the raiser fills it; the overload taking an ArrayList of reports
			/// always sets it.
			/// </summary>
			public ArrayList SuperReportTransIds = null;
		}
		public delegate void ReportServerActionCompletedHandler(object sender, ReportServerActionCompletedArgs e);

		public class PreviousReportsActionArgs : EventArgs
		{
			public SuperOrder so = null;
		}
		public delegate void PreviousReportsActionHandler(object sender, PreviousReportsActionArgs e);

		public class VoiceChangedToSelectedArgs : EventArgs
		{
			public SuperVoice SuperVoice = null;
		}
		public delegate void VoiceChangedToSelectedHandler(object sender, VoiceChangedToSelectedArgs e);

		#endregion "Events"
	}
}
