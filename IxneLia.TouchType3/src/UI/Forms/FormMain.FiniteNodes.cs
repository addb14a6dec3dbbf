/*
 * Opens a navigation tree node in an MDI document window. The node's Key decides which user
 * control is created, how it is wired and which shared voice or report view it is bound to. Every
 * open first empties the document, parents it to this main form and shows its top bar; many
 * branches then hide the top bar again. Grid controls follow a common sequence: set the
 * application PersistenceManager, load the grid from persistence, subscribe this form's grid
 * handlers, assign a view from VoiceManager or ReportManager and, for voice lists, populate
 * statistics. Section summaries instead group a view by an item type and raise ItemOpening to
 * handlers on this form.
 */
using System;
using IxneLia.SharedCodeUI;
using Entity = IxneLia.SharedCodeCS.Entity;
using Voices = IxneLia.SharedCodeUI.Voices;
using Reports = IxneLia.SharedCodeUI.Reports;
using Patients = IxneLia.SharedCodeUI.Patients;
using MyProductivity = IxneLia.SharedCodeUI.MyProductivity;
using QAPool = IxneLia.SharedCodeUI.QAPool;
using QAReportsOutbox = IxneLia.SharedCodeUI.QAReportsOutbox;
using QAReportsInbox = IxneLia.SharedCodeUI.QAReportsInbox;
using QAReportsSubmissions = IxneLia.SharedCodeUI.QAReportsSubmissions;
using QAReportsManagement = IxneLia.SharedCodeUI.QAReportsManagement;
using QAReviewedReports = IxneLia.SharedCodeUI.QAReviewedReports;
using UserManagementSectionSummary = IxneLia.SharedCodeUI.UserManagementSectionSummary;
using InterceptThreshold = IxneLia.SharedCodeUI.InterceptThreshold;
using MTPayRates = IxneLia.SharedCodeUI.MTPayRates;
using QAPayRates = IxneLia.SharedCodeUI.QAPayRates;

