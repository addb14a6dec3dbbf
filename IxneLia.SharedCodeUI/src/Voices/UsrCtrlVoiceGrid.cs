/*
 * Shows the voices of a VoiceView in an Xceed grid, one row per voice, with the SuperVoice kept in
 * the row's Object cell, and runs the voice menu and actions through a shared VoiceActions helper.
 * Setting VoiceView refills the grid and subscribes to the voice manager's RefreshViewsCompleted.
 * That event, and the Changed event of any listed voice, rebuild every row on the UI thread and
 * then select the same voices again by id. Each row adds a Changed subscription when it is filled
 * and ClearGrid removes it, so rebuilds, DestroyControl and Dispose all pass through ClearGrid.
 * Results from VoiceActions are raised again as this control's own events for the form that hosts
 * it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// A list of voices over a VoiceView: one row a voice (its SuperVoice in the hidden Object
	/// cell), kept up to date with the view, with one column highlighted, the voice menu and the
	/// voice actions. Base of the pool, the reserved, preferred and QA lists and the dictation
	/// management lists.
	/// </summary>
	public class UsrCtrlVoiceGrid : UsrCtrlUserControlFromTreeWithPersistence, IVoiceContainer, IDestroyableControl
	{
		/// <summary>
		/// The column drawn in the highlight colour. TouchType3 names the values after the grid's
		/// columns (STAT, audioHighlight...), TouchType5 after their contents; both name the same.
		/// </summary>
		public enum HighlightColumnType
		{
			None,
			Type,
			MD,
			MT,
			WorkType,
			Status,
			/// <summary>
			/// The aliases share their numbers with the values above, so HighlightedField and any
			/// switch treat STAT exactly as Status and audioHighlightMTColumn exactly as MT.
			/// </summary>
			STAT = Status,
			audioHighlightFirstAccountColumn = Type,
			audioHighlightMDColumn = MD,
			audioHighlightMTColumn = MT,
			audioHighlightWTColumn = WorkType
		}

		public class SelectedRowsChangedArgs : EventArgs
		{
			/// <summary>
			/// Count of the grid's selected rows at the moment the grid raised its event.
			/// </summary>
			public int selectedRows = 0;
		}
		public delegate void SelectedRowsChangedHandler(object sender, SelectedRowsChangedArgs e);

		public class VoiceChangedToSelectedArgs : EventArgs
		{
			public SuperVoice SuperVoice = null;
		}
		public delegate void VoiceChangedToSelectedHandler(object sender, VoiceChangedToSelectedArgs e);

		public class AutoSelectFailedArgs : EventArgs
		{
			/// <summary>
			/// The running count that VoiceActions keeps of auto-selects failing with a
			/// DataException; a completed auto-select sets it back to zero.
			/// </summary>
			public int failures = 0;
		}
		public delegate void AutoSelectFailedHandler(object sender, AutoSelectFailedArgs e);

		public class ReportsForVoiceFoundArgs : EventArgs
		{
			public KeyedList SuperReports = null;
			public ReportSearchCriteria ReportSearchCriteria = null;
			/// <summary>
			/// In this class the event is raised only through OnReportsForVoiceFound, and the
			/// caller fills these fields.
			/// </summary>
			public IxneLia.SharedCodeUI.Reports.FormSearchReports.SearchType SearchType = IxneLia.SharedCodeUI.Reports.FormSearchReports.SearchType.VoiceID;
		}
		public delegate void ReportsForVoiceFoundHandler(object sender, ReportsForVoiceFoundArgs e);

		public event SelectedRowsChangedHandler SelectedRowsChanged;
		public event VoiceChangedToSelectedHandler VoiceChangedToSelected;
		public event AutoSelectFailedHandler AutoSelectFailed;
		public event ReportsForVoiceFoundHandler ReportsForVoiceFound;

		protected GridControl grid = new GridControl();
		protected ColumnManagerRow columnManagerRow1 = new ColumnManagerRow();
		/// <summary>
		/// Null means an empty grid and no subscription to the voice manager.
		/// </summary>
		protected VoiceView _voiceView = null;
		/// <summary>
		/// Set while the grid's selection is changed in code, so SelectedRowsChanged is not raised
		/// for it.
		/// </summary>
		protected bool _ignoreSelectedRowsChangedEvent = false;
		private HighlightColumnType highlightColumn = HighlightColumnType.None;
		private bool _userHiddenFlag = false;
		private ContextMenu cmVoice = new ContextMenu();
		internal VoiceActions voiceActions;
		private Color _highlightColor = ColorTranslator.FromHtml("#FFFFC0");
		/// <summary>
		/// Both colours go to VoiceGridColumns.Highlight for every row; that method decides which
		/// colour a row gets.
		/// </summary>
		private Color _priorityColor = ColorTranslator.FromHtml("#FFC0C0");

		public UsrCtrlVoiceGrid()
		{
			// The control is the owner, so VoiceActions parents its dialogs on this control's form
			// and moves request results onto this control's thread.
			voiceActions = new VoiceActions(this);
			voiceActions.VoiceSelected += new VoiceActions.VoiceSelectedHandler(voiceActions_VoiceSelected);
			voiceActions.AutoSelectFailed += new VoiceActions.AutoSelectFailedHandler(voiceActions_AutoSelectFailed);
			// Creates the columns that later code reads by name (Object, MT and the highlighted
			// fields), so it has to run before any row is added.
			VoiceGridColumns.InitGrid(grid, columnManagerRow1);
			grid.ContextMenu = cmVoice;
			cmVoice.Popup += new EventHandler(cmVoice_Popup);
			grid.SelectedRowsChanged += new EventHandler(grid_SelectedRowsChanged);
			this.Controls.Add(grid);
		}

		protected override GridControl getGrid()
		{
			return grid;
		}

		#region Properties
		/// <summary>
		/// Setting the view fills the grid from it and follows its changes from then on.
		/// </summary>
		public VoiceView VoiceView
		{
			get { return _voiceView; }
			set
			{
				// Has to come before the assignment, because UnsubscribeFromVoiceView checks the
				// old _voiceView. Switching from a view to null with the two steps swapped would
				// find _voiceView null and leave the handler attached.
				UnsubscribeFromVoiceView();
				_voiceView = value;
				PopulateGrid(_voiceView);
				SubscribeToVoiceView();
			}
		}

		public HighlightColumnType HighlighColumn
		{
			get { return highlightColumn; }
			set
			{
				highlightColumn = value;
				// Applies the new column to rows already shown; rows added later get it in
				// AddSuperVoice.
				foreach (DataRow row in grid.DataRows)
					VoiceGridColumns.Highlight(row, HighlightedField, _highlightColor, _priorityColor);
				grid.Refresh();
			}
		}

		/// <summary>
		/// Lists whose voices belong to no user yet (the pool) leave out the user column.
		/// </summary>
		public bool UserHiddenFlag
		{
			get { return _userHiddenFlag; }
			set
			{
				_userHiddenFlag = value;
				// The MT column is the user column; hiding it keeps its cells filled.
				grid.Columns["MT"].Visible = !value;
				grid.Refresh();
			}
		}

		private string HighlightedField
		{
			get
			{
				// Turns the enum into the name of the grid field to colour. None gives null, and
				// that null is passed on to Highlight.
				switch (highlightColumn)
				{
					case HighlightColumnType.Type: return "Account";
					case HighlightColumnType.MD: return "Physician";
					case HighlightColumnType.MT: return "MT";
					case HighlightColumnType.WorkType: return "Worktype";
					case HighlightColumnType.Status: return "Status";
					default: return null;
				}
			}
		}
		#endregion

		#region Grid
		protected void ClearGrid()
		{
			// Detaches each voice before its row is dropped. Without this, a voice that is no
			// longer listed would still call sv_Changed and rebuild this grid. A new delegate with
			// the same target and method removes the old one.
			foreach (DataRow row in grid.DataRows)
			{
				SuperVoice sv = row.Cells["Object"].Value as SuperVoice;
				if (sv != null)
					sv.Changed -= new SuperVoice.ChangedEventHandler(sv_Changed);
			}
			grid.DataRows.Clear();
		}

		protected void PopulateGrid(VoiceView view)
		{
			this.ClearGrid();
			if (view != null)
			{
				// Layout is suspended so that adding many rows lays the grid out once.
				grid.SuspendLayout();
				foreach (SuperVoice superVoice in view)
					AddSuperVoice(superVoice);
				grid.ResumeLayout();
			}
			grid.Refresh();
		}

		private void AddSuperVoice(SuperVoice superVoice)
		{
			DataRow row = grid.DataRows.AddNew();
			VoiceGridColumns.Fill(row, superVoice);
			VoiceGridColumns.Highlight(row, HighlightedField, _highlightColor, _priorityColor);
			// Commits the filled row; AddNew leaves it in edit until then.
			row.EndEdit();
			// Every call adds one subscription, and ClearGrid removes it; that pairing stops a
			// voice from being counted twice after refills.
			superVoice.Changed += new SuperVoice.ChangedEventHandler(sv_Changed);
		}

		private DataRow FindRow(string voiceId)
		{
			// Linear scan that returns the first row holding that voice id, or null when no row
			// does.
			foreach (DataRow row in grid.DataRows)
			{
				SuperVoice sv = row.Cells["Object"].Value as SuperVoice;
				if (sv != null && sv.Voice.voiceId == voiceId)
					return row;
			}
			return null;
		}

		/// <summary>
		/// Fills the grid from the view again, keeping the selected voices selected.
		/// </summary>
		protected virtual void RefreshGrid()
		{
			try
			{
				// Raised selection events stay quiet while the rows are cleared and selected
				// again, and the finally block clears the flag even if the rebuild throws.
				_ignoreSelectedRowsChangedEvent = true;
				// Ids are saved rather than rows because PopulateGrid replaces every row. With
				// voices A and C selected, and C gone after the refresh, only A is selected again
				// and it becomes the current row.
				ArrayList voiceIdsSelected = new ArrayList();
				foreach (SuperVoice sv in GetSelectedSuperVoices())
					voiceIdsSelected.Add(sv.Voice.voiceId);
				PopulateGrid(_voiceView);
				SelectVoices(voiceIdsSelected);
			}
			finally
			{
				_ignoreSelectedRowsChangedEvent = false;
			}
		}

		public ArrayList GetSelectedSuperVoices()
		{
			ArrayList superVoices = new ArrayList();
			foreach (Row row in grid.SelectedRows)
			{
				// Rows that hold no SuperVoice are skipped, so the result can be shorter than
				// grid.SelectedRows.
				SuperVoice sv = ((CellRow)row).Cells["Object"].Value as SuperVoice;
				if (sv != null)
					superVoices.Add(sv);
			}
			return superVoices;
		}

		protected void SelectVoices(ArrayList voiceIds)
		{
			// Ids with no row are skipped; the last id found becomes the current row.
			foreach (string voiceId in voiceIds)
				SelectRow(voiceId);
		}

		/// <summary>
		/// Adds the voice's row to the selection and makes it the current row; null when the voice
		/// is not in the list.
		/// </summary>
		public DataRow SelectRow(string voiceId)
		{
			DataRow row = FindRow(voiceId);
			if (row != null)
			{
				grid.SelectedRows.Add(row);
				grid.CurrentRow = row;
			}
			return row;
		}

		private void grid_SelectedRowsChanged(object sender, EventArgs e)
		{
			if (_ignoreSelectedRowsChangedEvent)
				return;
			SelectedRowsChangedArgs args = new SelectedRowsChangedArgs();
			args.selectedRows = grid.SelectedRows.Count;
			if (SelectedRowsChanged != null)
				SelectedRowsChanged(this, args);
		}

		private void cmVoice_Popup(object sender, EventArgs e)
		{
			// The menu is rebuilt every time it opens, with this control passed as the container,
			// so it follows the selection at that moment.
			VoiceGridColumns.BuildVoiceMenu(cmVoice, this);
		}
		#endregion

		#region View events
		private void SubscribeToVoiceView()
		{
			if (_voiceView == null)
				return;
			// Only the manager's refresh event is subscribed, not the view, so every manager
			// refresh rebuilds this grid whichever views it touched.
			Managers.VoiceManager.RefreshViewsCompleted += new VoiceManager.RefreshViewsCompletedEventHandler(VoiceManager_RefreshViewsCompleted);
		}

		private void UnsubscribeFromVoiceView()
		{
			// The manager may already be gone during teardown; removing a handler that is not
			// attached does nothing.
			if (_voiceView == null || Managers.VoiceManager == null)
				return;
			Managers.VoiceManager.RefreshViewsCompleted -= new VoiceManager.RefreshViewsCompletedEventHandler(VoiceManager_RefreshViewsCompleted);
		}

		private void VoiceManager_RefreshViewsCompleted(object sender, EventArgs e)
		{
			// The event can arrive from another thread after the control is disposed, and
			// BeginInvoke needs a window handle.
			if (this.IsDisposed || !this.IsHandleCreated)
				return;
			if (this.InvokeRequired)
			{
				// Posts the same handler to the UI thread and returns, so RefreshGrid only ever
				// runs on that thread.
				this.BeginInvoke(new EventHandler(VoiceManager_RefreshViewsCompleted), new object[] { sender, e });
				return;
			}
			RefreshGrid();
			this.Refresh();
		}

		// A voice of the list changed (Refresh brought its new data): the rows are filled again.
		private void sv_Changed(object sender, EventArgs e) { VoiceManager_RefreshViewsCompleted(sender, e); }

		/// <summary>
		/// Does the same teardown as Dispose; running both is harmless, because the second pass
		/// removes handlers that are no longer attached and clears an empty grid.
		/// </summary>
		public void DestroyControl()
		{
			UnsubscribeFromVoiceView();
			ClearGrid();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				UnsubscribeFromVoiceView();
				ClearGrid();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Action results
		/// <summary>
		/// Forwards the VoiceActions result as this control's event, with the voice that is now in
		/// progress.
		/// </summary>
		private void voiceActions_VoiceSelected(SuperVoice sv)
		{
			VoiceChangedToSelectedArgs args = new VoiceChangedToSelectedArgs();
			args.SuperVoice = sv;
			if (VoiceChangedToSelected != null)
				VoiceChangedToSelected(this, args);
		}

		private void voiceActions_AutoSelectFailed(int failures)
		{
			AutoSelectFailedArgs args = new AutoSelectFailedArgs();
			args.failures = failures;
			if (AutoSelectFailed != null)
				AutoSelectFailed(this, args);
		}

		protected virtual void OnReportsForVoiceFound(ReportsForVoiceFoundArgs e)
		{
			if (ReportsForVoiceFound != null)
				ReportsForVoiceFound(this, e);
		}
		#endregion

		#region IVoiceContainer
		/// <summary>
		/// First selected voice in grid.SelectedRows order. Each read scans the selection again, so
		/// ShowVoiceDetails reads it twice.
		/// </summary>
		private SuperVoice FirstSelected
		{
			get
			{
				ArrayList svs = GetSelectedSuperVoices();
				return svs.Count > 0 ? (SuperVoice)svs[0] : null;
			}
		}

		public void EnableDisableContextMenuItems() { }
		public void Edit() { voiceActions.Edit(GetSelectedSuperVoices()); }
		public void ShowVoiceDetails() { if (FirstSelected != null) voiceActions.ShowDetails(FirstSelected, false); }
		public void ShowVoiceNotes() { if (FirstSelected != null) voiceActions.ShowDetails(FirstSelected, true); }
		public void ShowMarkIncomplete() { voiceActions.ShowMarkIncomplete(GetSelectedSuperVoices()); }
		public void Play() { if (FirstSelected != null) voiceActions.Play(FirstSelected); }
		public void PutInProgress() { if (FirstSelected != null) voiceActions.Select(FirstSelected); }
		public void PutInProgressAndCreateReport() { if (FirstSelected != null) voiceActions.SelectAndCreateReport(FirstSelected); }
		public void ReserveToTranscriptionist(SuperTranscriptionist st) { voiceActions.Reserve(GetSelectedSuperVoices(), st); }
		public void Suspend() { voiceActions.Suspend(GetSelectedSuperVoices()); }
		public void ReturnToPool() { voiceActions.ReturnToPool(GetSelectedSuperVoices()); }
		public void ReturnToTelsarix() { voiceActions.ReturnToTelsarix(GetSelectedSuperVoices()); }
		public void Complete() { voiceActions.Complete(GetSelectedSuperVoices()); }
		/// <summary>
		/// Runs the same Complete, which submits nothing of its own.
		/// </summary>
		public void CompleteAndSubmitReports() { Complete(); }
		public void FindVoiceReports() { }
		public void SendVoiceQA() { voiceActions.SendQA(GetSelectedSuperVoices()); }
		public void SendVoiceAndSubmitRequestQA() { SendVoiceQA(); }
		public void SendVoiceAndSubmitReportToQA() { SendVoiceQA(); }
		public void RefreshVoice() { if (FirstSelected != null) voiceActions.Refresh(FirstSelected); }

		public bool IsCreateReportMenuVisible() { return VoiceActions.IsCreateReportVisible(GetSelectedSuperVoices()); }
		public bool IsSelectMenuVisible() { return VoiceActions.IsSelectVisible(GetSelectedSuperVoices()); }
		/// <summary>
		/// Uses the same rule as Select, since this action begins with a select.
		/// </summary>
		public bool IsSelectAndCreateMenuVisible() { return VoiceActions.IsSelectVisible(GetSelectedSuperVoices()); }
		public bool IsSuspendMenuVisible() { return VoiceActions.IsInProgressActionVisible(GetSelectedSuperVoices()); }
		public bool IsCompleteMenuVisible() { return VoiceActions.IsInProgressActionVisible(GetSelectedSuperVoices()); }
		public bool IsCompleteAndSubmitMenuVisible() { return false; }
		public bool IsMarkIncompleteMenuVisible() { return VoiceActions.IsInProgressActionVisible(GetSelectedSuperVoices()); }
		public bool IsReserveMenuVisible() { return VoiceActions.IsReserveVisible(GetSelectedSuperVoices()); }
		public bool IsEditMenuVisible() { return VoiceActions.IsEditVisible(GetSelectedSuperVoices()); }
		/// <summary>
		/// Play and Refresh act on a single voice, so they are offered only when exactly one voice
		/// is selected.
		/// </summary>
		public bool IsPlayMenuVisible() { return GetSelectedSuperVoices().Count == 1; }
		public bool IsReturnToPoolMenuVisible() { return VoiceActions.IsReturnToPoolVisible(GetSelectedSuperVoices()); }
		public bool IsReturnToTelsarixMenuVisible() { return VoiceActions.IsReturnToTelsarixVisible(GetSelectedSuperVoices()); }
		public bool IsFindVoiceReportsMenuVisible() { return false; }
		public bool IsSendVoiceQAMenuVisible() { return VoiceActions.IsInProgressActionVisible(GetSelectedSuperVoices()); }
		public bool IsSendVoiceAndSubmitReportToQAMenuVisible() { return false; }
		public bool IsSendVoiceAndSubmitReportToRequestQAMenuVisible() { return false; }
		public bool IsRefreshMenuVisible() { return GetSelectedSuperVoices().Count == 1; }
		public SuperVoice GetSelected() { return FirstSelected; }
		#endregion
	}
}
