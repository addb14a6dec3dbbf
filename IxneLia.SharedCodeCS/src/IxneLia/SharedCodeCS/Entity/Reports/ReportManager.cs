/*
 * Builds and hands out request-handler objects for the report, order, patient, routing-slip,
 * worktype, physician, productivity and QA operations, and keeps the in-memory views of rejected
 * and QA reports. Most public methods do no service work themselves: each creates an
 * AsynchRequestHandler object, copies in the service wrapper and its own arguments, sometimes adds
 * the current user id, user relationships, selected voice view or this manager, and returns it to
 * the caller. Initialize creates the detailed log from configuration, and Start hands the Word
 * controller and local reports to the background ReportSubmitter and starts it. Destroy releases
 * them, stopping the submitter if it is running. Grind takes a downloaded batch, rebuilds the
 * transcriptionist and QA views through ReportViewBuilder, and stamps the reports in most of those
 * views with the current user id and relationships.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.WordController2;
using Environment = System.Environment;
using Exception = System.Exception;
using Thread = System.Threading.Thread;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
    /// <SDK>encapsulates getting and submitting reports - allows the most fine grained control </SDK>
    public class ReportManager : Manager
    {
        /// <summary>
        /// Signature for the ActionStarted event. The cancelled and completed delegates below have
        /// the same (sender, EventArgs) shape, so one handler method can be attached to any of the
        /// three events.
        /// </summary>
        public delegate void ActionStartedEventHandler(object sender, EventArgs e);

        public delegate void ActionCancelledEventHandler(object sender, EventArgs e);

        public delegate void ActionCompletedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Backing delegate for ActionStarted. It is null until the first handler is added. The
        /// explicit add and remove accessors combine and detach handlers with += and -=, which is
        /// why OnActionStarted can test this field against null.
        /// </summary>
        private ActionStartedEventHandler ActionStartedEvent = null;
        public event ActionStartedEventHandler ActionStarted
        {
            add { ActionStartedEvent += value; }
            remove { ActionStartedEvent -= value; }
        }

        private ActionCancelledEventHandler ActionCancelledEvent = null;
        public event ActionCancelledEventHandler ActionCancelled
        {
            add { ActionCancelledEvent += value; }
            remove { ActionCancelledEvent -= value; }
        }

        private ActionCompletedEventHandler ActionCompletedEvent = null;
        public event ActionCompletedEventHandler ActionCompleted
        {
            add { ActionCompletedEvent += value; }
            remove { ActionCompletedEvent -= value; }
        }

        /// <SDK>fires the ActionStarted event</SDK>
        /// <param name="e">any EventArgs</param>
        public void OnActionStarted(EventArgs e)
        {
            // The null test keeps a raise with no subscribers from throwing
            // NullReferenceException. The sender passed to every handler is this manager, whatever
            // object called OnActionStarted.
            if (ActionStartedEvent != null) ActionStartedEvent(this, e);
        }

        /// <SDK>fires the ActionCancelled Event</SDK>
        /// <param name="e">any EventArgs</param>
        public void OnActionCancelled(EventArgs e)
        {
            // Same null guard as OnActionStarted; handlers receive this manager as sender and the
            // caller's EventArgs unchanged.
            if (ActionCancelledEvent != null) ActionCancelledEvent(this, e);
        }

        /// <SDK>fires the ActionCompleted Event</SDK>
        /// <param name="e">any EventArgs</param>
        public void OnActionCompleted(EventArgs e)
        {
            // Same null guard as the other two raisers; nothing in this class calls any of the
            // three On methods, so they fire only when outside code invokes them.
            if (ActionCompletedEvent != null) ActionCompletedEvent(this, e);
        }

        /// <summary>
        /// Gate for LogDetailed. It is false until Initialize reads the ReportManagerEnabled
        /// setting, and the public setter can turn it on or off at run time.
        /// </summary>
        bool loggingEnabled = false;
        public bool LoggingEnabled
        {
            get { return loggingEnabled; }
            set { loggingEnabled = value; }
        }

        /// <summary>
        /// Null until Initialize creates it. LogDetailed dereferences this log whenever logging is
        /// enabled, so turning logging on through the setter before Initialize has run makes
        /// LogDetailed throw NullReferenceException.
        /// </summary>
        internal LogFile detailedlog = null;
        internal LogFile DetailedLog
        {
            get { return detailedlog; }
        }

        /// <summary>
        /// Assigned outside this class, as there is no setter here. Grind throws if it is still
        /// null, and CreateLocalReport calls GetTransAccount on it without a check.
        /// </summary>
        internal TransAccountManager transAccountManager;
        public TransAccountManager TransAccountManager
        {
            get { return transAccountManager; }
        }

        /// <summary>
        /// Created along with the manager and shared by reference: Start gives it the Word
        /// controller and passes the same instance to the ReportSubmitter. Each CreateLocalReport
        /// handler also gets it, and Destroy tears it down.
        /// </summary>
        LocalReports localReports = new LocalReports();
        public LocalReports LocalReports
        {
            get { return localReports; }
        }

        /// <summary>
        /// Target of the rejected-report delta in Grind. DeltaViews updates it from DynamicViews,
        /// and afterwards every report in it gets the current user id and relationships.
        /// </summary>
        internal ReportView rejectedReportsView = new ReportView();

        public ReportView RejectedReportsView
        {
            get { return rejectedReportsView; }
        }

        /// <summary>
        /// Scratch views that BuildTempViews fills from the batch's rejected reports. DeltaViews
        /// then compares them against RejectedReportsView.
        /// </summary>
        DynamicReportViews dynamicViews = new DynamicReportViews();
        public DynamicReportViews DynamicViews
        {
            get { return dynamicViews; }
        }

        /// <summary>
        /// First of four separate QADynamicReportViews instances: general, inbox, outbox and
        /// management. BuildQATempViews fills each from the batch, and QADeltaViews merges them
        /// into the fixed QA views below. Each must be its own instance, because sharing one object
        /// would mix the temp views of different boxes.
        /// </summary>
        QADynamicReportViews qadynamicViews = new QADynamicReportViews();
        public QADynamicReportViews QADynamicViews
        {
            get { return qadynamicViews; }
        }

        QADynamicReportViews qaInboxdynamicViews = new QADynamicReportViews();
        public QADynamicReportViews QAInboxDynamicViews
        {
            get { return qaInboxdynamicViews; }
        }
        QADynamicReportViews qaOutboxdynamicViews = new QADynamicReportViews();
        public QADynamicReportViews QAOutboxDynamicViews
        {
            get { return qaOutboxdynamicViews; }
        }
        QADynamicReportViews qaManagementdynamicViews = new QADynamicReportViews();
        /// <summary>
        /// The property name is spelled QAMangementDynamicViews; Grind uses this exact spelling.
        /// </summary>
        public QADynamicReportViews QAMangementDynamicViews
        {
            get { return qaManagementdynamicViews; }
        }

        /// <summary>
        /// Unlike RejectedReportsView, the QA views have public setters. Assigning a new view swaps
        /// the object that the next Grind updates, and code still holding the old reference will no
        /// longer see the updates.
        /// </summary>
        internal ReportView qAPoolReportView = new ReportView();
        public ReportView QAPoolReportView
        {
            get { return qAPoolReportView; }
            set { qAPoolReportView = value; }
        }
        /// <summary>
        /// Passed to QADeltaViews and afterwards stamped with the user id and relationships in
        /// Grind.
        /// </summary>
        internal ReportView qAReviewerInBoxView = new ReportView();
        public ReportView QAReviewerInBoxView
        {
            get { return qAReviewerInBoxView; }
            set { qAReviewerInBoxView = value; }
        }
        internal ReportView qAReviewerOutBoxView = new ReportView();
        public ReportView QAReviewerOutBoxView
        {
            get { return qAReviewerOutBoxView; }
            set { qAReviewerOutBoxView = value; }
        }
        /// <summary>
        /// Like the other QA views, Grind refreshes it through QADeltaViews and then runs
        /// LinkReportsToRelationships on its reports.
        /// </summary>
        internal ReportView myQASubmissionsView = new ReportView();
        public ReportView MyQASubmissionsView
        {
            get { return myQASubmissionsView; }
            set { myQASubmissionsView = value; }
        }
        internal ReportView myQAReviewedReportView = new ReportView();
        public ReportView MyQAReviewedReportView
        {
            get { return myQAReviewedReportView; }
            set { myQAReviewedReportView = value; }
        }
        /// <summary>
        /// The management view is stamped in Grind. The three by-status management views declared
        /// after it are only passed to QADeltaViews.
        /// </summary>
        internal ReportView qAManagementReportView = new ReportView();
        public ReportView QAManagementReportView
        {
            get { return qAManagementReportView; }
            set { qAManagementReportView = value; }
        }
        /// <summary>
        /// Grind updates this view and the next two through QADeltaViews but does not run
        /// LinkReportsToRelationships on them, so their reports keep whatever userId and
        /// userRelationships they already had.
        /// </summary>
        internal ReportView qAManagementbyStatusReviewView = new ReportView();
        public ReportView QAManagementbyStatusReviewView
        {
            get { return qAManagementbyStatusReviewView; }
            set { qAManagementbyStatusReviewView = value; }
        }
        internal ReportView qAManagementbyStatusReviewingView = new ReportView();
        public ReportView QAManagementbyStatusReviewingView
        {
            get { return qAManagementbyStatusReviewingView; }
            set { qAManagementbyStatusReviewingView = value; }
        }
        internal ReportView qAManagementbyStatusReviewedView = new ReportView();
        public ReportView QAManagementbyStatusReviewedView
        {
            get { return qAManagementbyStatusReviewedView; }
            set { qAManagementbyStatusReviewedView = value; }
        }

        /// <summary>
        /// Null until it is assigned. Start reads officeVersionNumber from this field, so it must
        /// be set before Start or Start throws NullReferenceException. Destroy sets it back to
        /// null.
        /// </summary>
        internal WordController2.WordController2 wordController = null;
        public WordController2.WordController2 WordController
        {
            get { return wordController; }
            set { wordController = value; }
        }

        /// <summary>
        /// Returns false for every argument and never reads superReport.
        /// </summary>
        public bool IsLogicalLocal(SuperReport superReport)
        {
            return false;
        }

        /// <summary>
        /// Returns false for every argument, like IsLogicalLocal.
        /// </summary>
        public bool IsInstanceLocal(SuperReport superReport)
        {
            return false;
        }

        /// <summary>
        /// Only builds the handler; no search runs here. The user id and the relationships object
        /// in effect at call time are stored on the handler, and so is this manager.
        /// </summary>
        public AsynchRequestHandlerSearchReports SearchReports(ReportSearchCriteria reportSearchCriteria)
        {
            return new AsynchRequestHandlerSearchReports
                       {
                           TransWrapper = TransWrapper,
                           reportSearchCriteria = reportSearchCriteria,
                           UserId = Managers.UserId,
                           UserRelationships = Managers.TransAccountManager.UserRelationships,
                           ReportManager = this
                       };

        }

        /// <summary>
        /// Reads superReport.ReportEx immediately, so a null superReport throws
        /// NullReferenceException here rather than when the handler runs. reportFormat is passed
        /// through unchecked.
        /// </summary>
        public AsynchRequestHandlerGetReportInformationAndFile GetReportInformationAndFile(SuperReport superReport, int reportFormat)
        {
            return new AsynchRequestHandlerGetReportInformationAndFile
            {
                TransWrapper = TransWrapper,
                report = superReport.ReportEx,
                reportFormat = reportFormat
            };
        }

        /// <summary>
        /// Passes only the ReportEx part of the report to the handler, along with the wrapper.
        /// </summary>
        public AsynchRequestHandlerGetReportRequestMTNotes GetMTNotesInformation(SuperReport superReport)
        {
            return new AsynchRequestHandlerGetReportRequestMTNotes
            {
                TransWrapper = TransWrapper,
                report = superReport.ReportEx
            };
        }

        /// <summary>
        /// Same shape as GetMTNotesInformation but builds the QA management notes handler.
        /// </summary>
        public AsynchRequestHandlerGetReportRejectQAManagementNotes GetQAManagementNotesInformation(SuperReport superReport)
        {
            return new AsynchRequestHandlerGetReportRejectQAManagementNotes
            {
                TransWrapper = TransWrapper,
                report = superReport.ReportEx
            };
        }


        /// <summary>
        /// The submit-style handlers are given the lowercase transWrapper field rather than the
        /// TransWrapper property used elsewhere. This one also records the voice view selected at
        /// call time, so a later change of selection does not affect this handler.
        /// </summary>
        public AsynchRequestHandlerSubmitReportsSync SubmitReportsSync(ArrayList superReports)
        {
            return new AsynchRequestHandlerSubmitReportsSync
                       {
                           transWrapper = transWrapper,
                           superReportsToSubmit = superReports,
                           ReportManager = this,
                           voiceView = Managers.VoiceManager.SelectedView
                       };
        }
        /// <summary>
        /// Same inputs as SubmitReportsSync; only the handler type differs, and it is the score
        /// card variant.
        /// </summary>
        public AsynchRequestHandlerSubmitReportsWithScoreCardSync SubmitReportsScorecardSync(ArrayList superReports)
        {
            return new AsynchRequestHandlerSubmitReportsWithScoreCardSync
            {
                transWrapper = transWrapper,
                superReportsToSubmit = superReports,
                ReportManager = this,
                voiceView = Managers.VoiceManager.SelectedView
            };
        }

        /// <summary>
        /// The method name keeps its spelling as written. Same inputs as the other score card
        /// submit, building the variant for submitting as incomplete.
        /// </summary>
        public AsynchRequestHandlerSubmitReportsAsIncompleteWithScoreCardSync SubmitReportsAsIncmopleteScorecardSync(ArrayList superReports)
        {
            return new AsynchRequestHandlerSubmitReportsAsIncompleteWithScoreCardSync
            {
                transWrapper = transWrapper,
                superReportsToSubmit = superReports,
                ReportManager = this,
                voiceView = Managers.VoiceManager.SelectedView
            };
        }

        /// <summary>
        /// Carries the target MT user's id and first and last name. Unlike the submit methods
        /// above, it passes no voice view.
        /// </summary>
        public AsynchRequestHandlerSendToMtSync SendToMT(ArrayList superReports, int mTUserId,string firstName, string lastName)
        {
            return new AsynchRequestHandlerSendToMtSync
            {
                transWrapper = transWrapper,
                superReportsToSubmit = superReports,
                ReportManager = this,
                MTUserId=mTUserId,
                FirstName=firstName,
                LastName=lastName
                
            };
        }

        /// <summary>
        /// Records the selected voice view as well as the reports and this manager; no target user
        /// is needed.
        /// </summary>
        public AsynchRequestHandlerSubmitToQaPoolSync SubmitToQAPool(ArrayList superReports)
        {
            return new AsynchRequestHandlerSubmitToQaPoolSync
                       {
                           transWrapper = transWrapper,
                           superReportsToSubmit = superReports,
                           ReportManager = this,
                           voiceView = Managers.VoiceManager.SelectedView
                           
                       };
        }

        /// <summary>
        /// Stores the reviewer id in the handler's QaUser field; the reject variant below uses a
        /// field named QaUserId instead.
        /// </summary>
        public AsynchRequestHandlerSubmitToQaUserSync SubmitQAUser(ArrayList superReports, int qAUserId)
        {
            return new AsynchRequestHandlerSubmitToQaUserSync
            {
                transWrapper = transWrapper,
                superReportsToSubmit = superReports,
                ReportManager = this,
                QaUser = qAUserId,
                voiceView = Managers.VoiceManager.SelectedView
            };
        }

        /// <summary>
        /// No voice view is passed, unlike SubmitQAUser; the reviewer id goes into QaUserId.
        /// </summary>
        public AsynchRequestHandlerSendQAReviewerRejectReport SubmitQAUserForRejectReport(ArrayList superReports, int qAUserId)
        {
            return new AsynchRequestHandlerSendQAReviewerRejectReport
            {
                transWrapper = transWrapper,
                superReportsToSubmit = superReports,
                ReportManager = this,
                QaUserId = qAUserId
                
            };
        }
        /// <summary>
        /// Same inputs as SubmitQAUser, building the variant without a score.
        /// </summary>
        public AsynchRequestHandlerSubmitToQaUserWithoutScoreSync SubmitQAUserWithoutScore(ArrayList superReports, int qAUserId)
        {
            return new AsynchRequestHandlerSubmitToQaUserWithoutScoreSync
            {
                transWrapper = transWrapper,
                superReportsToSubmit = superReports,
                ReportManager = this,
                QaUser = qAUserId,
                voiceView = Managers.VoiceManager.SelectedView
            };
        }

        /// <summary>
        /// Same inputs as SubmitQAUser, building the score card variant.
        /// </summary>
        public AsynchRequestHandlerSubmitToQaUserwithScoreCardSync SubmitQAUserWithScore(ArrayList superReports, int qAUserId)
        {
            return new AsynchRequestHandlerSubmitToQaUserwithScoreCardSync
            {
                transWrapper = transWrapper,
                superReportsToSubmit = superReports,
                ReportManager = this,
                QaUser = qAUserId,
                voiceView = Managers.VoiceManager.SelectedView
            };
        }

        /// <summary>
        /// Passes no voice view or target user, only the reports, the wrapper and this manager.
        /// </summary>
        public AsynchRequestHandlerSubmitToMtSync SubmitToMT(ArrayList superReports)
        {
            return new AsynchRequestHandlerSubmitToMtSync
                       {
                           transWrapper = transWrapper,
                           superReportsToSubmit = superReports,
                           ReportManager = this
                       };
        }

        /// <summary>
        /// The list goes into a field named superReportsToSelect rather than superReportsToSubmit.
        /// </summary>
        public AsynchRequestHandlerSelectForQaSync SelectForQA(ArrayList superReports)
        {
            return new AsynchRequestHandlerSelectForQaSync
                       {
                           transWrapper = transWrapper,
                           superReportsToSelect = superReports,
                           ReportManager = this
                       };
        }

        /// <summary>
        /// Mark complete and mark incomplete take identical inputs; only the handler type differs.
        /// </summary>
        public AsynchRequestHandlerMarkAsCompleteSync MarkAsComplete(ArrayList superReports)
        {
            return new AsynchRequestHandlerMarkAsCompleteSync
                       {
                           transWrapper = transWrapper,
                           superReportsToSubmit=superReports,
                           ReportManager = this
                       };

        }

        public AsynchRequestHandlerMarkAsInCompleteSync MarkAsInComplete(ArrayList superReports)
        {
            return new AsynchRequestHandlerMarkAsInCompleteSync
                       {
                           transWrapper = transWrapper,
                           superReportsToSubmit = superReports,
                           ReportManager = this
                       };
        }
        /// <summary>
        /// Stores the reviewer id in QaUserId and passes no voice view, unlike SubmitQAUser.
        /// </summary>
        public AsynchRequestHandlerSendToQaUserSync SendToQAUser(ArrayList superReports, int qAUserId)
        {
            return new AsynchRequestHandlerSendToQaUserSync
                       {
                           transWrapper = transWrapper,
                           superReportsToSubmit = superReports,
                           ReportManager = this,
                           QaUserId=qAUserId
                           
                       };

        }
       
        /// <summary>
        /// No target user is given, only the reports, the wrapper and this manager.
        /// </summary>
        public AsynchRequestHandlerReturnToQAPoolSync ReturnToQAPool(ArrayList superReports)
        {
            return new AsynchRequestHandlerReturnToQAPoolSync
                       {
                           transWrapper = transWrapper,
                           superReportsToSubmit = superReports,
                           ReportManager = this
                       };
        }

        /// <summary>
        /// Same inputs as SendToQAUser, building the assign handler.
        /// </summary>
        public AsynchRequestHandlerAssignToQaUserSync AssignToQaUser(ArrayList superReports, int qAUserId)
        {
            return new AsynchRequestHandlerAssignToQaUserSync
                       {
                           transWrapper = transWrapper,
                           superReportsToSubmit = superReports,
                           ReportManager = this,
                           QaUserId = qAUserId

                       };
        }

        

        /// <summary>
        /// Needs nothing besides the service wrapper.
        /// </summary>
        public AsynchRequestHandlerGetManagedQaReviewers GetManagedQaReviewers()
        {
            return new AsynchRequestHandlerGetManagedQaReviewers
            {
                transWrapper=transWrapper
            };
        }

        /// <summary>
        /// The account is passed through as given; a null account is not checked here.
        /// </summary>
        public AsynchRequestHandlerGetAvailableQAReviewers GetAvailableQAReviewers(TransAccount transAccount)
        {
            return new AsynchRequestHandlerGetAvailableQAReviewers
            {
                transWrapper = transWrapper,
                transAccount=transAccount
            };
        }

        /// <summary>
        /// Reads superReport.ReportEx now, so superReport must not be null. It also stores the
        /// current user id, relationships and this manager, as SearchReports does.
        /// </summary>
        public AsynchRequestHandlerGetReportInformation GetReportInformation(SuperReport superReport)
        {
            return new AsynchRequestHandlerGetReportInformation
                       {
                           TransWrapper = TransWrapper,
                           report = superReport.ReportEx,
                           UserId = Managers.UserId,
                           UserRelationships = Managers.TransAccountManager.UserRelationships,
                           ReportManager = this
                       };
        }

        /// <summary>
        /// Looks reports up by a raw voice id string and carries the same user context as
        /// SearchReports.
        /// </summary>
        public AsynchRequestHandlerGetReportsByVoiceId GetReportsByVoiceId(string voiceId)
        {
            return new AsynchRequestHandlerGetReportsByVoiceId
            {
                TransWrapper = TransWrapper,
                voiceId = voiceId,
                UserId = Managers.UserId,
                UserRelationships = Managers.TransAccountManager.UserRelationships,
                ReportManager = this
            };
        }

        /// <summary>
        /// Takes a plain account, report id and format instead of a SuperReport, so it can be
        /// called without a loaded report object.
        /// </summary>
        public AsynchRequestHandlerGetReportFile GetReportFile(string account, int reportId, int reportFormat)
        {
            return new AsynchRequestHandlerGetReportFile
                       {
                           TransWrapper = TransWrapper,
                           account = account,
                           reportId = reportId,
                           reportFormat = reportFormat
                       };
        }

        /// <summary>
        /// Carries the patient array plus the current user id, relationships and this manager.
        /// </summary>
        public AsynchRequestHandlerGetPatientReports GetPatientReports(Patient[] patients)
        {
            return new AsynchRequestHandlerGetPatientReports
                       {
                           TransWrapper = TransWrapper,
                           patients = patients,
                           UserId = Managers.UserId,
                           UserRelationships = Managers.TransAccountManager.UserRelationships,
                           ReportManager = this
                       };
        }

        /// <summary>
        /// Same inputs as GetPatientReports, building the variant that covers all statuses.
        /// </summary>
        public AsynchRequestHandlerGetPatientReportsWithAllStatus GetPatientReportsWithAllStatus(Patient[] patients)
        {
            return new AsynchRequestHandlerGetPatientReportsWithAllStatus
                       {
                           TransWrapper = TransWrapper,
                           patients = patients,
                           UserId = Managers.UserId,
                           UserRelationships = Managers.TransAccountManager.UserRelationships,
                           ReportManager = this
                       };
        }

        /// <summary>
        /// Gets nothing but the wrapper; the list it fetches is separate from RejectedReportsView,
        /// which only Grind updates.
        /// </summary>
        public AsynchRequestHandlerGetRejectedReports GetRejectedReports()
        {
            return new AsynchRequestHandlerGetRejectedReports
                       {
                           TransWrapper = TransWrapper

                       };
        }

        /// <summary>
        /// Passes the whole SuperReport, not its ReportEx, so the handler receives the report
        /// object itself.
        /// </summary>
        public AsynchRequestHandlerDeleteReport DeleteReport(SuperReport superReport)
        {
            return new AsynchRequestHandlerDeleteReport
                       {
                           TransWrapper = TransWrapper,
                           superReport = superReport
                       };
        }

        /// <summary>
        /// The whole SuperReport is handed over; nothing is read from it here, so null is not
        /// rejected at this point.
        /// </summary>
        public AsynchRequestHandlerGetReportNotes GetReportNotes(SuperReport report)
        {
            return new AsynchRequestHandlerGetReportNotes
                       {
                           TransWrapper = TransWrapper,
                           report = report
                       };
        }

        /// <summary>
        /// Same shape as GetReportNotes, building the history handler.
        /// </summary>
        public AsynchRequestHandlerGetReportHistory GetReportHistory(SuperReport report)
        {
            return new AsynchRequestHandlerGetReportHistory
                       {
                           TransWrapper = TransWrapper,
                           report = report
                       };
        }
        /// <summary>
        /// privacyLevel is passed through unchecked.
        /// </summary>
        public AsynchRequestHandlerAddReportNote AddReportNote(SuperReport superReport, ReportNote reportNote, int privacyLevel)
        {
            return new AsynchRequestHandlerAddReportNote
                       {
                           TransWrapper = TransWrapper,
                           superReport = superReport,
                           reportNote = reportNote,
                           privacyLevel = privacyLevel
                       };
        }

        /// <summary>
        /// The same reason string goes with every report in the list.
        /// </summary>
        public AsynchRequestHandlerRejectReport RejectReport(ArrayList superReportsToReject, String reason)
        {
            return new AsynchRequestHandlerRejectReport
                       {
                           TransWrapper = TransWrapper,
                           superReportsToReject = superReportsToReject,
                           reason = reason
                       };
        }

        /// <summary>
        /// routingSlips is an untyped ArrayList here, while UpdateOrderRoutingSlips takes a
        /// RoutingSlip array.
        /// </summary>
        public AsynchRequestHandlerCreateOrder CreateOrder(SuperOrder superOrder, ArrayList routingSlips)
        {
            return new AsynchRequestHandlerCreateOrder
                       {
                           TransWrapper = TransWrapper,
                           superOrder = superOrder,
                           routingSlips = routingSlips
                       };
        }

        /// <summary>
        /// Same inputs as CreateOrder, building the update handler.
        /// </summary>
        public AsynchRequestHandlerUpdateOrder UpdateOrder(SuperOrder superOrder, ArrayList routingSlips)
        {
            return new AsynchRequestHandlerUpdateOrder
                       {
                           TransWrapper = TransWrapper,
                           superOrder = superOrder,
                           routingSlips = routingSlips
                       };
        }

        public AsynchRequestHandlerGetOrder GetOrder(SuperOrder superOrder)
        {
            return new AsynchRequestHandlerGetOrder
                       {
                           TransWrapper = TransWrapper,
                           superOrder = superOrder
                       };
        }
        /// <summary>
        /// Same input as GetOrder, building the handler that also covers the order's routing slips.
        /// </summary>
        public AsynchRequestHandlerGetOrderAndOrderRoutingSlip GetOrderAndOrderRoutingSlips(SuperOrder superOrder)
        {
            return new AsynchRequestHandlerGetOrderAndOrderRoutingSlip
                       {
                           TransWrapper = TransWrapper,
                           superOrder = superOrder
                       };
        }

        public AsynchRequestHandlerSearchOrders SearchOrders(OrderSearchCriteria orderSearchCriteria)
        {
            return new AsynchRequestHandlerSearchOrders
                       {
                           TransWrapper = TransWrapper,
                           orderSearchCriteria = orderSearchCriteria
                       };
        }

        /// <summary>
        /// Takes a plain Patient, not a SuperPatient.
        /// </summary>
        public AsynchRequestHandlerGetPatientOrders GetPatientOrders(Patient patient)
        {
            return new AsynchRequestHandlerGetPatientOrders
                       {
                           TransWrapper = TransWrapper,
                           patient = patient
                       };
        }

        /// <summary>
        /// autoGeneratePatientId is passed through as given.
        /// </summary>
        public AsynchRequestHandlerCreatePatient CreatePatient(SuperPatient superPatient, bool autoGeneratePatientId)
        {
            return new AsynchRequestHandlerCreatePatient
                       {
                           TransWrapper = TransWrapper,
                           superPatient = superPatient,
                           autoGeneratePatientId = autoGeneratePatientId
                       };
        }

        public AsynchRequestHandlerUpdatePatient UpdatePatient(SuperPatient superPatient)
        {
            return new AsynchRequestHandlerUpdatePatient
                       {
                           TransWrapper = TransWrapper,
                           superPatient = superPatient
                       };
        }

        public AsynchRequestHandlerGetPatient GetPatient(SuperPatient superPatient)
        {
            return new AsynchRequestHandlerGetPatient
                       {
                           TransWrapper = TransWrapper,
                           superPatient = superPatient
                       };
        }

        /// <summary>
        /// Reads superPatient.Patient now, so a null superPatient throws here.
        /// </summary>
        public AsynchRequestHandlerGetRecentRefPhysiciansforPatient GetRecentRefPhysiciansforPatient(SuperPatient superPatient)
        {
            return new AsynchRequestHandlerGetRecentRefPhysiciansforPatient
            {
                TransWrapper = TransWrapper,
                patient = superPatient.Patient
            };
        }

        public AsynchRequestHandlerSearchPatients SearchPatients(PatientSearchCriteria patientSearchCriteria)
        {
            return new AsynchRequestHandlerSearchPatients
                       {
                           TransWrapper = TransWrapper,
                           patientSearchCriteria = patientSearchCriteria
                       };
        }
        /// <summary>
        /// Same criteria type as SearchPatients; only the handler type differs.
        /// </summary>
        public AsynchRequestHandlerSearchPatientsWithReports SearchPatientsWithReports(PatientSearchCriteria patientSearchCriteria)
        {
            return new AsynchRequestHandlerSearchPatientsWithReports
            {
                TransWrapper = TransWrapper,
                patientSearchCriteria = patientSearchCriteria
            };
        }
        /// <summary>
        /// Takes the two MRNs and the account as plain strings: mergeFromMrn is the source and
        /// mergeToMrn the target, and they are passed in that order unchanged.
        /// </summary>
        public AsynchRequestHandlerMergePatient MergePatient(string mergeFromMrn, string mergeToMrn, string transAccount)
        {
            return new AsynchRequestHandlerMergePatient
            {
                TransWrapper = TransWrapper,
                mergeFromMrn = mergeFromMrn,
                mergeToMrn = mergeToMrn,
                transAccount = transAccount
                
            };
        }

        public AsynchRequestHandlerDeletePatient DeletePatient(Patient patient)
        {
            return new AsynchRequestHandlerDeletePatient
                       {
                           TransWrapper = TransWrapper,
                           patient = patient
                       };
        }

        //RoutingSlips
        public AsynchRequestHandlerGetReportRoutingSlips GetReportRoutingSlips(SuperReport superReport)
        {
            // Passes the whole SuperReport to the routing-slip handler.
            return new AsynchRequestHandlerGetReportRoutingSlips
                       {
                           TransWrapper = TransWrapper,
                           superReport = superReport
                       };
        }

        public AsynchRequestHandlerGetOrderRoutingSlips GetOrderRoutingSlips(Order order)
        {
            return new AsynchRequestHandlerGetOrderRoutingSlips
                       {
                           TransWrapper = TransWrapper,
                           order = order
                       };
        }

        public AsynchRequestHandlerUpdateOrderRoutingSlips UpdateOrderRoutingSlips(SuperOrder superOrder, RoutingSlip[] routingSlips)
        {
            // Takes routing slips as a typed array, unlike CreateOrder and UpdateOrder.
            return new AsynchRequestHandlerUpdateOrderRoutingSlips
                       {
                           TransWrapper = TransWrapper,
                           superOrder = superOrder,
                           routingSlips = routingSlips
                       };
        }

        //ReportWorktype
        public AsynchRequestHandlerSearchReportWorktypes SearchReportWorktypes(ReportWorktypeSearchCriteria worktypeSearchCriteria)
        {
            // Only the criteria and the wrapper go to the handler.
            return new AsynchRequestHandlerSearchReportWorktypes
                       {
                           TransWrapper = TransWrapper,
                           worktypeSearchCriteria = worktypeSearchCriteria
                       };
        }

        public AsynchRequestHandlerGetWorktype GetWorktype(SuperReportWorktype superReportWorktype)
        {
            return new AsynchRequestHandlerGetWorktype
                       {
                           TransWrapper = TransWrapper,
                           superReportWorktype = superReportWorktype
                       };
        }

        public AsynchRequestHandlerSearchPhysicians SearchPhysicians(PhysicianSearchCriteria physicianSearchCriteria)
        {
            return new AsynchRequestHandlerSearchPhysicians
            {
                TransWrapper = TransWrapper,
                physicianSearchCriteria = physicianSearchCriteria
            };
        }

        public AsynchRequestHandlerGetPhysician GetPhysician(Physician physician, int physicianType)
        {
            // physicianType is passed through unchecked alongside the physician.
            return new AsynchRequestHandlerGetPhysician
            {
                TransWrapper = TransWrapper,
                physician = physician,
                physicianType = physicianType
            };
        }

        public void LogDetailed(string message)
        {
            // Writes only when logging is enabled. DetailedLog is not null-checked, so Initialize
            // must have run first.
            if (loggingEnabled)
            {
                DetailedLog.logEvent(message);
            }
        }

        public AsynchRequestHandlerGetMyProductivity GetMyProductivity(ProductivitySearchCriteria productivitySearchCriteria)
        {
            // Only the criteria and the wrapper go to the handler.
            return new AsynchRequestHandlerGetMyProductivity
            {
                TransWrapper = TransWrapper,
                productivitySearchCriteria = productivitySearchCriteria
            };
        }
        
        /// <summary>
        /// Created along with the manager. Start configures and starts it, and Destroy stops it
        /// only when its State is Running.
        /// </summary>
        ReportSubmitter reportSubmitter = new ReportSubmitter();
        internal ReportSubmitter ReportSubmitter
        {
            get { return reportSubmitter; }
        }

        public AsynchRequestHandlerCreateLocalReport CreateLocalReport(string documentFilename, string templateFilename, SuperReport superReport, SuperVoice superVoice, bool reviewChanges, bool replaceBookmarks, bool replaceTranscriptionist)
        {
            // Unlike the other factories, this one also changes the passed-in report before
            // returning. It sets the current user as transcriptionist or as QA reviewer, so the
            // caller's SuperReport is altered whether or not the handler ever runs.
            AsynchRequestHandlerCreateLocalReport asynchRequestHandlerCreateLocalReport = new AsynchRequestHandlerCreateLocalReport();
            asynchRequestHandlerCreateLocalReport.DocumentFilename = documentFilename;
            asynchRequestHandlerCreateLocalReport.TemplateFilename = templateFilename;
            asynchRequestHandlerCreateLocalReport.LocalReports = LocalReports;
            asynchRequestHandlerCreateLocalReport.wordController = WordController;
            asynchRequestHandlerCreateLocalReport.SuperReport = superReport;
            asynchRequestHandlerCreateLocalReport.TransWrapper = TransWrapper;
            asynchRequestHandlerCreateLocalReport.SuperVoice = superVoice;
            asynchRequestHandlerCreateLocalReport.ReviewChanges = reviewChanges;
            asynchRequestHandlerCreateLocalReport.ReplaceBookmarks = replaceBookmarks;
            // Looks up the account from the report's transAccount value. This reads
            // superReport.Report and requires TransAccountManager to be set; otherwise
            // NullReferenceException.
            asynchRequestHandlerCreateLocalReport.SuperTransAccount = TransAccountManager.GetTransAccount(superReport.Report.transAccount);

            
            // Chooses which role the current user fills. true makes the user the transcriptionist
            // on both Report and ReportEx; false makes the user the current QA reviewer on
            // ReportEx only.
            if (replaceTranscriptionist)
            {
                // Sets the id on the existing Report.transcriptionist, which must not be null,
                // while ReportEx gets a new Transcriptionist object below. User id 42 is stored as
                // the string "42" in both places.
                asynchRequestHandlerCreateLocalReport.SuperReport.Report.transcriptionist.id = Managers.UserId.ToString();
                Transcriptionist transcriptionist = new Transcriptionist();
                transcriptionist.firstName = Managers.UserAccount.firstName;
                transcriptionist.lastName = Managers.UserAccount.lastName;
                transcriptionist.middleName = Managers.UserAccount.middleName;
                transcriptionist.id = Managers.UserId.ToString();
                asynchRequestHandlerCreateLocalReport.SuperReport.ReportEx.transcriptionist = transcriptionist;
            }
            else
            {
                // Overwrites the fields of the existing currentQAReviewer in place, so
                // ReportEx.currentQAReviewer must already exist; the ReportEx transcriptionist is
                // left as it was.
                asynchRequestHandlerCreateLocalReport.SuperReport.ReportEx.currentQAReviewer.id = Managers.UserId.ToString();
                asynchRequestHandlerCreateLocalReport.SuperReport.ReportEx.currentQAReviewer.firstName = Managers.UserAccount.firstName;
                asynchRequestHandlerCreateLocalReport.SuperReport.ReportEx.currentQAReviewer.lastName = Managers.UserAccount.lastName;
                asynchRequestHandlerCreateLocalReport.SuperReport.ReportEx.currentQAReviewer.middleName = Managers.UserAccount.middleName;
            }

            return asynchRequestHandlerCreateLocalReport;
        }

        /// <summary>
        /// Returns false for every input; neither argument is read.
        /// </summary>
        public bool IsMrnDifferent(SuperReport superReport, bool leaveDocumentOpenIfMrnSame)
        {
            return false;
        }

        public override void Initialize()
        {
            // This message goes to Log before base.Initialize runs, so Log must already be usable
            // at that point.
            Log.logEvent("Initializing ReportManager");

            base.Initialize();

            // The log lives in the shared all-users data folder. For example, an AppPathName of X
            // gives <CommonApplicationData>\IxneLia\X\Logs\ReportManager.txt.
            detailedlog = new LogFile(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "IxneLia\\" + Util.IxneLiaApplication.AppPathName + "\\Logs\\ReportManager.txt"));
            // Reads the ReportManagerEnabled setting in the Logging section; it is false when
            // missing.
            LoggingEnabled = Config.getBooleanSetting("Logging", "ReportManagerEnabled", false);

            if (loggingEnabled)
            {
                // The size limit is set only when logging is on, from the ReportManagerMaxSizeKB
                // setting, or 10000 when that setting is absent.
                DetailedLog.MaxSize = Config.getIntegerSetting("Logging", "ReportManagerMaxSizeKB", 10000);
            }
        }

        public override void Start()
        {
            // Start must follow Initialize and the assignment of WordController: it passes the
            // controller to LocalReports and reads its version before starting the submitter.
            Log.logEvent("Starting ReportManager");

            this.LocalReports.wordController = WordController;

            // Uses the field directly, so a null controller throws NullReferenceException here and
            // the submitter below is never started.
            Log.logEvent("Word version: " + wordController.officeVersionNumber);
            
            // The submitter shares the same LocalReports instance as this manager and takes the
            // voice view selected at Start; a later change of selection is not passed on here.
            this.ReportSubmitter.localReports = this.LocalReports;
            this.ReportSubmitter.VoiceView = Managers.VoiceManager.SelectedView;
            // Sets SleepMilliseconds to 3000, which is three seconds, before Start; the value is
            // fixed here rather than read from configuration.
            this.ReportSubmitter.SleepMilliseconds = 3000;
            this.ReportSubmitter.Start();
        }

        public override void Destroy()
        {
            // The field is cleared first; LocalReports then has Destroy called and its own
            // controller reference cleared.
            wordController = null;
            this.LocalReports.Destroy();
            this.LocalReports.wordController = null;

            // Stops the submitter only when it reports Running, so Destroy after a failed or
            // skipped Start does not call Stop.
            if (reportSubmitter.State == States.Running)
            {
                this.ReportSubmitter.Stop();
            }
        }

        internal void GrindPartialQAManagement(KeyedList qAManagementReports)
        {
            // Uses the QA management list that was passed in, fetches the QA and rejected lists
            // from TransWrapper now, and then runs a full Grind, so every view is rebuilt, not
            // just the management ones.
            DownloadBatch downloadBatch = new DownloadBatch();
            downloadBatch.qAManagementReports = qAManagementReports;
            downloadBatch.qAReports = TransWrapper.getQAReports();
            downloadBatch.rejectedReports = TransWrapper.getRejectedReports();
            Grind(downloadBatch);
        }
        internal void GrindPartial(KeyedList qAReports)
        {
            // Mirror of GrindPartialQAManagement: uses the given QA list, fetches the management
            // and rejected lists, then runs a full Grind.
            DownloadBatch downloadBatch = new DownloadBatch();
            downloadBatch.qAReports = qAReports;
            downloadBatch.qAManagementReports = TransWrapper.getQAManagementReports();
            downloadBatch.rejectedReports = TransWrapper.getRejectedReports();
            Grind(downloadBatch);
        }
        

        public void Grind(DownloadBatch downloadBatch)
        {
            // Checks the TransAccountManager property, but the steps below use
            // Managers.TransAccountManager, so passing this check does not depend on that object
            // being set.
            if (TransAccountManager == null)
            {
                throw new Exception("TransAccountManager property has not been set");
            }

            // A UserId of -1 means no user has been set; Grind throws in that case before changing
            // any view.
            if (Managers.UserId == -1)
            {
                throw new Exception("Managers UserId property has not been set");
            }


            // transcriptionist temp views
            ReportViewBuilder reportViewBuilder = new ReportViewBuilder();
            // Rebuilds the transcriptionist temp views from the batch's rejected reports, then
            // brings RejectedReportsView in line with them. The user stamping below must come
            // after the delta so that it reaches the reports now in the view.
            reportViewBuilder.BuildTempViews(downloadBatch.RejectedReports, DynamicViews.Views);
            reportViewBuilder.DeltaViews(RejectedReportsView, DynamicViews);
            LinkReportsToRelationships(RejectedReportsView.GetArrayList(), Managers.TransAccountManager.UserRelationships, Managers.UserId);


            //qa temp views
            reportViewBuilder.BuildQATempViews(downloadBatch.QAReports,
                                               downloadBatch.QAManagementReports,
                                               QADynamicViews.Views,
                                               QAInboxDynamicViews.Views,
                                               QAOutboxDynamicViews.Views,
                                               QAMangementDynamicViews.Views,
                                               Managers.TransAccountManager.GetTransAccounts(RoleFilter.QAReviewer),
                                               Managers.TransAccountManager.GetTransAccounts(RoleFilter.Transcriptionist),
                                               Managers.TransAccountManager.GetTransAccounts(RoleFilter.QAManagement),
                                               Managers.UserId);
            // Merges the four scratch view sets into the nine fixed QA views; the argument order
            // must match the ReportViewBuilder signature.
            reportViewBuilder.QADeltaViews(QAPoolReportView, QAReviewerInBoxView, QAReviewerOutBoxView, MyQAReviewedReportView,
                                            MyQASubmissionsView, QAManagementReportView, QAManagementbyStatusReviewView, QAManagementbyStatusReviewingView, 
                                            QAManagementbyStatusReviewedView, QADynamicViews, QAInboxDynamicViews, QAOutboxDynamicViews, QAMangementDynamicViews);
            // Stamps six of the QA views after the delta. The three by-status management views are
            // not stamped.
            LinkReportsToRelationships(QAPoolReportView.GetArrayList(), Managers.TransAccountManager.UserRelationships, Managers.UserId);
            LinkReportsToRelationships(QAReviewerInBoxView.GetArrayList(), Managers.TransAccountManager.UserRelationships, Managers.UserId);
            LinkReportsToRelationships(QAReviewerOutBoxView.GetArrayList(), Managers.TransAccountManager.UserRelationships, Managers.UserId);
            LinkReportsToRelationships(MyQAReviewedReportView.GetArrayList(), Managers.TransAccountManager.UserRelationships, Managers.UserId);
            LinkReportsToRelationships(MyQASubmissionsView.GetArrayList(), Managers.TransAccountManager.UserRelationships, Managers.UserId);
            LinkReportsToRelationships(QAManagementReportView.GetArrayList(), Managers.TransAccountManager.UserRelationships, Managers.UserId);
        }

        internal void LinkReportsToRelationships(ArrayList reports, SuperUserRelationships userRelationships, int userId)
        {
            // Each element is cast to SuperReport by the foreach, so an element of another type
            // throws InvalidCastException and a null element throws NullReferenceException. An
            // empty list changes nothing. Every report receives the same relationships object, not
            // a copy.
            foreach (SuperReport superReport in reports)
            {
                superReport.userId = userId;
                superReport.userRelationships = userRelationships;
            }
        }

        public AsynchRequestHandlerGetMTsThatCanTranscribe GetTranscriptionistsThatCanTranscribe(ReportEx report)
        {
            // Takes a ReportEx directly instead of a SuperReport and passes it through unchecked.
            return new AsynchRequestHandlerGetMTsThatCanTranscribe
            {
                TransWrapper = TransWrapper,
                report = report
            };
        }
    }
}