namespace IxneLia.TouchType3.UI.Forms
{
	public partial class FormMain : System.Windows.Forms.Form, IxneLia.SharedCodeCS.Util.IUpdateAgentInvoker
	{
		/// <summary>
		/// The caller's document is reused rather than recreated. ClearControls drops whatever it
		/// showed before, and each handled key adds one control through AddControl. Nothing is
		/// returned, so the only result is what mdiForm now holds.
		/// </summary>
		private void OpenFiniteNode( Xceed.SmartUI.Controls.TreeView.Node node, FormMDIDocument mdiForm )
		{
			mdiForm.ClearControls();
			// MdiParent is set before the switch, so the "root" key and unknown keys also leave
			// the cleared document parented to this form.
			mdiForm.MdiParent = this;
			// The top bar is shown by default. Front doors, report grids and QA lists hide it
			// below, while the voice lists and section summaries keep it.
			mdiForm.ShowTopBar = true;

			switch( node.Key )
			{
				// The tree root opens nothing: the method returns straight after the reset above,
				// with no control added.
				case "root":
					return;

				case "transcription.root":
					// The front door only offers links;
					// dictTranscriptionFrontDoorControl_LinkClicked on this form decides what each
					// link opens.
					Voices.UsrCtrlTranscriptionSummary dictTranscriptionFrontDoorControl = new Voices.UsrCtrlTranscriptionSummary();
					dictTranscriptionFrontDoorControl.LinkClicked += new Voices.UsrCtrlTranscriptionSummary.LinkClickedHandler( dictTranscriptionFrontDoorControl_LinkClicked );
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( dictTranscriptionFrontDoorControl );
					break;

				case "selected.root":
					Voices.UsrCtrlSelectedVoices selectedControl = new Voices.UsrCtrlSelectedVoices();
					// PersistenceManager is assigned before LoadGridFromPersistence is called.
					// Every grid case below keeps this order.
					selectedControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					selectedControl.LoadGridFromPersistence();
					// Explicit cast: if SelectedView held anything other than a VoiceView, this
					// line would throw InvalidCastException. The same holds for each cast view
					// below.
					selectedControl.VoiceView = ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.SelectedView;
					// The selected list uses its own subscription method instead of
					// SubscribeToVoiceGridEvents. It is also the only list that calls
					// SelectedSuperVoiceInProgress, and it does so after its statistics are
					// populated.
					SubscribeToVoiceGridEventsInSelectedGrid( selectedControl );
					selectedControl.PopulateStatistics();
					selectedControl.SelectedSuperVoiceInProgress();
					mdiForm.AddControl( selectedControl );
					break;

				case "reserved.root":
					Voices.UsrCtrlReservedVoices reservedControl = new Voices.UsrCtrlReservedVoices();
					reservedControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					reservedControl.LoadGridFromPersistence();
					// Column sorting is turned off for the reserved, preferred and pool lists,
					// before their view is assigned.
					reservedControl.AllowColumnSort = false;
					reservedControl.VoiceView = ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.ReservedView;
					SubscribeToVoiceGridEvents( reservedControl );
					reservedControl.PopulateStatistics();
					mdiForm.AddControl( reservedControl );
					break;

				case "preferred.root":
					Voices.UsrCtrlPreferredVoices preferredControl = new Voices.UsrCtrlPreferredVoices();
					preferredControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					preferredControl.LoadGridFromPersistence();
					preferredControl.AllowColumnSort = false;
					preferredControl.VoiceView = ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.PreferredView;
					SubscribeToVoiceGridEvents( preferredControl );
					preferredControl.PopulateStatistics();
					mdiForm.AddControl( preferredControl );
					break;

				case "pool.root":
					Voices.UsrCtrlVoicePool poolControl = new Voices.UsrCtrlVoicePool();
					poolControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					poolControl.LoadGridFromPersistence();
					poolControl.AllowColumnSort = false;
					// Only the pool list sets UserHiddenFlag, and it does so before the pool view
					// is assigned.
					poolControl.UserHiddenFlag = true;

					poolControl.VoiceView = ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.PoolView;
					SubscribeToVoiceGridEvents( poolControl );
					poolControl.PopulateStatistics();
					mdiForm.AddControl( poolControl );
					break;

				case "pool.account":
					UsrCtrlSectionSummary poolAccount = new UsrCtrlSectionSummary();
					// Pool summaries group PoolView by the ItemType set on the next line. Both the
					// account and physician summaries send ItemOpening to
					// OnPoolSectionItemOpening.
					poolAccount.VoiceView = ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.PoolView;
					poolAccount.ItemType = UsrCtrlSectionSummary.TypeOfItem.Account;
					poolAccount.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnPoolSectionItemOpening );
					mdiForm.AddControl( poolAccount );
					break;

				case "pool.physicians":
					UsrCtrlSectionSummary poolPhysicians = new UsrCtrlSectionSummary();
					poolPhysicians.VoiceView = ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.PoolView;
					poolPhysicians.ItemType = UsrCtrlSectionSummary.TypeOfItem.Physician;
					poolPhysicians.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnPoolSectionItemOpening );
					mdiForm.AddControl( poolPhysicians );
					break;

				case "dictMgmt.statusAvailable":
					Voices.UsrCtrlDictManagementVoicesForStatus availableControl = new Voices.UsrCtrlDictManagementVoicesForStatus();
					availableControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					availableControl.LoadGridFromPersistence();
					// Every dictation management status list uses the STAT highlight column type.
					availableControl.HighlighColumn = Voices.UsrCtrlVoiceGrid.HighlightColumnType.STAT;
					SubscribeToVoiceGridEvents( availableControl );

					// Each open builds a new VoiceView from the filter returned by Clone() on the
					// dictation management view's filter. The next two lines then narrow that
					// filter's statuses.
					Entity.Voices.VoiceView availableVoiceView = new Entity.Voices.VoiceView( ( Entity.Voices.VoiceViewFilter ) ( ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.DictationManagementView ).Filter.Clone() );
					// Clearing before adding leaves Available as the only status, whatever
					// statuses the cloned filter held.
					availableVoiceView.Filter.StatusFilter.Clear();
					// The same status is passed as both key and value of the filter entry.
					availableVoiceView.Filter.StatusFilter.Add( Entity.Voices.SuperVoice.Statuses.Available, Entity.Voices.SuperVoice.Statuses.Available );

					// The prepared control and view are handed over together. Unlike the other
					// voice lists, the view is not assigned to the control in this method.
					OpenDictatingManagementStatusNode( mdiForm, availableControl, availableVoiceView );

					break;

