/*
 * Opens an MDI document window for a node in the tree. The key of the node's parent picks a voice
 * or report grid control and a base view, and the node's own key narrows that view. Most branches
 * run in the same order: create the control, give it the application persistence manager and load
 * its saved grid layout, set the highlighted column, clone the base view's filter, replace one or
 * more criteria in the clone, register the new view as dynamic under a base view, then attach the
 * view and add the control to the window. The dictation-management branches instead pass the
 * control and view to OpenDymanicDictatingManagementNode. Voice branches use the voice manager's
 * views and SubscribeToVoiceGridEvents. Report branches use the report manager's views, and the QA
 * report branches also call SubscribeToReportGridEvents.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI;
using IxneLia.SharedCodeUI.Voices;
using IxneLia.SharedCodeUI.Reports;
using IxneLia.SharedCodeUI.QAPool;
using IxneLia.SharedCodeUI.QAReportsInbox;
using IxneLia.SharedCodeUI.QAReportsOutbox;
using IxneLia.SharedCodeUI.QAReportsManagement;
namespace IxneLia.TouchType5.UI.Forms
{
	public partial class FormMain : Form , IUpdateAgentInvoker
	{
		//// Methods //////////////////////////////////////////////////////////////////
		private void OpenDynamicNode(Node node, FormMDIDocument mdiForm)
		{
			// The node must sit under a parent that is a Node, because the parent's Key names the
			// category. A parent of another type makes this cast throw InvalidCastException. A
			// null parent passes the cast, but parentNode.Key then throws NullReferenceException
			// when the switch reads it.
			Node parentNode = (Node)node.ParentItem;

			// The window is emptied and attached to this form before the switch runs. Even the
			// default branch therefore leaves it cleared and parented, just with no control added.
			mdiForm.ClearControls();
			mdiForm.MdiParent = this;

			// The node's own key is the value each branch writes into its node-specific criterion.
			// For example, a node keyed "A12" under "pool.account" yields a view whose account
			// filter holds only "A12". The reviewer inbox and outbox branches take their reviewer
			// criterion from Managers.UserId instead.
			string userKey = GetNodeKey(node);

			// Dispatch is on the parent's key, not the node's key: the parent decides which list
			// and which criterion, and the node supplies the value. Keys are matched as exact
			// strings, so any other parent key falls through to default.
			switch (parentNode.Key)
			{
				case "pool.account":
					UsrCtrlVoicePoolSubGrid usrCtrlVoicePoolSG = new UsrCtrlVoicePoolSubGrid();

					// In this branch the highlighted column is set before the persistence manager
					// is assigned and the saved layout is loaded. Every other branch sets it after
					// LoadGridFromPersistence.
					usrCtrlVoicePoolSG.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.Type;
					usrCtrlVoicePoolSG.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlVoicePoolSG.LoadGridFromPersistence();

					// The new view is built from the Clone() of PoolView's filter, not from that
					// filter object. The criteria replaced below are therefore changed on the
					// clone and not on the pool view's own filter.
					VoiceView accountVoiceView = new VoiceView(Managers.VoiceManager.PoolView.Filter.Clone() as VoiceViewFilter);

					// Clear before Add leaves the account criterion with the single entry
					// "userKey" → "userKey", whatever accounts the pool filter carried. Key and
					// value are the same string.
					accountVoiceView.Filter.AccountFilter.Clear();
					accountVoiceView.Filter.AccountFilter.Add(userKey, userKey);

					// The view is registered with PoolView as its base before the control receives
					// it. PopulateStatistics is called after the VoiceView assignment, so it runs
					// once the control already holds the narrowed view.
					Managers.VoiceManager.DynamicViews.RegisterDynamicView(accountVoiceView, Managers.VoiceManager.PoolView);
					usrCtrlVoicePoolSG.VoiceView = accountVoiceView;
					usrCtrlVoicePoolSG.PopulateStatistics();
					SubscribeToVoiceGridEvents(usrCtrlVoicePoolSG);
					// The control goes into the window last, after its view, statistics call and
					// event subscription are in place.
					mdiForm.AddControl(usrCtrlVoicePoolSG);
					break;
				// Same steps as the account branch, except that MDFilter is the criterion replaced
				// and the MD column is highlighted.
				case "pool.physicians":
					UsrCtrlVoicePoolSubGrid usrCtrlVoicePoolSGMD = new UsrCtrlVoicePoolSubGrid();

					usrCtrlVoicePoolSGMD.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlVoicePoolSGMD.LoadGridFromPersistence();
					usrCtrlVoicePoolSGMD.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.MD;

					// The base is again PoolView's filter. Only the physician criterion differs
					// from the account branch.
					VoiceView mdPoolVoiceView = new VoiceView(Managers.VoiceManager.PoolView.Filter.Clone() as VoiceViewFilter);

					
					mdPoolVoiceView.Filter.MDFilter.Clear();
					mdPoolVoiceView.Filter.MDFilter.Add(userKey, userKey);

					Managers.VoiceManager.DynamicViews.RegisterDynamicView(mdPoolVoiceView, Managers.VoiceManager.PoolView);
					usrCtrlVoicePoolSGMD.VoiceView = mdPoolVoiceView;
					usrCtrlVoicePoolSGMD.PopulateStatistics();
					SubscribeToVoiceGridEvents(usrCtrlVoicePoolSGMD);
					mdiForm.AddControl(usrCtrlVoicePoolSGMD);
					break;
				// In the dictation-management branches, grid events are subscribed before any view
				// exists. These branches register no view, assign no view and add no control
				// themselves. The window, the control and the view are all passed to
				// OpenDymanicDictatingManagementNode.
				case "dictMgmt.account":
					UsrCtrlDictManagementVoices usrCtrlDictManagementVoicesAccount = new UsrCtrlDictManagementVoices();

					usrCtrlDictManagementVoicesAccount.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlDictManagementVoicesAccount.LoadGridFromPersistence();
					usrCtrlDictManagementVoicesAccount.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.Type;
					SubscribeToVoiceGridEvents(usrCtrlDictManagementVoicesAccount);

					// The base is DictationManagementView rather than PoolView. Only the account
					// criterion of the cloned filter is replaced.
					VoiceView dictMgmntVoiceViewAccount =
						new VoiceView(Managers.VoiceManager.DictationManagementView.Filter.Clone() as VoiceViewFilter);
					
					// setting filter
					dictMgmntVoiceViewAccount.Filter.AccountFilter.Clear();
					dictMgmntVoiceViewAccount.Filter.AccountFilter.Add(userKey, userKey);

					// opening dynamic node
					OpenDymanicDictatingManagementNode(mdiForm, usrCtrlDictManagementVoicesAccount, dictMgmntVoiceViewAccount);
					break;
				// Same as the dictation-management account branch, with MDFilter replaced and the
				// MD column highlighted.
				case "dictMgmt.physician":
					UsrCtrlDictManagementVoices usrCtrlDictManagementVoicesMD = new UsrCtrlDictManagementVoices();

					usrCtrlDictManagementVoicesMD.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlDictManagementVoicesMD.LoadGridFromPersistence();
					usrCtrlDictManagementVoicesMD.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.MD;
					SubscribeToVoiceGridEvents(usrCtrlDictManagementVoicesMD);

					VoiceView dictMgmntVoiceViewMD =
						new VoiceView(Managers.VoiceManager.DictationManagementView.Filter.Clone() as VoiceViewFilter);
					
					// setting filter
					dictMgmntVoiceViewMD.Filter.MDFilter.Clear();
					dictMgmntVoiceViewMD.Filter.MDFilter.Add(userKey, userKey);

					// opening dynamic node
					OpenDymanicDictatingManagementNode(mdiForm, usrCtrlDictManagementVoicesMD, dictMgmntVoiceViewMD);
					break;
				// Same pattern as the dictation-management account branch, with MTFilter narrowed
				// to the node's key and the MT column highlighted.
				case "dictMgmt.mt":
					UsrCtrlDictManagementVoices usrCtrlDictManagementVoicesMT = new UsrCtrlDictManagementVoices();

					usrCtrlDictManagementVoicesMT.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlDictManagementVoicesMT.LoadGridFromPersistence();
					usrCtrlDictManagementVoicesMT.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.MT;
					SubscribeToVoiceGridEvents(usrCtrlDictManagementVoicesMT);

					VoiceView dictMgmntVoiceViewMT =
						new VoiceView(Managers.VoiceManager.DictationManagementView.Filter.Clone() as VoiceViewFilter);
					
					// setting filter
					dictMgmntVoiceViewMT.Filter.MTFilter.Clear();
					dictMgmntVoiceViewMT.Filter.MTFilter.Add(userKey, userKey);

					// opening dynamic node
					OpenDymanicDictatingManagementNode(mdiForm, usrCtrlDictManagementVoicesMT, dictMgmntVoiceViewMT);
					break;

				// Same pattern as the dictation-management account branch, with WTFilter narrowed
				// to the node's key and the WorkType column highlighted.
				case "dictMgmt.worktype":
					UsrCtrlDictManagementVoices usrCtrlDictManagementVoicesWT = new UsrCtrlDictManagementVoices();

					usrCtrlDictManagementVoicesWT.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlDictManagementVoicesWT.LoadGridFromPersistence();
					usrCtrlDictManagementVoicesWT.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.WorkType;
					SubscribeToVoiceGridEvents(usrCtrlDictManagementVoicesWT);

					VoiceView dictMgmntVoiceViewWT =
						new VoiceView(Managers.VoiceManager.DictationManagementView.Filter.Clone() as VoiceViewFilter);
					
					// setting filter
					dictMgmntVoiceViewWT.Filter.WTFilter.Clear();
					dictMgmntVoiceViewWT.Filter.WTFilter.Add(userKey, userKey);

					// opening dynamic node
					OpenDymanicDictatingManagementNode(mdiForm, usrCtrlDictManagementVoicesWT, dictMgmntVoiceViewWT);
					break;

				// The QA voice branches clone QAView's filter, but they pass AllView, not QAView,
				// as the base view to RegisterDynamicView.
				case "qa.account":
					UsrCtrlQAVoices usrCtrlQAVoices = new UsrCtrlQAVoices();

					usrCtrlQAVoices.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAVoices.LoadGridFromPersistence();
					usrCtrlQAVoices.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.Type;

					// Only the account criterion of the cloned QA filter is replaced. Any other
					// criteria in the clone are left as they were.
					VoiceView qaVoiceView = new VoiceView(Managers.VoiceManager.QAView.Filter.Clone() as VoiceViewFilter);
					// setting filter
					qaVoiceView.Filter.AccountFilter.Clear();
					qaVoiceView.Filter.AccountFilter.Add(userKey, userKey);

					// opening dynamic node
					Managers.VoiceManager.DynamicViews.RegisterDynamicView(qaVoiceView, Managers.VoiceManager.AllView);
					usrCtrlQAVoices.VoiceView = qaVoiceView;
					// As in the pool branches, statistics are populated after the view is
					// assigned, then events are subscribed, and the control is added last.
					usrCtrlQAVoices.PopulateStatistics();
					SubscribeToVoiceGridEvents(usrCtrlQAVoices);
					mdiForm.AddControl(usrCtrlQAVoices);
					break;
				// This branch uses UsrCtrlVoiceGridWithMinStats rather than UsrCtrlQAVoices. It
				// narrows MTFilter instead of AccountFilter and otherwise repeats the qa.account
				// steps, including registration with AllView.
				case "qa.mt":
					UsrCtrlVoiceGridWithMinStats usrCtrlQAVoicesMT = new UsrCtrlVoiceGridWithMinStats();

					usrCtrlQAVoicesMT.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAVoicesMT.LoadGridFromPersistence();
					usrCtrlQAVoicesMT.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.MT;
					
					VoiceView qaVoiceViewMT = new VoiceView(Managers.VoiceManager.QAView.Filter.Clone() as VoiceViewFilter);
					// setting filter
					qaVoiceViewMT.Filter.MTFilter.Clear();
					qaVoiceViewMT.Filter.MTFilter.Add(userKey, userKey);

					// opening dynamic node
					Managers.VoiceManager.DynamicViews.RegisterDynamicView(qaVoiceViewMT, Managers.VoiceManager.AllView);
					usrCtrlQAVoicesMT.VoiceView = qaVoiceViewMT;
					usrCtrlQAVoicesMT.PopulateStatistics();
					SubscribeToVoiceGridEvents(usrCtrlQAVoicesMT);
					mdiForm.AddControl(usrCtrlQAVoicesMT);
					break;

				// The rejected-report branches work with ReportManager. The view is cloned from,
				// and registered in DynamicViews against, RejectedReportsView. These branches make
				// no grid-event subscription and no statistics call before the control is added.
				case "rejected.account":
					UsrCtrlReportsGridRejected usrCtrlReportsRejectedAccount = new UsrCtrlReportsGridRejected();

					usrCtrlReportsRejectedAccount.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlReportsRejectedAccount.LoadGridFromPersistence();
					usrCtrlReportsRejectedAccount.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.Type;

					// The base here is a ReportViewFilter clone, so the account filter being
					// replaced belongs to the report filter rather than a voice filter.
					ReportView rejectedReportViewAccount =
						new ReportView(Managers.ReportManager.RejectedReportsView.Filter.Clone() as ReportViewFilter);
					
					// setting filter
					rejectedReportViewAccount.Filter.AccountFilter.Clear();
					rejectedReportViewAccount.Filter.AccountFilter.Add(userKey, userKey);
					
					// opening dynamic node
					Managers.ReportManager.DynamicViews.RegisterDynamicView(rejectedReportViewAccount, Managers.ReportManager.RejectedReportsView);
					usrCtrlReportsRejectedAccount.ReportView = rejectedReportViewAccount;
					mdiForm.AddControl(usrCtrlReportsRejectedAccount);
					break;
				// Same as rejected.account, with MDFilter replaced and the MD column highlighted.
				case "rejected.physician":
					UsrCtrlReportsGridRejected usrCtrlReportsGridRejectedMD = new UsrCtrlReportsGridRejected();

					usrCtrlReportsGridRejectedMD.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlReportsGridRejectedMD.LoadGridFromPersistence();
					usrCtrlReportsGridRejectedMD.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.MD;
					
					ReportView rejectedReportViewMD = new ReportView(Managers.ReportManager.RejectedReportsView.Filter.Clone() as ReportViewFilter);
					// setting filter
					rejectedReportViewMD.Filter.MDFilter.Clear();
					rejectedReportViewMD.Filter.MDFilter.Add(userKey, userKey);

					// opening dynamic node
					Managers.ReportManager.DynamicViews.RegisterDynamicView(rejectedReportViewMD, Managers.ReportManager.RejectedReportsView);
					usrCtrlReportsGridRejectedMD.ReportView = rejectedReportViewMD;
					mdiForm.AddControl(usrCtrlReportsGridRejectedMD);
					break;

				// Same as rejected.account, with MTFilter replaced and the MT column highlighted.
				case "rejected.mt":
					UsrCtrlReportsGridRejected usrCtrlReportsGridRejectedMT = new UsrCtrlReportsGridRejected();

					usrCtrlReportsGridRejectedMT.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlReportsGridRejectedMT.LoadGridFromPersistence();
					usrCtrlReportsGridRejectedMT.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.MT;
					
					ReportView rejectedReportViewMT = new ReportView(Managers.ReportManager.RejectedReportsView.Filter.Clone() as ReportViewFilter);
					// setting filter
					rejectedReportViewMT.Filter.MTFilter.Clear();
					rejectedReportViewMT.Filter.MTFilter.Add(userKey, userKey);

					// opening dynamic node
					Managers.ReportManager.DynamicViews.RegisterDynamicView(rejectedReportViewMT, Managers.ReportManager.RejectedReportsView);
					usrCtrlReportsGridRejectedMT.ReportView = rejectedReportViewMT;
					mdiForm.AddControl(usrCtrlReportsGridRejectedMT);
					break;

				// The QA pool branches replace two criteria. The node's key goes into one filter,
				// and StatusFilter is forced to the single value ReportStatusReview, whatever
				// statuses QAPoolReportView's filter held. They register in QADynamicViews, not
				// DynamicViews.
				case "qaPool.account":
					UsrCtrlQAPoolRoot usrCtrlQAPoolAccount = new UsrCtrlQAPoolRoot();

					usrCtrlQAPoolAccount.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAPoolAccount.LoadGridFromPersistence();
					usrCtrlQAPoolAccount.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.Type;

					ReportView qaPoolViewAccount =
						new ReportView(Managers.ReportManager.QAPoolReportView.Filter.Clone() as ReportViewFilter);
					
					// setting filter
					qaPoolViewAccount.Filter.AccountFilter.Clear();
					qaPoolViewAccount.Filter.AccountFilter.Add(userKey, userKey);
				
					// With node key "A12", for example, the finished view carries account "A12"
					// and status ReportStatusReview as the only entries of those two filters.
					qaPoolViewAccount.Filter.StatusFilter.Clear();
					qaPoolViewAccount.Filter.StatusFilter.Add(SuperReport.ReportStatusReview,
						SuperReport.ReportStatusReview);
					
					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(qaPoolViewAccount, Managers.ReportManager.QAPoolReportView);
					// Report-grid events are subscribed before ReportView is assigned. This is the
					// reverse of the voice pool branches, which assign the view first.
					SubscribeToReportGridEvents(usrCtrlQAPoolAccount);
					usrCtrlQAPoolAccount.ReportView = qaPoolViewAccount;
					mdiForm.AddControl(usrCtrlQAPoolAccount);
					break;

				// Same two-criterion pattern as qaPool.account, with the node's key placed in
				// MTFilter instead of AccountFilter.
				case "qaPool.transcriptionist":
					UsrCtrlQAPoolRoot usrCtrlQAPoolMT = new UsrCtrlQAPoolRoot();

					usrCtrlQAPoolMT.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAPoolMT.LoadGridFromPersistence();
					usrCtrlQAPoolMT.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.MT;

					ReportView qaPoolViewMT =
						new ReportView(Managers.ReportManager.QAPoolReportView.Filter.Clone() as ReportViewFilter);

					// setting filter
					qaPoolViewMT.Filter.MTFilter.Clear();
					qaPoolViewMT.Filter.MTFilter.Add(userKey, userKey);
				
					qaPoolViewMT.Filter.StatusFilter.Clear();
					qaPoolViewMT.Filter.StatusFilter.Add(SuperReport.ReportStatusReview,
						SuperReport.ReportStatusReview);
					
					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(qaPoolViewMT, Managers.ReportManager.QAPoolReportView);
					SubscribeToReportGridEvents(usrCtrlQAPoolMT);
					usrCtrlQAPoolMT.ReportView = qaPoolViewMT;
					mdiForm.AddControl(usrCtrlQAPoolMT);
					break;
				// Same two-criterion pattern as qaPool.account, with the node's key placed in
				// ReportWorkTypeFilter.
				case "qaPool.worktype":
					UsrCtrlQAPoolRoot usrCtrlQAPoolWT = new UsrCtrlQAPoolRoot();

					usrCtrlQAPoolWT.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAPoolWT.LoadGridFromPersistence();
					usrCtrlQAPoolWT.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.Type;

					ReportView qaPoolViewWT =
						new ReportView(Managers.ReportManager.QAPoolReportView.Filter.Clone() as ReportViewFilter);

					// setting filter
					qaPoolViewWT.Filter.ReportWorkTypeFilter.Clear();
					qaPoolViewWT.Filter.ReportWorkTypeFilter.Add(userKey, userKey);
				
					qaPoolViewWT.Filter.StatusFilter.Clear();
					qaPoolViewWT.Filter.StatusFilter.Add(SuperReport.ReportStatusReview,
						SuperReport.ReportStatusReview);
					
					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(qaPoolViewWT, Managers.ReportManager.QAPoolReportView);
					SubscribeToReportGridEvents(usrCtrlQAPoolWT);
					usrCtrlQAPoolWT.ReportView = qaPoolViewWT;
					mdiForm.AddControl(usrCtrlQAPoolWT);
					break;

				// The reviewer inbox branches narrow three criteria. The node's key goes into one
				// filter, status is forced to ReportStatusReviewing, and QAReviewerFilter is set
				// to Managers.UserId as a string. The node's key never reaches the reviewer
				// criterion.
				case "qaReviewerInbox.account":
					UsrCtrlQAReportsInboxRoot usrCtrlQAReviewerInboxAccount = new UsrCtrlQAReportsInboxRoot();

					usrCtrlQAReviewerInboxAccount.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAReviewerInboxAccount.LoadGridFromPersistence();
					usrCtrlQAReviewerInboxAccount.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.Type;

					ReportView qaReviewerInboxViewAccount =
						new ReportView(Managers.ReportManager.QAReviewerInBoxView.Filter.Clone() as ReportViewFilter);

					// setting filter
					qaReviewerInboxViewAccount.Filter.AccountFilter.Clear();
					qaReviewerInboxViewAccount.Filter.AccountFilter.Add(userKey, userKey);

					qaReviewerInboxViewAccount.Filter.StatusFilter.Clear();
					qaReviewerInboxViewAccount.Filter.StatusFilter.Add(SuperReport.ReportStatusReviewing,
						SuperReport.ReportStatusReviewing);

					// Key and value are both UserId.ToString(). If that string is "7", for
					// example, the reviewer filter ends up with the single entry "7" → "7".
					qaReviewerInboxViewAccount.Filter.QAReviewerFilter.Clear();
					qaReviewerInboxViewAccount.Filter.QAReviewerFilter.Add(
						Managers.UserId.ToString(), Managers.UserId.ToString());

					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(
						qaReviewerInboxViewAccount, Managers.ReportManager.QAReviewerInBoxView);
					SubscribeToReportGridEvents(usrCtrlQAReviewerInboxAccount);
					usrCtrlQAReviewerInboxAccount.ReportView = qaReviewerInboxViewAccount;
					mdiForm.AddControl(usrCtrlQAReviewerInboxAccount);
					break;
				// Same three-criterion inbox pattern as the account branch, with the node's key in
				// MTFilter and the MT column highlighted.
				case "qaReviewerInbox.transcriptionist":
					UsrCtrlQAReportsInboxRoot usrCtrlQAReviewerInboxMT = new UsrCtrlQAReportsInboxRoot();

					usrCtrlQAReviewerInboxMT.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAReviewerInboxMT.LoadGridFromPersistence();
					usrCtrlQAReviewerInboxMT.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.MT;

					ReportView qaReviewerInboxViewMT =
						new ReportView(Managers.ReportManager.QAReviewerInBoxView.Filter.Clone() as ReportViewFilter);

					// setting filter
					qaReviewerInboxViewMT.Filter.MTFilter.Clear();
					qaReviewerInboxViewMT.Filter.MTFilter.Add(userKey, userKey);

					qaReviewerInboxViewMT.Filter.StatusFilter.Clear();
					qaReviewerInboxViewMT.Filter.StatusFilter.Add(SuperReport.ReportStatusReviewing,
						SuperReport.ReportStatusReviewing);

					qaReviewerInboxViewMT.Filter.QAReviewerFilter.Clear();
					qaReviewerInboxViewMT.Filter.QAReviewerFilter.Add(
						Managers.UserId.ToString(), Managers.UserId.ToString());

					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(
						qaReviewerInboxViewMT, Managers.ReportManager.QAReviewerInBoxView);
					SubscribeToReportGridEvents(usrCtrlQAReviewerInboxMT);
					usrCtrlQAReviewerInboxMT.ReportView = qaReviewerInboxViewMT;
					mdiForm.AddControl(usrCtrlQAReviewerInboxMT);
					break;

				// The outbox branches mirror the inbox ones against QAReviewerOutBoxView. They
				// force status to ReportStatusReviewed instead of ReportStatusReviewing, and the
				// reviewer criterion is again the current Managers.UserId.
				case "qaReviewerOutbox.account":
					UsrCtrlQAReportsOutboxRoot usrCtrlQAReviewerOutboxAccount = new UsrCtrlQAReportsOutboxRoot();

					usrCtrlQAReviewerOutboxAccount.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAReviewerOutboxAccount.LoadGridFromPersistence();
					usrCtrlQAReviewerOutboxAccount.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.Type;
				
					ReportView qaReviewerOutboxViewAccount =
						new ReportView(Managers.ReportManager.QAReviewerOutBoxView.Filter.Clone() as ReportViewFilter);
					
					// setting filter
					qaReviewerOutboxViewAccount.Filter.AccountFilter.Clear();
					qaReviewerOutboxViewAccount.Filter.AccountFilter.Add(userKey, userKey);

					qaReviewerOutboxViewAccount.Filter.StatusFilter.Clear();
					qaReviewerOutboxViewAccount.Filter.StatusFilter.Add(SuperReport.ReportStatusReviewed,
						SuperReport.ReportStatusReviewed);

					qaReviewerOutboxViewAccount.Filter.QAReviewerFilter.Clear();
					qaReviewerOutboxViewAccount.Filter.QAReviewerFilter.Add(
						Managers.UserId.ToString(), Managers.UserId.ToString());
					
					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(
						qaReviewerOutboxViewAccount, Managers.ReportManager.QAReviewerOutBoxView);
					SubscribeToReportGridEvents(usrCtrlQAReviewerOutboxAccount);
					usrCtrlQAReviewerOutboxAccount.ReportView = qaReviewerOutboxViewAccount;
					mdiForm.AddControl(usrCtrlQAReviewerOutboxAccount);
					break;
				// Same three-criterion outbox pattern as the account branch, with the node's key
				// in MTFilter and the MT column highlighted.
				case "qaReviewerOutbox.transcriptionist":
					UsrCtrlQAReportsOutboxRoot usrCtrlQAReviewerOutboxMT = new UsrCtrlQAReportsOutboxRoot();

					usrCtrlQAReviewerOutboxMT.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAReviewerOutboxMT.LoadGridFromPersistence();
					usrCtrlQAReviewerOutboxMT.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.MT;

					ReportView qaReviewerOutboxViewMT =
						new ReportView(Managers.ReportManager.QAReviewerOutBoxView.Filter.Clone() as ReportViewFilter);

					// setting filter
					qaReviewerOutboxViewMT.Filter.MTFilter.Clear();
					qaReviewerOutboxViewMT.Filter.MTFilter.Add(userKey, userKey);

					qaReviewerOutboxViewMT.Filter.StatusFilter.Clear();
					qaReviewerOutboxViewMT.Filter.StatusFilter.Add(SuperReport.ReportStatusReviewed,
						SuperReport.ReportStatusReviewed);

					qaReviewerOutboxViewMT.Filter.QAReviewerFilter.Clear();
					qaReviewerOutboxViewMT.Filter.QAReviewerFilter.Add(
						Managers.UserId.ToString(), Managers.UserId.ToString());
					
					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(
						qaReviewerOutboxViewMT, Managers.ReportManager.QAReviewerOutBoxView);
					SubscribeToReportGridEvents(usrCtrlQAReviewerOutboxMT);
					usrCtrlQAReviewerOutboxMT.ReportView = qaReviewerOutboxViewMT;
					mdiForm.AddControl(usrCtrlQAReviewerOutboxMT);
					break;

				// The QA management branches start from QAManagementReportView's filter and
				// replace a single criterion. Unlike the pool, inbox and outbox branches, they add
				// no status criterion, except that the status parent narrows StatusFilter itself.
				case "qaManagement.account":
					UsrCtrlQAReportsManagement usrCtrlQAManagementAccount = new UsrCtrlQAReportsManagement();

					usrCtrlQAManagementAccount.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAManagementAccount.LoadGridFromPersistence();
					usrCtrlQAManagementAccount.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.Type;

					ReportView qaManagementViewAccount =
						new ReportView(Managers.ReportManager.QAManagementReportView.Filter.Clone() as ReportViewFilter);
					
					// setting filter
					qaManagementViewAccount.Filter.AccountFilter.Clear();
					qaManagementViewAccount.Filter.AccountFilter.Add(userKey, userKey);
				
					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(
						qaManagementViewAccount, Managers.ReportManager.QAManagementReportView);
					SubscribeToReportGridEvents(usrCtrlQAManagementAccount);
					usrCtrlQAManagementAccount.ReportView = qaManagementViewAccount;
					mdiForm.AddControl(usrCtrlQAManagementAccount);
					break;
				// Here the node's key, not Managers.UserId, goes into QAReviewerFilter. The view
				// is therefore narrowed to the reviewer the node stands for, and the Reviewer
				// column is highlighted.
				case "qaManagement.reviewer":
					UsrCtrlQAReportsManagement usrCtrlQAManagementAccountReviewer = new UsrCtrlQAReportsManagement();

					usrCtrlQAManagementAccountReviewer.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAManagementAccountReviewer.LoadGridFromPersistence();
					usrCtrlQAManagementAccountReviewer.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.Reviewer;

					ReportView qaManagementViewAccountReviewe =
						new ReportView(Managers.ReportManager.QAManagementReportView.Filter.Clone() as ReportViewFilter);

					// setting filter
					qaManagementViewAccountReviewe.Filter.QAReviewerFilter.Clear();
					qaManagementViewAccountReviewe.Filter.QAReviewerFilter.Add(userKey, userKey);
				
					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(
						qaManagementViewAccountReviewe, Managers.ReportManager.QAManagementReportView);
					SubscribeToReportGridEvents(usrCtrlQAManagementAccountReviewer);
					usrCtrlQAManagementAccountReviewer.ReportView = qaManagementViewAccountReviewe;
					mdiForm.AddControl(usrCtrlQAManagementAccountReviewer);
					break;

				// Both parent keys share this branch; the parent key decides which filter is narrowed.
				case "qaManagement.status":
				case "qaManagement.transcriptionist":
					UsrCtrlQAReportsManagement usrCtrlQAManagementAccountStatus = new UsrCtrlQAReportsManagement();

					usrCtrlQAManagementAccountStatus.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAManagementAccountStatus.LoadGridFromPersistence();
					usrCtrlQAManagementAccountStatus.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.MT;

					ReportView qaManagementViewAccountStatus =
						new ReportView(Managers.ReportManager.QAManagementReportView.Filter.Clone() as ReportViewFilter);

					// setting filter
					if (parentNode.Key == "qaManagement.status")
					{
						// Under the status parent, the node's key is used as the status value
						// itself. StatusFilter ends up with that one status and nothing inherited
						// from the base filter.
						qaManagementViewAccountStatus.Filter.StatusFilter.Clear();
						qaManagementViewAccountStatus.Filter.StatusFilter.Add(userKey, userKey);
					}
					else
					{
						// Only qaManagement.transcriptionist reaches this branch besides the
						// status key, so the else narrows MTFilter with the node's key.
						qaManagementViewAccountStatus.Filter.MTFilter.Clear();
						qaManagementViewAccountStatus.Filter.MTFilter.Add(userKey, userKey);
					}
				
					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(
						qaManagementViewAccountStatus, Managers.ReportManager.QAManagementReportView);
					SubscribeToReportGridEvents(usrCtrlQAManagementAccountStatus);
					usrCtrlQAManagementAccountStatus.ReportView = qaManagementViewAccountStatus;
					mdiForm.AddControl(usrCtrlQAManagementAccountStatus);
					break;
				// Same single-criterion pattern as the other management branches, with the node's
				// key in ReportWorkTypeFilter and the WorkType column highlighted.
				case "qaManagement.worktype":
					UsrCtrlQAReportsManagement usrCtrlQAManagementAccountWorkType = new UsrCtrlQAReportsManagement();

					usrCtrlQAManagementAccountWorkType.PersistenceManager = IxneLiaApplication.PersistenceManager;
					usrCtrlQAManagementAccountWorkType.LoadGridFromPersistence();
					usrCtrlQAManagementAccountWorkType.HighlighColumn = UsrCtrlReportsGrid.HighlightColumnType.WorkType;

					ReportView qaManagementViewAccountWorkType =
						new ReportView(Managers.ReportManager.QAManagementReportView.Filter.Clone() as ReportViewFilter);

					// setting filter
					qaManagementViewAccountWorkType.Filter.ReportWorkTypeFilter.Clear();
					qaManagementViewAccountWorkType.Filter.ReportWorkTypeFilter.Add(userKey, userKey);
				
					// opening dynamic node
					Managers.ReportManager.QADynamicViews.RegisterDynamicView(
						qaManagementViewAccountWorkType, Managers.ReportManager.QAManagementReportView);
					SubscribeToReportGridEvents(usrCtrlQAManagementAccountWorkType);
					usrCtrlQAManagementAccountWorkType.ReportView = qaManagementViewAccountWorkType;
					mdiForm.AddControl(usrCtrlQAManagementAccountWorkType);
					break;

				default:
					// An unmatched parent key only writes a console line, and no control is added
					// to the already cleared window. The message prints the node's path and the
					// node's own key, not the parent key the switch tested. A node keyed "X"
					// therefore gives "Dynamic Node '<path> (X)' not implemented."
					Console.WriteLine("Dynamic Node '" + GetNodePath(node) +
						" (" + node.Key + ")' not implemented.");
					break;
			}
		}
	}
}
