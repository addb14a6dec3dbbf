/*
 * Builds the content of a tree node created at run time. The parent node's key picks a branch.
 * Each branch creates a voice or report grid, attaches IxneLiaApplication.PersistenceManager,
 * loads the saved grid layout and picks a highlight column. It then derives a view by cloning the
 * filter of a base view held by Managers.VoiceManager or Managers.ReportManager and narrowing
 * filters to the clicked node's code. The dictation-management branches pass the grid and view to
 * OpenDymanicDictatingManagementNode; all others register the view with a dynamic-view collection,
 * bind it to the grid and add the grid to the MDI document.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.TreeView;

using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Util;

using IxneLia.SharedCodeUI.Voices;
using IxneLia.SharedCodeUI.Reports;
using IxneLia.SharedCodeUI.QAPool;
using IxneLia.SharedCodeUI.QAReportsInbox;
using IxneLia.SharedCodeUI.QAReportsOutbox;
using IxneLia.SharedCodeUI.QAReportsManagement;


namespace IxneLia.TouchType3.UI.Forms
{
	public partial class FormMain : Form, IUpdateAgentInvoker
	{
		/// <summary>
		/// Replaces mdiForm's content with a grid for a run-time child node. The grid type, the
		/// base view and the narrowed filter all follow from the parent's key. The child supplies
		/// only the code from GetNodeKey(node), and its own Key appears only in the fallback
		/// message.
		/// </summary>
		private void OpenDynamicNode(Node node, FormMDIDocument mdiForm) {			
			// If ParentItem is not a Node, the as-cast gives null, and reading parentNode.Key in
			// the switch throws NullReferenceException after the document has already been
			// cleared.
			Node parentNode = node.ParentItem as Node;			

			// Clearing and parenting run before the switch, so every branch, the fallback
			// included, starts from an empty document attached to this form; an unmatched key
			// therefore leaves the document empty.
			mdiForm.ClearControls();
			mdiForm.MdiParent = this;

			// Switches on the parent's key, not the clicked node's, so all children of one parent
			// open the same kind of grid and differ only in the code placed in the filter.
			switch (parentNode.Key) {
				// Voice pool by account: a sub-grid over a clone of PoolView's filter narrowed to
				// one account, with the first account column highlighted.
				case "pool.account": {
					UsrCtrlVoicePoolSubGrid voicePoolGrid = new UsrCtrlVoicePoolSubGrid();
					voicePoolGrid.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.audioHighlightFirstAccountColumn;

					// Every branch attaches the persistence manager before calling
					// LoadGridFromPersistence, and does both before the grid is given its view.
					voicePoolGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					voicePoolGrid.LoadGridFromPersistence();

					// The node's code is passed as both arguments to Filter.Add; for example, code
					// "A1" becomes the single call Add("A1", "A1") once AccountFilter has been
					// cleared.
					string accountCodeTx = GetNodeKey(node);

					// The narrowing below is applied to the object returned by Clone rather than
					// to PoolView.Filter directly.
					VoiceView accountView = new VoiceView((VoiceViewFilter)Managers.VoiceManager.PoolView.Filter.Clone());
					// Clear runs first so the view is limited to this one account instead of
					// adding it to whatever accounts the cloned filter already held.
					accountView.Filter.AccountFilter.Clear();
					accountView.Filter.AccountFilter.Add(accountCodeTx, accountCodeTx);
					// Registered under Managers.VoiceManager.AllView, not PoolView, which the filter was
					// cloned from.
					Managers.VoiceManager.DynamicViews.RegisterDynamicView(accountView, Managers.VoiceManager.AllView);

					// The view is assigned before PopulateStatistics, so that call runs with the
					// narrowed view in place; event subscription and AddControl come last, once
					// the grid is set up.
					voicePoolGrid.VoiceView = accountView;
					voicePoolGrid.PopulateStatistics();
					SubscribeToVoiceGridEvents(voicePoolGrid);
					mdiForm.AddControl(voicePoolGrid);
				}
				break;
				// Voice pool by physician: the same steps as pool.account, but MDFilter is
				// narrowed and the MD column highlighted; here the layout is loaded before the
				// highlight is set, the reverse of pool.account.
				case "pool.physicians": {
					UsrCtrlVoicePoolSubGrid voicePoolGrid = new UsrCtrlVoicePoolSubGrid();
					voicePoolGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					voicePoolGrid.LoadGridFromPersistence();

					voicePoolGrid.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.audioHighlightMDColumn;
					
					string accountCodeTx = GetNodeKey(node);

					VoiceView accountView = new VoiceView((VoiceViewFilter)Managers.VoiceManager.PoolView.Filter.Clone());
					accountView.Filter.MDFilter.Clear();
					accountView.Filter.MDFilter.Add(accountCodeTx, accountCodeTx);
					Managers.VoiceManager.DynamicViews.RegisterDynamicView(accountView, Managers.VoiceManager.AllView);

					voicePoolGrid.VoiceView = accountView;
					voicePoolGrid.PopulateStatistics();
					SubscribeToVoiceGridEvents(voicePoolGrid);
					mdiForm.AddControl(voicePoolGrid);
                }
				break;
				// Dictation-management branches clone DictationManagementView and subscribe to
				// grid events before the view exists; they neither register the view nor assign it
				// here, and instead pass mdiForm, the grid and the view to
				// OpenDymanicDictatingManagementNode.
				case "dictMgmt.account": {
					UsrCtrlDictManagementVoices voicePoolGrid = new UsrCtrlDictManagementVoices();
					voicePoolGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					voicePoolGrid.LoadGridFromPersistence();

					voicePoolGrid.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.audioHighlightFirstAccountColumn;

					SubscribeToVoiceGridEvents(voicePoolGrid);
					string accountCodeTx = GetNodeKey(node);

					VoiceView accountView = new VoiceView((VoiceViewFilter)Managers.VoiceManager.DictationManagementView.Filter.Clone());
					accountView.Filter.AccountFilter.Clear();
					accountView.Filter.AccountFilter.Add(accountCodeTx, accountCodeTx);
					OpenDymanicDictatingManagementNode(mdiForm, voicePoolGrid, accountView);
				}
				break;
				// Same as dictMgmt.account, but the node code narrows MDFilter and the MD column
				// is highlighted.
				case "dictMgmt.physician": {
					UsrCtrlDictManagementVoices voicePoolGrid = new UsrCtrlDictManagementVoices();
					voicePoolGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					voicePoolGrid.LoadGridFromPersistence();

					voicePoolGrid.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.audioHighlightMDColumn;
					
					SubscribeToVoiceGridEvents(voicePoolGrid);
					string accountCodeTx = GetNodeKey(node);

					VoiceView accountView = new VoiceView((VoiceViewFilter)Managers.VoiceManager.DictationManagementView.Filter.Clone());
					accountView.Filter.MDFilter.Clear();
					accountView.Filter.MDFilter.Add(accountCodeTx, accountCodeTx);
					OpenDymanicDictatingManagementNode(mdiForm, voicePoolGrid, accountView);
                }
				break;
				// Narrows MTFilter and highlights the MT column; otherwise the same as the other
				// dictation-management branches.
				case "dictMgmt.mt": {
					UsrCtrlDictManagementVoices voicePoolGrid = new UsrCtrlDictManagementVoices();
					voicePoolGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					voicePoolGrid.LoadGridFromPersistence();

					voicePoolGrid.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.audioHighlightMTColumn;
					
					SubscribeToVoiceGridEvents(voicePoolGrid);
					string accountCodeTx = GetNodeKey(node);

					VoiceView accountView = new VoiceView((VoiceViewFilter)Managers.VoiceManager.DictationManagementView.Filter.Clone());
					accountView.Filter.MTFilter.Clear();
					accountView.Filter.MTFilter.Add(accountCodeTx, accountCodeTx);
					OpenDymanicDictatingManagementNode(mdiForm, voicePoolGrid, accountView);
				}
				break;
				// Narrows WTFilter and highlights the WT column.
				case "dictMgmt.worktype": {
					UsrCtrlDictManagementVoices voicePoolGrid = new UsrCtrlDictManagementVoices();
					voicePoolGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					voicePoolGrid.LoadGridFromPersistence();

					voicePoolGrid.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.audioHighlightWTColumn;
					
					SubscribeToVoiceGridEvents(voicePoolGrid);
					string accountCodeTx = GetNodeKey(node);

					VoiceView accountView = new VoiceView((VoiceViewFilter)Managers.VoiceManager.DictationManagementView.Filter.Clone());
					accountView.Filter.WTFilter.Clear();
					accountView.Filter.WTFilter.Add(accountCodeTx, accountCodeTx);
					OpenDymanicDictatingManagementNode(mdiForm, voicePoolGrid, accountView);
				}
				break;
				// QA voices by account: the base filter comes from QAView, yet, as in the pool
				// branches, the view is registered under AllView.
				case "qa.account": {
					UsrCtrlQAVoices voicePoolGrid = new UsrCtrlQAVoices();
					voicePoolGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					voicePoolGrid.LoadGridFromPersistence();

					voicePoolGrid.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.audioHighlightFirstAccountColumn;

					string accountCodeTx = GetNodeKey(node);

					VoiceView accountView = new VoiceView((VoiceViewFilter)Managers.VoiceManager.QAView.Filter.Clone());
					accountView.Filter.AccountFilter.Clear();
					accountView.Filter.AccountFilter.Add(accountCodeTx, accountCodeTx);
					Managers.VoiceManager.DynamicViews.RegisterDynamicView(accountView, Managers.VoiceManager.AllView);

					voicePoolGrid.VoiceView = accountView;
					voicePoolGrid.PopulateStatistics();
					SubscribeToVoiceGridEvents(voicePoolGrid);
					mdiForm.AddControl(voicePoolGrid);
				}
				break;
				// QA voices by MT use UsrCtrlVoiceGridWithMinStats rather than the UsrCtrlQAVoices
				// grid of the account branch, with MTFilter narrowed to the node's code.
				case "qa.mt": {
					UsrCtrlVoiceGridWithMinStats voicePoolGrid = new UsrCtrlVoiceGridWithMinStats();
					voicePoolGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					voicePoolGrid.LoadGridFromPersistence();

					voicePoolGrid.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.audioHighlightMTColumn;

					string accountCodeTx = GetNodeKey(node);

					VoiceView accountView = new VoiceView((VoiceViewFilter)Managers.VoiceManager.QAView.Filter.Clone());
					accountView.Filter.MTFilter.Clear();
					accountView.Filter.MTFilter.Add(accountCodeTx, accountCodeTx);
					Managers.VoiceManager.DynamicViews.RegisterDynamicView(accountView, Managers.VoiceManager.AllView);

					voicePoolGrid.VoiceView = accountView;
					voicePoolGrid.PopulateStatistics();
					SubscribeToVoiceGridEvents(voicePoolGrid);
					mdiForm.AddControl(voicePoolGrid);
				}
				break;
				// Rejected-report branches build report grids. For these, the cloned view and the
				// registration parent are both RejectedReportsView, and neither PopulateStatistics
				// nor SubscribeToReportGridEvents is called.
				case "rejected.account": {
					UsrCtrlReportsGridRejected reportGrid = new UsrCtrlReportsGridRejected();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightAccount;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.RejectedReportsView.Filter.Clone());
					accountReport.Filter.AccountFilter.Clear();
					accountReport.Filter.AccountFilter.Add(accountCodeTx, accountCodeTx);
					Managers.ReportManager.DynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.RejectedReportsView);

					reportGrid.ReportView = accountReport;					
					mdiForm.AddControl(reportGrid);
				}
				break;
				// Same as rejected.account, with MDFilter narrowed and the MD column highlighted.
				case "rejected.physician": {
					UsrCtrlReportsGridRejected reportGrid = new UsrCtrlReportsGridRejected();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightMD;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.RejectedReportsView.Filter.Clone());
					accountReport.Filter.MDFilter.Clear();
					accountReport.Filter.MDFilter.Add(accountCodeTx, accountCodeTx);
					Managers.ReportManager.DynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.RejectedReportsView);

					reportGrid.ReportView = accountReport;					
					mdiForm.AddControl(reportGrid);
				}
				break;
				// Same as rejected.account, with MTFilter narrowed and the MT column highlighted.
				case "rejected.mt": {
					UsrCtrlReportsGridRejected reportGrid = new UsrCtrlReportsGridRejected();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightMT;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.RejectedReportsView.Filter.Clone());
					accountReport.Filter.MTFilter.Clear();
					accountReport.Filter.MTFilter.Add(accountCodeTx, accountCodeTx);
					Managers.ReportManager.DynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.RejectedReportsView);

					reportGrid.ReportView = accountReport;					
					mdiForm.AddControl(reportGrid);
				}
				break;
				// QA pool by account: after AccountFilter is narrowed, StatusFilter is also
				// replaced, so the view holds only reports with SuperReport.ReportStatusReview
				// whatever statuses the clone carried.
				case "qaPool.account": {
					UsrCtrlQAPoolRoot reportGrid = new UsrCtrlQAPoolRoot();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;					
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightAccount;

					string accountCodeTx = GetNodeKey(node);

					// QA pool views start from a clone of QAPoolReportView and go to
					// Managers.ReportManager.QADynamicViews, not DynamicViews.
					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAPoolReportView.Filter.Clone());
					accountReport.Filter.AccountFilter.Clear();
					accountReport.Filter.AccountFilter.Add(accountCodeTx, accountCodeTx);
					accountReport.Filter.StatusFilter.Clear();
					accountReport.Filter.StatusFilter.Add(SuperReport.ReportStatusReview, SuperReport.ReportStatusReview);					
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAPoolReportView);
					// In the report branches events are subscribed before ReportView is assigned,
					// the reverse of the voice branches, where subscription follows the view and
					// statistics.
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
				}
				break;
				// Same as qaPool.account, with MTFilter narrowed and the MT column highlighted.
				case "qaPool.transcriptionist": {
					UsrCtrlQAPoolRoot reportGrid = new UsrCtrlQAPoolRoot();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightMT;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAPoolReportView.Filter.Clone());					
					accountReport.Filter.MTFilter.Clear();
					accountReport.Filter.MTFilter.Add(accountCodeTx, accountCodeTx);
					accountReport.Filter.StatusFilter.Clear();
					accountReport.Filter.StatusFilter.Add(SuperReport.ReportStatusReview, SuperReport.ReportStatusReview);
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAPoolReportView);
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
				}
				break;
				// Narrows ReportWorkTypeFilter to the node's code, keeping the Review status
				// override and the account highlight.
				case "qaPool.worktype": {
					UsrCtrlQAPoolRoot reportGrid = new UsrCtrlQAPoolRoot();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightAccount;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAPoolReportView.Filter.Clone());					
					accountReport.Filter.ReportWorkTypeFilter.Clear();
					accountReport.Filter.ReportWorkTypeFilter.Add(accountCodeTx, accountCodeTx);
					accountReport.Filter.StatusFilter.Clear();
					accountReport.Filter.StatusFilter.Add(SuperReport.ReportStatusReview, SuperReport.ReportStatusReview);
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAPoolReportView);
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
				}
				break;
				// Reviewer inbox by account overrides three filters on the clone: the account from
				// the node, the status set to ReportStatusReviewing, and the reviewer set to the
				// current Managers.UserId.
				case "qaReviewerInbox.account": {
					UsrCtrlQAReportsInboxRoot reportGrid = new UsrCtrlQAReportsInboxRoot();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightAccount;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAReviewerInBoxView.Filter.Clone());
					accountReport.Filter.AccountFilter.Clear();
					accountReport.Filter.AccountFilter.Add(accountCodeTx, accountCodeTx);
					accountReport.Filter.StatusFilter.Clear();
					accountReport.Filter.StatusFilter.Add(SuperReport.ReportStatusReviewing, SuperReport.ReportStatusReviewing);
					accountReport.Filter.QAReviewerFilter.Clear();
					// Managers.UserId is stored as a string key and value, matching the string codes used
					// by the other filters.
					accountReport.Filter.QAReviewerFilter.Add(Managers.UserId.ToString(), Managers.UserId.ToString());
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAReviewerInBoxView);
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
                }
				break;
				// Same as the inbox account branch, with MTFilter narrowed instead of
				// AccountFilter.
				case "qaReviewerInbox.transcriptionist": {
					UsrCtrlQAReportsInboxRoot reportGrid = new UsrCtrlQAReportsInboxRoot();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightMT;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAReviewerInBoxView.Filter.Clone());
					accountReport.Filter.MTFilter.Clear();
					accountReport.Filter.MTFilter.Add(accountCodeTx, accountCodeTx);
					accountReport.Filter.StatusFilter.Clear();
					accountReport.Filter.StatusFilter.Add(SuperReport.ReportStatusReviewing, SuperReport.ReportStatusReviewing);
					accountReport.Filter.QAReviewerFilter.Clear();
					accountReport.Filter.QAReviewerFilter.Add(Managers.UserId.ToString(), Managers.UserId.ToString());					
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAReviewerInBoxView);
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
				}
				break;
				// The reviewer outbox mirrors the inbox branches, but fixes the status at
				// ReportStatusReviewed and registers under QAReviewerOutBoxView.
				case "qaReviewerOutbox.account": {
					UsrCtrlQAReportsOutboxRoot reportGrid = new UsrCtrlQAReportsOutboxRoot();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightAccount;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAReviewerOutBoxView.Filter.Clone());
					accountReport.Filter.AccountFilter.Clear();
					accountReport.Filter.AccountFilter.Add(accountCodeTx, accountCodeTx);
					accountReport.Filter.StatusFilter.Clear();
					accountReport.Filter.StatusFilter.Add(SuperReport.ReportStatusReviewed, SuperReport.ReportStatusReviewed);
					accountReport.Filter.QAReviewerFilter.Clear();
					accountReport.Filter.QAReviewerFilter.Add(Managers.UserId.ToString(), Managers.UserId.ToString());
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAReviewerOutBoxView);
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
                }
				break;
				// Outbox by transcriptionist: MTFilter is narrowed, with the same status and
				// reviewer overrides as the outbox account branch.
				case "qaReviewerOutbox.transcriptionist": {
					UsrCtrlQAReportsOutboxRoot reportGrid = new UsrCtrlQAReportsOutboxRoot();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightMT;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAReviewerOutBoxView.Filter.Clone());
					accountReport.Filter.MTFilter.Clear();
					accountReport.Filter.MTFilter.Add(accountCodeTx, accountCodeTx);
					accountReport.Filter.StatusFilter.Clear();
					accountReport.Filter.StatusFilter.Add(SuperReport.ReportStatusReviewed, SuperReport.ReportStatusReviewed);
					accountReport.Filter.QAReviewerFilter.Clear();
					accountReport.Filter.QAReviewerFilter.Add(Managers.UserId.ToString(), Managers.UserId.ToString());
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAReviewerOutBoxView);
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
				}
				break;
				// QA management branches narrow a single filter. Unlike the pool, inbox and outbox
				// branches, they do not override StatusFilter, so status criteria come from the
				// QAManagementReportView clone.
				case "qaManagement.account": {
					UsrCtrlQAReportsManagement reportGrid = new UsrCtrlQAReportsManagement();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightAccount;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAManagementReportView.Filter.Clone());
					accountReport.Filter.AccountFilter.Clear();
					accountReport.Filter.AccountFilter.Add(accountCodeTx, accountCodeTx);
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAManagementReportView);
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
				}
				break;
				// Here the reviewer code comes from the tree node rather than Managers.UserId, so
				// the view matches whichever reviewer the node stands for.
				case "qaManagement.reviewer": {
					UsrCtrlQAReportsManagement reportGrid = new UsrCtrlQAReportsManagement();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightReviewer;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAManagementReportView.Filter.Clone());
					accountReport.Filter.QAReviewerFilter.Clear();
					accountReport.Filter.QAReviewerFilter.Add(accountCodeTx, accountCodeTx);
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAManagementReportView);
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
                }
				break;
				// Both parent keys share this branch; the parent key decides which filter is narrowed.
				case "qaManagement.transcriptionist":
				case "qaManagement.status": {
					UsrCtrlQAReportsManagement reportGrid = new UsrCtrlQAReportsManagement();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					// The MT column is highlighted for both parent keys, qaManagement.status
					// included.
					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlightMT;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAManagementReportView.Filter.Clone());
					// For example, a node with code "X" under qaManagement.status ends with
					// StatusFilter holding only "X" and MTFilter as cloned; under
					// qaManagement.transcriptionist the same code goes into MTFilter instead.
					if (parentNode.Key == "qaManagement.status") {
						accountReport.Filter.StatusFilter.Clear();
						accountReport.Filter.StatusFilter.Add(accountCodeTx, accountCodeTx);
					} else {
						accountReport.Filter.MTFilter.Clear();
						accountReport.Filter.MTFilter.Add(accountCodeTx, accountCodeTx);
					}
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAManagementReportView);
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
                }
				break;
				// QA management by work type: ReportWorkTypeFilter takes the node's code, with the
				// work-type column highlighted.
				case "qaManagement.worktype": {
					UsrCtrlQAReportsManagement reportGrid = new UsrCtrlQAReportsManagement();
					reportGrid.PersistenceManager = IxneLiaApplication.PersistenceManager;
					reportGrid.LoadGridFromPersistence();

					reportGrid.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.reportHighlighWorkType;

					string accountCodeTx = GetNodeKey(node);

					ReportView accountReport = new ReportView((ReportViewFilter)Managers.ReportManager.QAManagementReportView.Filter.Clone());
					accountReport.Filter.ReportWorkTypeFilter.Clear();
					accountReport.Filter.ReportWorkTypeFilter.Add(accountCodeTx, accountCodeTx);
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(accountReport, Managers.ReportManager.QAManagementReportView);
					SubscribeToReportGridEvents(reportGrid);

					reportGrid.ReportView = accountReport;
					mdiForm.AddControl(reportGrid);
				}
				break;
				// Unmatched parent keys only write to the console, and mdiForm, already cleared
				// and parented above, stays empty. The message uses GetNodePath(node) and the
				// child's own key: path P with key K prints Dynamic Node 'P (K)' not implemented.
				default:
					Console.WriteLine("Dynamic Node '" + GetNodePath(node) + " (" + node.Key + ")' not implemented.");
				break;
			}			
		}
    }
}