				case "dictMgmt.root":
					// The dictation management front door hides the top bar and sends its links to
					// dictMgmtFrontDoorControl_LinkClicked.
					Voices.UsrCtrlDictManagementFrontDoor dictMgmtFrontDoorControl = new Voices.UsrCtrlDictManagementFrontDoor();
					dictMgmtFrontDoorControl.LinkClicked += new Voices.UsrCtrlDictManagementFrontDoor.LinkClickedHandler( dictMgmtFrontDoorControl_LinkClicked );
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( dictMgmtFrontDoorControl );
					break;

				case "dictMgmt.account":
					// Dictation management summaries use their own control type. They choose their
					// grouping with StatsType and are given no view here. All five of them send
					// ItemOpening to OnDictationMangementSectionItemOpening.
					Voices.UsrCtrlDictManagementSectionSummary dictMgmtAccount = new Voices.UsrCtrlDictManagementSectionSummary();
					dictMgmtAccount.StatsType = Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.Account;
					dictMgmtAccount.ItemOpening += new Voices.UsrCtrlDictManagementSectionSummary.ItemOpeningEventHandler( OnDictationMangementSectionItemOpening );
					mdiForm.AddControl( dictMgmtAccount );
					break;

				case "dictMgmt.physician":
					Voices.UsrCtrlDictManagementSectionSummary dictMgmtPhysician = new Voices.UsrCtrlDictManagementSectionSummary();
					dictMgmtPhysician.StatsType = Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.Physician;
					dictMgmtPhysician.ItemOpening += new Voices.UsrCtrlDictManagementSectionSummary.ItemOpeningEventHandler( OnDictationMangementSectionItemOpening );
					mdiForm.AddControl( dictMgmtPhysician );
					break;

				case "dictMgmt.mt":
					Voices.UsrCtrlDictManagementSectionSummary dictMgmtMTSummary = new Voices.UsrCtrlDictManagementSectionSummary();
					dictMgmtMTSummary.StatsType = Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.MT;
					dictMgmtMTSummary.ItemOpening += new Voices.UsrCtrlDictManagementSectionSummary.ItemOpeningEventHandler( OnDictationMangementSectionItemOpening );
					mdiForm.AddControl( dictMgmtMTSummary );
					break;

				case "dictMgmt.status":
					Voices.UsrCtrlDictManagementSectionSummary dictMgmtStatusSummary = new Voices.UsrCtrlDictManagementSectionSummary();
					dictMgmtStatusSummary.StatsType = Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.Status;
					dictMgmtStatusSummary.ItemOpening += new Voices.UsrCtrlDictManagementSectionSummary.ItemOpeningEventHandler( OnDictationMangementSectionItemOpening );
					mdiForm.AddControl( dictMgmtStatusSummary );
					break;

				case "dictMgmt.worktype":
					Voices.UsrCtrlDictManagementSectionSummary dictMgmtWorktype = new Voices.UsrCtrlDictManagementSectionSummary();
					dictMgmtWorktype.StatsType = Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.Worktype;
					dictMgmtWorktype.ItemOpening += new Voices.UsrCtrlDictManagementSectionSummary.ItemOpeningEventHandler( OnDictationMangementSectionItemOpening );
					mdiForm.AddControl( dictMgmtWorktype );
					break;


				case "dictMgmt.statusInProgress":
					// Built the same way as the Available case, with InProgress as the single
					// status.
					Voices.UsrCtrlDictManagementVoicesForStatus inProgressControl = new Voices.UsrCtrlDictManagementVoicesForStatus();
					inProgressControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					inProgressControl.LoadGridFromPersistence();
					inProgressControl.HighlighColumn = Voices.UsrCtrlVoiceGrid.HighlightColumnType.STAT;
					SubscribeToVoiceGridEvents( inProgressControl );

					Entity.Voices.VoiceView inProgressVoiceView = new Entity.Voices.VoiceView( ( Entity.Voices.VoiceViewFilter ) ( ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.DictationManagementView ).Filter.Clone() );
					inProgressVoiceView.Filter.StatusFilter.Clear();
					inProgressVoiceView.Filter.StatusFilter.Add( Entity.Voices.SuperVoice.Statuses.InProgress, Entity.Voices.SuperVoice.Statuses.InProgress );

					OpenDictatingManagementStatusNode( mdiForm, inProgressControl, inProgressVoiceView );
					break;

