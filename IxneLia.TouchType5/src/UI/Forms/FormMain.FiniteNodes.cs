/*
 * Fills an MDI child document with the user control for a navigation tree node, chosen by that
 * node's Key string. The document is emptied, made a child of this main form and given a top bar
 * by default; then one switch case creates the matching control, connects it to shared managers
 * and to this form's handlers, and adds it. Grid controls follow a fixed order: assign
 * IxneLiaApplication.PersistenceManager, call LoadGridFromPersistence, attach a VoiceManager or
 * ReportManager view, subscribe to events and, for voice grids, fill statistics. The four
 * dictation-management status keys instead pass a status-filtered view to
 * OpenDictatingManagementStatusNode.
 */
using System.Windows.Forms;

using Xceed.SmartUI.Controls.TreeView;

using IxneLia.SharedCodeCS.Util;

namespace IxneLia.TouchType5.UI.Forms
{
	public partial class FormMain : Form, IUpdateAgentInvoker
	{
        /// <summary>
        /// Takes the tree node whose Key selects the content and the document form to fill. It
        /// returns nothing, and an unmatched key is reported only on the console, so the caller
        /// cannot tell whether a control was added. Every case builds a new control instance on
        /// each call, even when the same key was opened before.
        /// </summary>
        private void OpenFiniteNode(Node node, FormMDIDocument mdiForm)        
        {
            // Runs before the switch, so every case starts from a form whose controls were
            // cleared. The "root" case and unmatched keys add nothing afterwards and leave the
            // document empty.
            mdiForm.ClearControls();    
            // Set for every key, including the keys that add no control, so even an empty document
            // opens inside this main form's MDI area.
            mdiForm.MdiParent = this;      
            // This is the default for all keys. Front-door controls and full-width report or QA
            // grids set it back to false. Section summaries and the selected, reserved, preferred
            // and pool voice grids leave it true.
            mdiForm.ShowTopBar = true;      

            // A C# string switch compares exactly and is case-sensitive, so "QA.root" would not
            // match "qa.root" and would fall to default. A null Key also falls to default.
            switch (node.Key)
            {
                // The tree's top node has no content of its own. The document stays cleared and
                // parented, with the top bar on.
                case "root":
                    break;

                // The transcription front door gets no persistence, view or statistics setup. Its
                // only link to this form is the LinkClicked handler.
                case "transcription.root":
                    IxneLia.SharedCodeUI.Voices.UsrCtrlTranscriptionSummary dictTranscriptionFrontDoorControl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlTranscriptionSummary();
                    // Subscribing before AddControl means the handler is in place by the time the
                    // control is shown. The same subscribe-then-add order is used by every
                    // front-door case below.
                    dictTranscriptionFrontDoorControl.LinkClicked += dictTranscriptionFrontDoorControl_LinkClicked;

                    // Overrides the default set at the top of the method, so the front door fills
                    // the document without the top bar.
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(dictTranscriptionFrontDoorControl);
                    break;

                case "selected.root":

                    // Selected voices grid. It follows the common voice-grid order but has its own
                    // subscription routine and one extra call after statistics.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlSelectedVoices selectedGridCtrl = new IxneLia.SharedCodeUI.Voices.UsrCtrlSelectedVoices();
                    // This must be assigned before LoadGridFromPersistence on the next line. Every
                    // case in this switch that loads a grid assigns the manager on the line just
                    // before the load.
                    selectedGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    selectedGridCtrl.LoadGridFromPersistence();
                    // The view is attached after the layout load and before subscription and
                    // statistics, so PopulateStatistics below runs with the view already set.
                    selectedGridCtrl.VoiceView = SharedCodeCS.Entity.Managers.VoiceManager.SelectedView;

                    // Unlike the other voice grids, this one goes through
                    // SubscribeToVoiceGridEventsInSelectedGrid rather than
                    // SubscribeToVoiceGridEvents.
                    SubscribeToVoiceGridEventsInSelectedGrid(selectedGridCtrl);

                    selectedGridCtrl.PopulateStatistics();
                    // Only the selected grid makes this call. It comes after PopulateStatistics
                    // and before the control is added to the document.
                    selectedGridCtrl.SelectedSuperVoiceInProgress();

                    mdiForm.AddControl(selectedGridCtrl);
                    break;

                case "reserved.root":

                    // Reserved voices grid. Same order as the selected grid, but with the common
                    // SubscribeToVoiceGridEvents and no extra call after statistics.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlReservedVoices reservedGridCtrl = new IxneLia.SharedCodeUI.Voices.UsrCtrlReservedVoices();
                    reservedGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    reservedGridCtrl.LoadGridFromPersistence();
                    // ReservedView is a shared view held by VoiceManager. It is assigned, not
                    // copied here, so this grid and any other holder of ReservedView refer to the
                    // same view object.
                    reservedGridCtrl.VoiceView = SharedCodeCS.Entity.Managers.VoiceManager.ReservedView;
                    
                    SubscribeToVoiceGridEvents(reservedGridCtrl);
                    
                    // Statistics are filled after the view is attached and the events are wired,
                    // which is the order used by every voice grid except qa.root.
                    reservedGridCtrl.PopulateStatistics();

                    mdiForm.AddControl(reservedGridCtrl);
                    break;

                case "preferred.root":

                    // Preferred voices grid. Same sequence as the reserved grid, with
                    // PreferredView.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlPreferredVoices preferredGridCtrl = new IxneLia.SharedCodeUI.Voices.UsrCtrlPreferredVoices();
                    preferredGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    preferredGridCtrl.LoadGridFromPersistence();
                    preferredGridCtrl.VoiceView = SharedCodeCS.Entity.Managers.VoiceManager.PreferredView;

                    SubscribeToVoiceGridEvents(preferredGridCtrl);
                        
                    preferredGridCtrl.PopulateStatistics();
                    mdiForm.AddControl(preferredGridCtrl);
                    break;

                case "pool.root":

                    // Pool grid. Same sequence as the reserved and preferred grids, plus the
                    // UserHiddenFlag setting.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlVoicePool poolGridCtrl = new IxneLia.SharedCodeUI.Voices.UsrCtrlVoicePool();
                    poolGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    poolGridCtrl.LoadGridFromPersistence();
                    // Only the pool grid sets UserHiddenFlag. It is set after the layout load and
                    // before VoiceView is assigned.
                    poolGridCtrl.UserHiddenFlag = true;
                    poolGridCtrl.VoiceView = SharedCodeCS.Entity.Managers.VoiceManager.PoolView;

                    SubscribeToVoiceGridEvents(poolGridCtrl);
                                       
                    poolGridCtrl.PopulateStatistics();
                    mdiForm.AddControl(poolGridCtrl);
                    break;

                case "pool.account":
                    // Account grouping over the pool. A section summary takes a view plus an
                    // ItemType that picks the grouping, and raises ItemOpening when an item in it
                    // is opened.
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary poolDictManagementSectionSummaryCtrl = new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    poolDictManagementSectionSummaryCtrl.VoiceView = SharedCodeCS.Entity.Managers.VoiceManager.PoolView;
                    poolDictManagementSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account;
                    // pool.account and pool.physicians both use OnPoolSectionItemOpening, so that
                    // handler receives openings from either grouping.
                    poolDictManagementSectionSummaryCtrl.ItemOpening +=
                        OnPoolSectionItemOpening;
                    mdiForm.AddControl(poolDictManagementSectionSummaryCtrl);
                    break;

                case "pool.physicians":
                    // Same control and view as pool.account; only ItemType differs (Physician).
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary poolSectionSummaryCtrl = new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    poolSectionSummaryCtrl.VoiceView = SharedCodeCS.Entity.Managers.VoiceManager.PoolView;
                    poolSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Physician;
                    poolSectionSummaryCtrl.ItemOpening +=
                        OnPoolSectionItemOpening;
                    mdiForm.AddControl(poolSectionSummaryCtrl);
                    break;

                case "dictMgmt.statusAvailable":
                    // Grid for dictation-management voices limited to the Available status. It is
                    // the first of four cases that differ only in the status used.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementVoicesForStatus dictMgmtAvailableBackgroundGridCtrl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementVoicesForStatus();
                    
                    // The usual order applies: persistence manager first, then the layout load,
                    // then the highlight setting and event subscription.
                    dictMgmtAvailableBackgroundGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    dictMgmtAvailableBackgroundGridCtrl.LoadGridFromPersistence();
                    // All four status cases set HighlighColumn to the Status column on their grid.
                    dictMgmtAvailableBackgroundGridCtrl.HighlighColumn = SharedCodeUI.Voices.UsrCtrlVoiceGrid.HighlightColumnType.Status;
                    SubscribeToVoiceGridEvents(dictMgmtAvailableBackgroundGridCtrl);

                    // The new view is built from a Clone of the shared DictationManagementView
                    // filter. The status changes below are therefore made on the cloned filter
                    // object and not through DictationManagementView.Filter.
                    SharedCodeCS.Entity.Voices.VoiceView dictMgmtAvailableBackgroundView = new SharedCodeCS.Entity.Voices.VoiceView(
                        (SharedCodeCS.Entity.Voices.VoiceViewFilter)SharedCodeCS.Entity.Managers.VoiceManager.DictationManagementView.Filter.Clone());

                    // Clear removes whatever statuses the cloned filter carried. For example, if
                    // the management view held Available and Reserved, both are dropped here and
                    // the Add below leaves only Available.
                    dictMgmtAvailableBackgroundView.Filter.StatusFilter.Clear();
                    // The same status value is passed as both arguments.
                    dictMgmtAvailableBackgroundView.Filter.StatusFilter.Add(SharedCodeCS.Entity.Voices.SuperVoice.Statuses.Available,
                        SharedCodeCS.Entity.Voices.SuperVoice.Statuses.Available);

                    // Unlike the other cases, this case does not call mdiForm.AddControl. The
                    // form, the prepared grid and the filtered view all go to
                    // OpenDictatingManagementStatusNode. The top bar keeps its default of true
                    // unless that method changes it.
                    OpenDictatingManagementStatusNode(mdiForm, dictMgmtAvailableBackgroundGridCtrl, dictMgmtAvailableBackgroundView);
                    break;

                // Dictation-management front door. It is wired only through LinkClicked and hides
                // the top bar.
                case "dictMgmt.root":
                    IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementFrontDoor dictMgmtFrontDoorControl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementFrontDoor();
                    dictMgmtFrontDoorControl.LinkClicked += dictMgmtFrontDoorControl_LinkClicked;

                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(dictMgmtFrontDoorControl);
                    break;

                case "dictMgmt.account":
                    // The dictation-management section summary uses StatsType to choose its
                    // grouping and takes no VoiceView or ReportView, unlike UsrCtrlSectionSummary.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary dictMgmtSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary();
                    dictMgmtSectionSummaryCtrl.StatsType = SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.Account;
                    // All five dictMgmt grouping keys (account, physician, mt, status, worktype)
                    // use OnDictationMangementSectionItemOpening.
                    dictMgmtSectionSummaryCtrl.ItemOpening +=
                        OnDictationMangementSectionItemOpening;
                    mdiForm.AddControl(dictMgmtSectionSummaryCtrl);
                    break;

                case "dictMgmt.physician":
                    // Physician grouping. Same control and handler as dictMgmt.account; only
                    // StatsType differs.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary dictMgmtPhysicianSectionCtrl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary();
                    dictMgmtPhysicianSectionCtrl.StatsType = SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.Physician;
                    dictMgmtPhysicianSectionCtrl.ItemOpening +=
                        OnDictationMangementSectionItemOpening;
                    mdiForm.AddControl(dictMgmtPhysicianSectionCtrl);
                    break;
                    
                case "dictMgmt.mt":
                    // MT grouping. Same setup with StatisticsType.MT.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary dictMgmtMTSectionCtrl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary();
                    dictMgmtMTSectionCtrl.StatsType = SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.MT;
                    dictMgmtMTSectionCtrl.ItemOpening +=
                        OnDictationMangementSectionItemOpening;
                    mdiForm.AddControl(dictMgmtMTSectionCtrl);
                    break;
                    
                case "dictMgmt.status":
                    // Status grouping as a summary. The status-specific grids are the
                    // dictMgmt.status* cases.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary dictMgmtStatusSectionCtrl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary();
                    dictMgmtStatusSectionCtrl.StatsType = SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.Status;
                    dictMgmtStatusSectionCtrl.ItemOpening +=
                        OnDictationMangementSectionItemOpening;
                    mdiForm.AddControl(dictMgmtStatusSectionCtrl);
                    break;
                    
                case "dictMgmt.worktype":
                    // Work-type grouping. This is the last of the five dictMgmt summaries that
                    // share one handler.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary dictMgmtWorkTypeSectionCtrl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary();
                    dictMgmtWorkTypeSectionCtrl.StatsType = SharedCodeUI.Voices.UsrCtrlDictManagementSectionSummary.StatisticsType.WorkType;
                    dictMgmtWorkTypeSectionCtrl.ItemOpening +=
                        OnDictationMangementSectionItemOpening;
                    mdiForm.AddControl(dictMgmtWorkTypeSectionCtrl);
                    break;
                    
                case "dictMgmt.statusInProgress":
                    // InProgress status grid. It matches the Available case step for step except
                    // for the status value.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementVoicesForStatus dictMgmtInProgressBackgroundGridCtrl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementVoicesForStatus();
                        
                    dictMgmtInProgressBackgroundGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    dictMgmtInProgressBackgroundGridCtrl.LoadGridFromPersistence();
                    dictMgmtInProgressBackgroundGridCtrl.HighlighColumn = SharedCodeUI.Voices.UsrCtrlVoiceGrid.HighlightColumnType.Status;
                    SubscribeToVoiceGridEvents(dictMgmtInProgressBackgroundGridCtrl);

                    // The filter is cloned again from DictationManagementView, so each status case
                    // starts from the management view's current filter, not from the filter of an
                    // earlier status case.
                    SharedCodeCS.Entity.Voices.VoiceView dictMgmtInProgressBackgroundView = new SharedCodeCS.Entity.Voices.VoiceView(
                        (SharedCodeCS.Entity.Voices.VoiceViewFilter)SharedCodeCS.Entity.Managers.VoiceManager.DictationManagementView.Filter.Clone());

                    dictMgmtInProgressBackgroundView.Filter.StatusFilter.Clear();
                    // For example, if the cloned filter held Available, the Clear above drops it
                    // and this line leaves only InProgress.
                    dictMgmtInProgressBackgroundView.Filter.StatusFilter.Add(SharedCodeCS.Entity.Voices.SuperVoice.Statuses.InProgress,
                        SharedCodeCS.Entity.Voices.SuperVoice.Statuses.InProgress);

                    OpenDictatingManagementStatusNode(mdiForm, dictMgmtInProgressBackgroundGridCtrl, dictMgmtInProgressBackgroundView);                    
                    break;
                case "dictMgmt.statusReserved":
                    // Reserved status grid, with the same steps as the other status cases.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementVoicesForStatus dictMgmtReservedBackgroundGridCtrl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementVoicesForStatus();
                        
                    dictMgmtReservedBackgroundGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    dictMgmtReservedBackgroundGridCtrl.LoadGridFromPersistence();
                    dictMgmtReservedBackgroundGridCtrl.HighlighColumn = SharedCodeUI.Voices.UsrCtrlVoiceGrid.HighlightColumnType.Status;
                    SubscribeToVoiceGridEvents(dictMgmtReservedBackgroundGridCtrl);

                    // This status view is built independently of VoiceManager.ReservedView, which
                    // the "reserved.root" grid uses directly.
                    SharedCodeCS.Entity.Voices.VoiceView dictMgmtReservedBackgroundView = new SharedCodeCS.Entity.Voices.VoiceView(
                        (SharedCodeCS.Entity.Voices.VoiceViewFilter)SharedCodeCS.Entity.Managers.VoiceManager.DictationManagementView.Filter.Clone());

                    dictMgmtReservedBackgroundView.Filter.StatusFilter.Clear();
                    // The status filter is reduced to Reserved alone before the view is handed on.
                    dictMgmtReservedBackgroundView.Filter.StatusFilter.Add(SharedCodeCS.Entity.Voices.SuperVoice.Statuses.Reserved,
                        SharedCodeCS.Entity.Voices.SuperVoice.Statuses.Reserved);

                    OpenDictatingManagementStatusNode(mdiForm, dictMgmtReservedBackgroundGridCtrl, dictMgmtReservedBackgroundView);                    
                    break;
                case "dictMgmt.statusSuspended":
                    // Suspended status grid, the last of the four status-filtered cases.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementVoicesForStatus dictMgmtSuspendedBackgroundGridCtrl =
                        new IxneLia.SharedCodeUI.Voices.UsrCtrlDictManagementVoicesForStatus();
                        
                    dictMgmtSuspendedBackgroundGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    dictMgmtSuspendedBackgroundGridCtrl.LoadGridFromPersistence();
                    dictMgmtSuspendedBackgroundGridCtrl.HighlighColumn = SharedCodeUI.Voices.UsrCtrlVoiceGrid.HighlightColumnType.Status;
                    SubscribeToVoiceGridEvents(dictMgmtSuspendedBackgroundGridCtrl);

                    SharedCodeCS.Entity.Voices.VoiceView dictMgmtSuspendedBackgroundView = new SharedCodeCS.Entity.Voices.VoiceView(
                        (SharedCodeCS.Entity.Voices.VoiceViewFilter)SharedCodeCS.Entity.Managers.VoiceManager.DictationManagementView.Filter.Clone());

                    dictMgmtSuspendedBackgroundView.Filter.StatusFilter.Clear();
                    // The status filter is reduced to Suspended alone before the view is handed
                    // on.
                    dictMgmtSuspendedBackgroundView.Filter.StatusFilter.Add(SharedCodeCS.Entity.Voices.SuperVoice.Statuses.Suspended,
                        SharedCodeCS.Entity.Voices.SuperVoice.Statuses.Suspended);

                    OpenDictatingManagementStatusNode(mdiForm, dictMgmtSuspendedBackgroundGridCtrl, dictMgmtSuspendedBackgroundView);                    
                    break;
                    

                case "localReports.root":
                    // Local reports grid. It follows the report-grid order: persistence, layout
                    // load, subscription, then the ReportView.
                    IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGridLocalReports localReportsGridCtrl = new IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGridLocalReports();
                    localReportsGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    localReportsGridCtrl.LoadGridFromPersistence();
                    // The value is read from TouchType5Options when the node is opened and
                    // assigned before the view is attached.
                    localReportsGridCtrl.SubmitInBackground = TouchType5Options.SubmitInTheBackgound;

                    // Report grids subscribe before ReportView is set. Voice grids do the reverse
                    // and attach VoiceView before subscribing.
                    SubscribeToReportGridEvents(localReportsGridCtrl);
                    // LocalReports is a shared ReportManager view, assigned directly without a
                    // filter copy.
                    localReportsGridCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.LocalReports;
                    
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(localReportsGridCtrl);
                    break;

                case "qa.root":

                    // QA voices grid. It hides the top bar, unlike the other voice grids.
                    IxneLia.SharedCodeUI.Voices.UsrCtrlQAVoices qaGridCtrl = new IxneLia.SharedCodeUI.Voices.UsrCtrlQAVoices();
                    qaGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    qaGridCtrl.LoadGridFromPersistence();
                    qaGridCtrl.VoiceView = SharedCodeCS.Entity.Managers.VoiceManager.QAView;
                    // Here PopulateStatistics runs before SubscribeToVoiceGridEvents, the reverse
                    // of the reserved, preferred and pool cases.
                    qaGridCtrl.PopulateStatistics();

                    SubscribeToVoiceGridEvents(qaGridCtrl);
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(qaGridCtrl);
                    break;

                case "qa.account":
                    // QA account grouping over QAView. qa.account and qa.mt both use
                    // OnQASectionItemOpening.
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    qaSectionSummaryCtrl.VoiceView = SharedCodeCS.Entity.Managers.VoiceManager.QAView;
                    qaSectionSummaryCtrl.ItemType = IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account;
                    qaSectionSummaryCtrl.ItemOpening +=
                        OnQASectionItemOpening;
                    mdiForm.AddControl(qaSectionSummaryCtrl);
                    break;

                case "qa.mt":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaMTSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    qaMTSectionSummaryCtrl.VoiceView = SharedCodeCS.Entity.Managers.VoiceManager.QAView;
                    // Transcriptionist grouping over the same QAView.
                    qaMTSectionSummaryCtrl.ItemType = IxneLia.SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
                    qaMTSectionSummaryCtrl.ItemOpening +=
                        OnQASectionItemOpening;
                    mdiForm.AddControl(qaMTSectionSummaryCtrl);
                    break;
                
                case "rejected.root":
                    // Rejected reports grid, using the report-grid order with RejectedReportsView.
                    IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGridRejected rejectedGridCtrl = new IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGridRejected();
                    rejectedGridCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    rejectedGridCtrl.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(rejectedGridCtrl);

                    rejectedGridCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.RejectedReportsView;

                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(rejectedGridCtrl);
                    break;
                
                case "rejected.account":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary rejectedSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    // This summary is fed a ReportView instead of a VoiceView, so
                    // UsrCtrlSectionSummary serves both voice and report views depending on which
                    // property is set.
                    rejectedSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.RejectedReportsView;
                    rejectedSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account;
                    // The rejected account, physician and mt groupings all use
                    // OnRejectedSectionItemOpening.
                    rejectedSectionSummaryCtrl.ItemOpening +=
                        OnRejectedSectionItemOpening;
                    mdiForm.AddControl(rejectedSectionSummaryCtrl);
                    break;
                    
                case "rejected.physician":
                    // Physician grouping over RejectedReportsView.
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary rejectedPhysicianSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    rejectedPhysicianSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.RejectedReportsView;
                    rejectedPhysicianSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Physician;
                    rejectedPhysicianSectionSummaryCtrl.ItemOpening +=
                        OnRejectedSectionItemOpening;
                    mdiForm.AddControl(rejectedPhysicianSectionSummaryCtrl);
                    break;
                    
                case "rejected.mt":
                    // Transcriptionist grouping over RejectedReportsView.
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary rejectedMTSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    rejectedMTSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.RejectedReportsView;
                    rejectedMTSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
                    rejectedMTSectionSummaryCtrl.ItemOpening +=
                        OnRejectedSectionItemOpening;
                    mdiForm.AddControl(rejectedMTSectionSummaryCtrl);
                    break;

                case "patientMgmt.root":
                    // Patient-management front door. Its only hook into this form is
                    // PatientsFound, which patientMgmtFrontDoor_PatientsFound handles.
                    IxneLia.SharedCodeUI.Patients.UsrCtrlPatientMgntFrontDoor patientMgmtFrontDoor =
                        new IxneLia.SharedCodeUI.Patients.UsrCtrlPatientMgntFrontDoor();
                    patientMgmtFrontDoor.PatientsFound += patientMgmtFrontDoor_PatientsFound;

                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(patientMgmtFrontDoor);
                    break;

                case "myProductivity.root":
                    // My-productivity front door. It gets no events, persistence or view; it is
                    // created, the top bar is hidden and it is added.
                    IxneLia.SharedCodeUI.MyProductivity.UsrCtrlMyProductivityFrontDoor myProductivity =
                        new IxneLia.SharedCodeUI.MyProductivity.UsrCtrlMyProductivityFrontDoor();

                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(myProductivity);
                    break;

                //reports
                case "qaReports.root":

                    // QA reports summary. Navigation from it goes through
                    // qaReportsSectionSummary_LinkClicked.
                    IxneLia.SharedCodeUI.Reports.UsrCtrlQAReportsSectionSummary qaReportsCtrl = new IxneLia.SharedCodeUI.Reports.UsrCtrlQAReportsSectionSummary();
                    qaReportsCtrl.LinkClicked += qaReportsSectionSummary_LinkClicked;
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(qaReportsCtrl);
                    break;

                case "qaMyReportinQA.root":
                    // A separate summary control with its own LinkClicked handler,
                    // myQAReportsSectionSummary_LinkClicked.
                    IxneLia.SharedCodeUI.Reports.UsrCtrlMyQAReportsSectionSummary myQAReportsCtrl = new IxneLia.SharedCodeUI.Reports.UsrCtrlMyQAReportsSectionSummary();
                    myQAReportsCtrl.LinkClicked += myQAReportsSectionSummary_LinkClicked;
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(myQAReportsCtrl);
                    break;

                case "qaPool.root":

                    // QA pool root grid, using the report-grid order with QAPoolReportView.
                    IxneLia.SharedCodeUI.QAPool.UsrCtrlQAPoolRoot qaPoolCtrl = new IxneLia.SharedCodeUI.QAPool.UsrCtrlQAPoolRoot();
                    qaPoolCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    qaPoolCtrl.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(qaPoolCtrl);

                    qaPoolCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAPoolReportView;

                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(qaPoolCtrl);
                    break;
                
                case "qaPool.account":
                    // QA pool account grouping. The account, transcriptionist and worktype pool
                    // groupings all use OnQAPoolItemSectionOpening.
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaPoolSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    qaPoolSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAPoolReportView;
                    qaPoolSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account;
                    qaPoolSectionSummaryCtrl.ItemOpening +=
                        OnQAPoolItemSectionOpening;
                    mdiForm.AddControl(qaPoolSectionSummaryCtrl);
                    break;
                    
                case "qaPool.transcriptionist":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaPoolTransSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    qaPoolTransSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAPoolReportView;
                    // Transcriptionist grouping over QAPoolReportView.
                    qaPoolTransSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
                    qaPoolTransSectionSummaryCtrl.ItemOpening +=
                        OnQAPoolItemSectionOpening;
                    mdiForm.AddControl(qaPoolTransSectionSummaryCtrl);
                    break;
                    
                case "qaPool.worktype":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaPoolWorkTypeSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    qaPoolWorkTypeSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAPoolReportView;
                    // Work-type grouping over QAPoolReportView.
                    qaPoolWorkTypeSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.WorkType;
                    qaPoolWorkTypeSectionSummaryCtrl.ItemOpening +=
                        OnQAPoolItemSectionOpening;
                    mdiForm.AddControl(qaPoolWorkTypeSectionSummaryCtrl);
                    break;

                case "qaReviewerOutbox.root":

                    // Reviewer outbox root grid, built in the same order as the QA pool root with
                    // QAReviewerOutBoxView.
                    IxneLia.SharedCodeUI.QAReportsOutbox.UsrCtrlQAReportsOutboxRoot qaOutboxCtrl = new IxneLia.SharedCodeUI.QAReportsOutbox.UsrCtrlQAReportsOutboxRoot();
                    qaOutboxCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    qaOutboxCtrl.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(qaOutboxCtrl);

                    qaOutboxCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAReviewerOutBoxView;

                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(qaOutboxCtrl);

                    break;

                case "qaReviewerOutbox.account":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaReviewerOutboxSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    // Outbox account grouping. Both outbox groupings use
                    // OnQAReviewerOutboxItemSectionOpening.
                    qaReviewerOutboxSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAReviewerOutBoxView;
                    qaReviewerOutboxSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account;
                    qaReviewerOutboxSectionSummaryCtrl.ItemOpening +=
                        OnQAReviewerOutboxItemSectionOpening;
                    mdiForm.AddControl(qaReviewerOutboxSectionSummaryCtrl);

                    break;

                case "qaReviewerOutbox.transcriptionist":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaReviewerOutboxTranscSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    qaReviewerOutboxTranscSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAReviewerOutBoxView;
                    // Transcriptionist grouping over QAReviewerOutBoxView.
                    qaReviewerOutboxTranscSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
                    qaReviewerOutboxTranscSectionSummaryCtrl.ItemOpening +=
                        OnQAReviewerOutboxItemSectionOpening;
                    mdiForm.AddControl(qaReviewerOutboxTranscSectionSummaryCtrl);
                    break;

                case "qaReviewerInbox.root":

                    // Reviewer inbox root grid with QAReviewerInBoxView.
                    IxneLia.SharedCodeUI.QAReportsInbox.UsrCtrlQAReportsInboxRoot qaInboxCtrl = new IxneLia.SharedCodeUI.QAReportsInbox.UsrCtrlQAReportsInboxRoot();
                    qaInboxCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    qaInboxCtrl.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(qaInboxCtrl);

                    qaInboxCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAReviewerInBoxView;

                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(qaInboxCtrl);
                    break;

                case "qaReviewerInbox.account":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaReviewerInboxSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    // Inbox account grouping. Both inbox groupings use
                    // OnQAReviewerInboxItemSectionOpening.
                    qaReviewerInboxSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAReviewerInBoxView;
                    qaReviewerInboxSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account;
                    qaReviewerInboxSectionSummaryCtrl.ItemOpening +=
                        OnQAReviewerInboxItemSectionOpening;
                    mdiForm.AddControl(qaReviewerInboxSectionSummaryCtrl);
                    break;

                case "qaReviewerInbox.transcriptionist":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaReviewerInboxTranscSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    qaReviewerInboxTranscSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAReviewerInBoxView;
                    // Transcriptionist grouping over QAReviewerInBoxView.
                    qaReviewerInboxTranscSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
                    qaReviewerInboxTranscSectionSummaryCtrl.ItemOpening +=
                        OnQAReviewerInboxItemSectionOpening;
                    mdiForm.AddControl(qaReviewerInboxTranscSectionSummaryCtrl);
                    break;

                case "qaSubmissions.root":

                    // Submissions grid with MyQASubmissionsView, using the standard report-grid
                    // order.
                    IxneLia.SharedCodeUI.QAReportsSubmissions.UsrCtrlQAReportsSubmissions myQASubmissionsCtrl = new IxneLia.SharedCodeUI.QAReportsSubmissions.UsrCtrlQAReportsSubmissions();
                    myQASubmissionsCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    myQASubmissionsCtrl.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(myQASubmissionsCtrl);

                    myQASubmissionsCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.MyQASubmissionsView;
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(myQASubmissionsCtrl);
                    break;

                case "qaManagement.root":

                    // QA management root grid with QAManagementReportView. The qaManagement.status
                    // case below builds another instance of this control with the same view.
                    IxneLia.SharedCodeUI.QAReportsManagement.UsrCtrlQAReportsManagement qaManagementRoot = new IxneLia.SharedCodeUI.QAReportsManagement.UsrCtrlQAReportsManagement();
                    qaManagementRoot.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    qaManagementRoot.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(qaManagementRoot);

                    qaManagementRoot.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAManagementReportView;
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(qaManagementRoot);
                    break;

                case "qaManagement.account":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaManagementSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    // The account, transcriptionist and reviewer management groupings all use
                    // OnQAManagementItemSectionOpening. The Reviewer item type appears only in
                    // this group.
                    qaManagementSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAManagementReportView;
                    qaManagementSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Account;
                    qaManagementSectionSummaryCtrl.ItemOpening +=
                        OnQAManagementItemSectionOpening;
                    mdiForm.AddControl(qaManagementSectionSummaryCtrl);
                    break;

                case "qaManagement.transcriptionist":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaManagementTranscSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    qaManagementTranscSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAManagementReportView;
                    // Transcriptionist grouping over QAManagementReportView.
                    qaManagementTranscSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Transcriptionist;
                    qaManagementTranscSectionSummaryCtrl.ItemOpening +=
                        OnQAManagementItemSectionOpening;
                    mdiForm.AddControl(qaManagementTranscSectionSummaryCtrl);
                    break;

                case "qaManagement.reviewer":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaManagementReviewerSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    qaManagementReviewerSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAManagementReportView;
                    // Reviewer grouping over QAManagementReportView.
                    qaManagementReviewerSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.Reviewer;
                    qaManagementReviewerSectionSummaryCtrl.ItemOpening +=
                        OnQAManagementItemSectionOpening;
                    mdiForm.AddControl(qaManagementReviewerSectionSummaryCtrl);
                    break;

                case "qaManagement.worktype":
                    IxneLia.SharedCodeUI.UsrCtrlSectionSummary qaManagementworkTypeSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UsrCtrlSectionSummary();
                    // The data comes from QAManagementReportView, but opening an item is handled
                    // by OnQAPoolItemSectionOpening, the handler the qaPool groupings use.
                    qaManagementworkTypeSectionSummaryCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAManagementReportView;
                    qaManagementworkTypeSectionSummaryCtrl.ItemType = SharedCodeUI.UsrCtrlSectionSummary.TypeOfItem.WorkType;
                    qaManagementworkTypeSectionSummaryCtrl.ItemOpening +=
                        OnQAPoolItemSectionOpening;
                    mdiForm.AddControl(qaManagementworkTypeSectionSummaryCtrl);
                    break;

                case "qaManagement.status":
                    // This case builds a new UsrCtrlQAReportsManagement with
                    // QAManagementReportView, the same control type and view as qaManagement.root.
                    IxneLia.SharedCodeUI.QAReportsManagement.UsrCtrlQAReportsManagement qaManagementByStatusRoot = new IxneLia.SharedCodeUI.QAReportsManagement.UsrCtrlQAReportsManagement();
                    qaManagementByStatusRoot.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    qaManagementByStatusRoot.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(qaManagementByStatusRoot);

                    qaManagementByStatusRoot.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAManagementReportView;
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(qaManagementByStatusRoot);
                    break;

                case "qaManagement.byStatusReview":
                    // The three byStatus keys build the same management control type, each with
                    // its own ReportManager view.
                    IxneLia.SharedCodeUI.QAReportsManagement.UsrCtrlQAReportsManagement qaManagementbyStatusReviewRoot = new IxneLia.SharedCodeUI.QAReportsManagement.UsrCtrlQAReportsManagement();
                    qaManagementbyStatusReviewRoot.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    qaManagementbyStatusReviewRoot.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(qaManagementbyStatusReviewRoot);

                    qaManagementbyStatusReviewRoot.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAManagementbyStatusReviewView;
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(qaManagementbyStatusReviewRoot);
                    break;

                case "qaManagement.byStatusReviewing":
                    // Same as the byStatusReview case, with QAManagementbyStatusReviewingView.
                    IxneLia.SharedCodeUI.QAReportsManagement.UsrCtrlQAReportsManagement qaManagementbyStatusReviewingRoot = new IxneLia.SharedCodeUI.QAReportsManagement.UsrCtrlQAReportsManagement();
                    qaManagementbyStatusReviewingRoot.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    qaManagementbyStatusReviewingRoot.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(qaManagementbyStatusReviewingRoot);

                    qaManagementbyStatusReviewingRoot.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAManagementbyStatusReviewingView;
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(qaManagementbyStatusReviewingRoot);
                    break;

                case "qaManagement.byStatusReviewed":
                    // Same as the byStatusReview case, with QAManagementbyStatusReviewedView.
                    IxneLia.SharedCodeUI.QAReportsManagement.UsrCtrlQAReportsManagement qaManagementbyStatusReviewedRoot = new IxneLia.SharedCodeUI.QAReportsManagement.UsrCtrlQAReportsManagement();
                    qaManagementbyStatusReviewedRoot.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    qaManagementbyStatusReviewedRoot.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(qaManagementbyStatusReviewedRoot);

                    qaManagementbyStatusReviewedRoot.ReportView = SharedCodeCS.Entity.Managers.ReportManager.QAManagementbyStatusReviewedView;
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(qaManagementbyStatusReviewedRoot);
                    break;

                 
                    case "qaReviewedReport.root":

                    // Grid of the user's reviewed reports, with MyQAReviewedReportView and the
                    // standard report-grid order.
                    IxneLia.SharedCodeUI.QAReviewedReports.UsrCtrlQAReportsReviewedReports reviewedReportsCtrl = 
                        new IxneLia.SharedCodeUI.QAReviewedReports.UsrCtrlQAReportsReviewedReports();
                    reviewedReportsCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                    reviewedReportsCtrl.LoadGridFromPersistence();

                    SubscribeToReportGridEvents(reviewedReportsCtrl);

                    reviewedReportsCtrl.ReportView = SharedCodeCS.Entity.Managers.ReportManager.MyQAReviewedReportView;
                    
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(reviewedReportsCtrl);
                    break;

                 case "userManagement.root":
                    // User-management summary. Its LinkClicked is handled by
                    // userManagementSectionSummary_LinkClicked.
                    IxneLia.SharedCodeUI.UserManagementSectionSummary.UsrCtrlUserManagementSectionSummary userManagementSectionSummaryCtrl =
                        new IxneLia.SharedCodeUI.UserManagementSectionSummary.UsrCtrlUserManagementSectionSummary();
                    userManagementSectionSummaryCtrl.LinkClicked +=
                        userManagementSectionSummary_LinkClicked;

                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(userManagementSectionSummaryCtrl);
                    break;

                 case "interceptQAThresholds.root":
                     // Intercept thresholds. PersistenceManager is assigned, but unlike the grid
                     // cases no LoadGridFromPersistence, event subscription or view follows.
                     IxneLia.SharedCodeUI.InterceptThreshold.UsrCtrlInterceptThresholds interceptThresholdCtrl =
                         new IxneLia.SharedCodeUI.InterceptThreshold.UsrCtrlInterceptThresholds();
                     interceptThresholdCtrl.PersistenceManager = IxneLiaApplication.PersistenceManager;
                     mdiForm.ShowTopBar = false;
                     mdiForm.AddControl(interceptThresholdCtrl);
                     break;
                
                 case "mTPayRates.root":
                    // MT pay rates. The control is only created and added, with the top bar
                    // hidden.
                    IxneLia.SharedCodeUI.MTPayRates.UsrCtrlMTPayRates mtPayRates =
                        new IxneLia.SharedCodeUI.MTPayRates.UsrCtrlMTPayRates();
                    mdiForm.ShowTopBar = false;
                    mdiForm.AddControl(mtPayRates);
                    break;

                 case "qAPayRates.root":
                     // QA pay rates. The setup is the same as for MT pay rates.
                     IxneLia.SharedCodeUI.QAPayRates.UsrCtrlQAPayRates qaPayRates =
                         new IxneLia.SharedCodeUI.QAPayRates.UsrCtrlQAPayRates();
                     mdiForm.ShowTopBar = false;
                     mdiForm.AddControl(qaPayRates);
                     break;

                default:
                    // The message shows the node's Text and Key. By this point the form has
                    // already been cleared and parented with the top bar on, so it opens empty.
                    System.Console.WriteLine("Finite Node '" + node.Text + " (" + node.Key + ")' not implemented.");
                    break;
            }

        }
	}
}