				case "dictMgmt.statusReserved":
					// Built the same way as the Available case, with Reserved as the single
					// status.
					Voices.UsrCtrlDictManagementVoicesForStatus reservedStatusControl = new Voices.UsrCtrlDictManagementVoicesForStatus();
					reservedStatusControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					reservedStatusControl.LoadGridFromPersistence();
					reservedStatusControl.HighlighColumn = Voices.UsrCtrlVoiceGrid.HighlightColumnType.STAT;
					SubscribeToVoiceGridEvents( reservedStatusControl );

					Entity.Voices.VoiceView reservedVoiceView = new Entity.Voices.VoiceView( ( Entity.Voices.VoiceViewFilter ) ( ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.DictationManagementView ).Filter.Clone() );
					reservedVoiceView.Filter.StatusFilter.Clear();
					reservedVoiceView.Filter.StatusFilter.Add( Entity.Voices.SuperVoice.Statuses.Reserved, Entity.Voices.SuperVoice.Statuses.Reserved );

					OpenDictatingManagementStatusNode( mdiForm, reservedStatusControl, reservedVoiceView );
					break;

				case "dictMgmt.statusSuspended":
					// Built the same way as the Available case, with Suspended as the single
					// status.
					Voices.UsrCtrlDictManagementVoicesForStatus suspendedControl = new Voices.UsrCtrlDictManagementVoicesForStatus();
					suspendedControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					suspendedControl.LoadGridFromPersistence();
					suspendedControl.HighlighColumn = Voices.UsrCtrlVoiceGrid.HighlightColumnType.STAT;
					SubscribeToVoiceGridEvents( suspendedControl );

					Entity.Voices.VoiceView suspendedVoiceView = new Entity.Voices.VoiceView( ( Entity.Voices.VoiceViewFilter ) ( ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.DictationManagementView ).Filter.Clone() );
					suspendedVoiceView.Filter.StatusFilter.Clear();
					suspendedVoiceView.Filter.StatusFilter.Add( Entity.Voices.SuperVoice.Statuses.Suspended, Entity.Voices.SuperVoice.Statuses.Suspended );

					OpenDictatingManagementStatusNode( mdiForm, suspendedControl, suspendedVoiceView );
					break;

				case "localReports.root":
					// The local reports grid shows ReportManager.LocalReports with the top bar
					// hidden.
					Reports.UsrCtrlReportsGridLocalReports localReportsControl = new Reports.UsrCtrlReportsGridLocalReports();
					localReportsControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					localReportsControl.LoadGridFromPersistence();
					// SubmitInBackground is read from TouchType3Options at the moment the node
					// opens.
					localReportsControl.SubmitInBackground = TouchType3Options.SubmitInTheBackgound;
					// Report grids subscribe their events before the ReportView is set; voice
					// grids set the view first and subscribe afterwards.
					SubscribeToReportGridEvents( localReportsControl );
					// LocalReports is cast to ReportView; the other report cases assign their
					// views without a cast.
					localReportsControl.ReportView = ( Entity.Reports.ReportView ) Entity.Managers.ReportManager.LocalReports;
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( localReportsControl );
					break;

				case "qa.root":
					Voices.UsrCtrlQAVoices qaVoicesControl = new Voices.UsrCtrlQAVoices();
					qaVoicesControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaVoicesControl.LoadGridFromPersistence();
					qaVoicesControl.VoiceView = ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.QAView;
					// The QA list populates statistics before subscribing, the reverse of the
					// other voice lists.
					qaVoicesControl.PopulateStatistics();
					SubscribeToVoiceGridEvents( qaVoicesControl );
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaVoicesControl );
					break;

				case "qa.account":
					UsrCtrlSectionSummary qaAccountSummary = new UsrCtrlSectionSummary();
					// QA summaries group QAView by account or transcriptionist and send item
					// opening to OnQASectionItemOpening.
					qaAccountSummary.VoiceView = ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.QAView;
					qaAccountSummary.ItemType = UsrCtrlSectionSummary.TypeOfItem.Account;
					qaAccountSummary.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQASectionItemOpening );
					mdiForm.AddControl( qaAccountSummary );
					break;

				case "qa.mt":
					UsrCtrlSectionSummary qaTranscriptionistSummary = new UsrCtrlSectionSummary();
					qaTranscriptionistSummary.VoiceView = ( Entity.Voices.VoiceView ) Entity.Managers.VoiceManager.QAView;
					qaTranscriptionistSummary.ItemType = UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
					qaTranscriptionistSummary.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQASectionItemOpening );
					mdiForm.AddControl( qaTranscriptionistSummary );
					break;

				case "rejected.root":
					// The rejected reports grid is bound to RejectedReportsView with the top bar
					// hidden.
					Reports.UsrCtrlReportsGridRejected rejectedControl = new Reports.UsrCtrlReportsGridRejected();
					rejectedControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					rejectedControl.LoadGridFromPersistence();
					SubscribeToReportGridEvents( rejectedControl );
					rejectedControl.ReportView = Entity.Managers.ReportManager.RejectedReportsView;
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( rejectedControl );
					break;

				case "rejected.account":
					UsrCtrlSectionSummary rejectedAccountSummary = new UsrCtrlSectionSummary();
					// Report-based summaries set ReportView instead of VoiceView; the same
					// UsrCtrlSectionSummary type serves both kinds. The rejected summaries send
					// item opening to OnRejectedSectionItemOpening.
					rejectedAccountSummary.ReportView = Entity.Managers.ReportManager.RejectedReportsView;
					rejectedAccountSummary.ItemType = UsrCtrlSectionSummary.TypeOfItem.Account;
					rejectedAccountSummary.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnRejectedSectionItemOpening );
					mdiForm.AddControl( rejectedAccountSummary );
					break;

				case "rejected.physician":
					UsrCtrlSectionSummary rejectedPhysicianSummary = new UsrCtrlSectionSummary();
					rejectedPhysicianSummary.ReportView = Entity.Managers.ReportManager.RejectedReportsView;
					rejectedPhysicianSummary.ItemType = UsrCtrlSectionSummary.TypeOfItem.Physician;
					rejectedPhysicianSummary.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnRejectedSectionItemOpening );
					mdiForm.AddControl( rejectedPhysicianSummary );
					break;
				case "rejected.mt":
					UsrCtrlSectionSummary rejectedTranscriptionistSummary = new UsrCtrlSectionSummary();
					rejectedTranscriptionistSummary.ReportView = Entity.Managers.ReportManager.RejectedReportsView;
					rejectedTranscriptionistSummary.ItemType = UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
					rejectedTranscriptionistSummary.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnRejectedSectionItemOpening );
					mdiForm.AddControl( rejectedTranscriptionistSummary );
					break;
				case "patientMgmt.root":
					// The patient management front door reports search results through
					// PatientsFound, handled by patientMgmtFrontDoor_PatientsFound.
					Patients.UsrCtrlPatientMgntFrontDoor patientMgmtFrontDoor = new Patients.UsrCtrlPatientMgntFrontDoor();
					patientMgmtFrontDoor.PatientsFound += new Patients.UsrCtrlPatientMgntFrontDoor.PatientsFoundHandler( patientMgmtFrontDoor_PatientsFound );
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( patientMgmtFrontDoor );
					break;
				case "myProductivity.root":
					// The productivity front door is added with no events wired and no view
					// assigned.
					MyProductivity.UsrCtrlMyProductivityFrontDoor myFrontDoor = new MyProductivity.UsrCtrlMyProductivityFrontDoor();
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( myFrontDoor );
					break;
				case "qaReports.root":	//Load the summary.
					// The QA reports summary is the entry page for this section; its links go to
					// qaReportsSectionSummary_LinkClicked.
					Reports.UsrCtrlQAReportsSectionSummary frontDoorControl = new Reports.UsrCtrlQAReportsSectionSummary();
					frontDoorControl.LinkClicked += new Reports.UsrCtrlQAReportsSectionSummary.LinkClickedHandler( qaReportsSectionSummary_LinkClicked );
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( frontDoorControl );
					break;

				case "qaPool.root":
					// The QA pool grid follows the report grid sequence with QAPoolReportView.
					QAPool.UsrCtrlQAPoolRoot qaPool = new QAPool.UsrCtrlQAPoolRoot();
					qaPool.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaPool.LoadGridFromPersistence();
					SubscribeToReportGridEvents( qaPool );
					qaPool.ReportView = Entity.Managers.ReportManager.QAPoolReportView;
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaPool );
					break;
				case "qaPool.account":
					UsrCtrlSectionSummary qaPoolAccount = new UsrCtrlSectionSummary();
					// QA pool summaries group QAPoolReportView by account, transcriptionist or
					// worktype, and all three send item opening to OnQAPoolItemSectionOpening.
					qaPoolAccount.ReportView = Entity.Managers.ReportManager.QAPoolReportView;
					qaPoolAccount.ItemType = UsrCtrlSectionSummary.TypeOfItem.Account;
					qaPoolAccount.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAPoolItemSectionOpening );
					mdiForm.AddControl( qaPoolAccount );
					break;

				case "qaPool.transcriptionist":
					UsrCtrlSectionSummary qaPoolTranscriptionist = new UsrCtrlSectionSummary();
					qaPoolTranscriptionist.ReportView = Entity.Managers.ReportManager.QAPoolReportView;
					qaPoolTranscriptionist.ItemType = UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
					qaPoolTranscriptionist.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAPoolItemSectionOpening );
					mdiForm.AddControl( qaPoolTranscriptionist );
					break;

				case "qaPool.worktype":
					UsrCtrlSectionSummary qaPoolWorkType = new UsrCtrlSectionSummary();
					qaPoolWorkType.ReportView = Entity.Managers.ReportManager.QAPoolReportView;
					qaPoolWorkType.ItemType = UsrCtrlSectionSummary.TypeOfItem.WorkType;
					qaPoolWorkType.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAPoolItemSectionOpening );
					mdiForm.AddControl( qaPoolWorkType );
					break;

				case "qaReviewerOutbox.root":
					// The reviewer outbox grid is bound to QAReviewerOutBoxView.
					QAReportsOutbox.UsrCtrlQAReportsOutboxRoot qaReviewerOutbox = new QAReportsOutbox.UsrCtrlQAReportsOutboxRoot();
					qaReviewerOutbox.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaReviewerOutbox.LoadGridFromPersistence();
					SubscribeToReportGridEvents( qaReviewerOutbox );
					qaReviewerOutbox.ReportView = Entity.Managers.ReportManager.QAReviewerOutBoxView;
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaReviewerOutbox );
					break;

				case "qaReviewerOutbox.account":
					UsrCtrlSectionSummary qaReviewerOutboxAccount = new UsrCtrlSectionSummary();
					// Outbox summaries group the same outbox view and send item opening to
					// OnQAReviewerOutboxItemSectionOpening.
					qaReviewerOutboxAccount.ReportView = Entity.Managers.ReportManager.QAReviewerOutBoxView;
					qaReviewerOutboxAccount.ItemType = UsrCtrlSectionSummary.TypeOfItem.Account;
					qaReviewerOutboxAccount.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAReviewerOutboxItemSectionOpening );
					mdiForm.AddControl( qaReviewerOutboxAccount );
					break;

				case "qaReviewerOutbox.transcriptionist":
					UsrCtrlSectionSummary qaReviewerOutboxTranscriptionist = new UsrCtrlSectionSummary();
					qaReviewerOutboxTranscriptionist.ReportView = Entity.Managers.ReportManager.QAReviewerOutBoxView;
					qaReviewerOutboxTranscriptionist.ItemType = UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
					qaReviewerOutboxTranscriptionist.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAReviewerOutboxItemSectionOpening );
					mdiForm.AddControl( qaReviewerOutboxTranscriptionist );
					break;

				case "qaReviewerInbox.root":
					// The reviewer inbox grid is bound to QAReviewerInBoxView.
					QAReportsInbox.UsrCtrlQAReportsInboxRoot qaReviewerInbox = new QAReportsInbox.UsrCtrlQAReportsInboxRoot();
					qaReviewerInbox.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaReviewerInbox.LoadGridFromPersistence();
					SubscribeToReportGridEvents( qaReviewerInbox );
					qaReviewerInbox.ReportView = Entity.Managers.ReportManager.QAReviewerInBoxView;
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaReviewerInbox );
					break;

				case "qaReviewerInbox.account":
					UsrCtrlSectionSummary qaReviewerInboxAccount = new UsrCtrlSectionSummary();
					// Inbox summaries group the inbox view and send item opening to
					// OnQAReviewerInboxItemSectionOpening.
					qaReviewerInboxAccount.ReportView = Entity.Managers.ReportManager.QAReviewerInBoxView;
					qaReviewerInboxAccount.ItemType = UsrCtrlSectionSummary.TypeOfItem.Account;
					qaReviewerInboxAccount.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAReviewerInboxItemSectionOpening );
					mdiForm.AddControl( qaReviewerInboxAccount );
					break;

				case "qaReviewerInbox.transcriptionist":
					UsrCtrlSectionSummary qaReviewerInboxTranscriptionist = new UsrCtrlSectionSummary();
					qaReviewerInboxTranscriptionist.ReportView = Entity.Managers.ReportManager.QAReviewerInBoxView;
					qaReviewerInboxTranscriptionist.ItemType = UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
					qaReviewerInboxTranscriptionist.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAReviewerInboxItemSectionOpening );
					mdiForm.AddControl( qaReviewerInboxTranscriptionist );
					break;

				case "qaSubmissions.root":
					// The submissions grid shows MyQASubmissionsView with the top bar hidden.
					QAReportsSubmissions.UsrCtrlQAReportsSubmissions qaSubmissionsControl = new QAReportsSubmissions.UsrCtrlQAReportsSubmissions();
					qaSubmissionsControl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaSubmissionsControl.LoadGridFromPersistence();
					SubscribeToReportGridEvents( qaSubmissionsControl );
					qaSubmissionsControl.ReportView = Entity.Managers.ReportManager.MyQASubmissionsView;
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaSubmissionsControl );
					break;

				case "qaManagement.root":
					// The QA management grid shows QAManagementReportView. The same control type
					// is reused for the status nodes further down.
					QAReportsManagement.UsrCtrlQAReportsManagement qaManagement = new QAReportsManagement.UsrCtrlQAReportsManagement();
					qaManagement.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaManagement.LoadGridFromPersistence();
					SubscribeToReportGridEvents( qaManagement );
					qaManagement.ReportView = Entity.Managers.ReportManager.QAManagementReportView;

					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaManagement );
					break;
				case "qaManagement.account":
					UsrCtrlSectionSummary qaMgmtAccount = new UsrCtrlSectionSummary();
					// Management summaries group QAManagementReportView by the ItemType set on
					// each control.
					qaMgmtAccount.ReportView = Entity.Managers.ReportManager.QAManagementReportView;
					qaMgmtAccount.ItemType = UsrCtrlSectionSummary.TypeOfItem.Account;
					qaMgmtAccount.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAManagementItemSectionOpening );
					mdiForm.AddControl( qaMgmtAccount );
					break;

				case "qaManagement.transcriptionist":
					UsrCtrlSectionSummary qaManagementTranscriptionist = new UsrCtrlSectionSummary();
					qaManagementTranscriptionist.ReportView = Entity.Managers.ReportManager.QAManagementReportView;
					qaManagementTranscriptionist.ItemType = UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
					qaManagementTranscriptionist.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAManagementItemSectionOpening );
					mdiForm.AddControl( qaManagementTranscriptionist );
					break;

				case "qaManagement.reviewer":
					UsrCtrlSectionSummary qaManagementReviewer = new UsrCtrlSectionSummary();
					qaManagementReviewer.ReportView = Entity.Managers.ReportManager.QAManagementReportView;
					// Reviewer is used as a grouping only in the management section.
					qaManagementReviewer.ItemType = UsrCtrlSectionSummary.TypeOfItem.Reviewer;
					qaManagementReviewer.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAManagementItemSectionOpening );
					mdiForm.AddControl( qaManagementReviewer );
					break;

				case "qaManagement.worktype":
					UsrCtrlSectionSummary qaManagementWorktype = new UsrCtrlSectionSummary();
					qaManagementWorktype.ReportView = Entity.Managers.ReportManager.QAManagementReportView;
					qaManagementWorktype.ItemType = UsrCtrlSectionSummary.TypeOfItem.WorkType;
					qaManagementWorktype.ItemOpening += new UsrCtrlSectionSummary.ItemOpeningEventHandler( OnQAPoolItemSectionOpening );
					mdiForm.AddControl( qaManagementWorktype );
					break;

				case "qaManagement.status":
					QAReportsManagement.UsrCtrlQAReportsManagement qaManagementStatus = new QAReportsManagement.UsrCtrlQAReportsManagement();
					qaManagementStatus.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaManagementStatus.LoadGridFromPersistence();
					SubscribeToReportGridEvents( qaManagementStatus );
					qaManagementStatus.ReportView = Entity.Managers.ReportManager.QAManagementReportView;

					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaManagementStatus );
					break;

				case "qaManagement.byStatusReview":
					// Each by-status node creates a new management grid bound to its own
					// ReportManager view: review, reviewing or reviewed.
					QAReportsManagement.UsrCtrlQAReportsManagement qaByStatusForReviewMgmt = new QAReportsManagement.UsrCtrlQAReportsManagement();
					qaByStatusForReviewMgmt.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaByStatusForReviewMgmt.LoadGridFromPersistence();
					SubscribeToReportGridEvents( qaByStatusForReviewMgmt );
					qaByStatusForReviewMgmt.ReportView = Entity.Managers.ReportManager.QAManagementbyStatusReviewView;

					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaByStatusForReviewMgmt );
					break;

				case "qaManagement.byStatusReviewing":
					QAReportsManagement.UsrCtrlQAReportsManagement qaByStatusReviewingMgmt = new QAReportsManagement.UsrCtrlQAReportsManagement();
					qaByStatusReviewingMgmt.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaByStatusReviewingMgmt.LoadGridFromPersistence();
					SubscribeToReportGridEvents( qaByStatusReviewingMgmt );
					qaByStatusReviewingMgmt.ReportView = Entity.Managers.ReportManager.QAManagementbyStatusReviewingView;

					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaByStatusReviewingMgmt );
					break;

				case "qaManagement.byStatusReviewed":
					QAReportsManagement.UsrCtrlQAReportsManagement qaByStatusReviewedMgmt = new QAReportsManagement.UsrCtrlQAReportsManagement();
					qaByStatusReviewedMgmt.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaByStatusReviewedMgmt.LoadGridFromPersistence();
					SubscribeToReportGridEvents( qaByStatusReviewedMgmt );
					qaByStatusReviewedMgmt.ReportView = Entity.Managers.ReportManager.QAManagementbyStatusReviewedView;

					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaByStatusReviewedMgmt );
					break;

				case "qaReviewedReport.root":
					// The reviewed reports grid shows MyQAReviewedReportView with the top bar
					// hidden.
					QAReviewedReports.UsrCtrlQAReportsReviewedReports qaReviewedReport = new QAReviewedReports.UsrCtrlQAReportsReviewedReports();
					qaReviewedReport.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					qaReviewedReport.LoadGridFromPersistence();
					SubscribeToReportGridEvents( qaReviewedReport );
					qaReviewedReport.ReportView = Entity.Managers.ReportManager.MyQAReviewedReportView;
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaReviewedReport );
					break;

				case "userManagement.root":
					// The user management summary is the entry page for this section; its links go
					// to userManagementSectionSummary_LinkClicked.
					UserManagementSectionSummary.UsrCtrlUserManagementSectionSummary frontDoor = new UserManagementSectionSummary.UsrCtrlUserManagementSectionSummary();
					frontDoor.LinkClicked += new UserManagementSectionSummary.UsrCtrlUserManagementSectionSummary.LinkClickedHandler( userManagementSectionSummary_LinkClicked );
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( frontDoor );
					break;

				case "interceptQAThresholds.root":
					// Only the PersistenceManager is set on this control; it gets no grid load,
					// view or event wiring in this method.
					InterceptThreshold.UsrCtrlInterceptThresholds ctrl = new InterceptThreshold.UsrCtrlInterceptThresholds();
					ctrl.PersistenceManager = IxneLia.SharedCodeCS.Util.IxneLiaApplication.PersistenceManager;
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( ctrl );
					break;

				case "mTPayRates.root":
					// Pay-rate controls are added with no properties or events set, only with the
					// top bar hidden.
					MTPayRates.UsrCtrlMTPayRates mtPayRates = new MTPayRates.UsrCtrlMTPayRates();
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( mtPayRates );
					break;
				case "qAPayRates.root":
					QAPayRates.UsrCtrlQAPayRates qaPayRates = new QAPayRates.UsrCtrlQAPayRates();
					mdiForm.ShowTopBar = false;
					mdiForm.AddControl( qaPayRates );
					break;
				default:
					// Keys with no case are written to the console with the node's text and key.
					// The document stays cleared but remains parented to this form.
					Console.WriteLine( "Finite Node '" + node.Text + " (" + node.Key + ")' not implemented." );
					break;
			}
		}
	}
}
