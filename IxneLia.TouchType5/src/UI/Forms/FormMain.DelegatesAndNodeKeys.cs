/*
 * Declares, for the MDI parent form, private delegate types with the signatures of handlers for
 * background helpers, report and voice managers, auto-update and the address pane. Each has
 * exactly one handler's signature, which is what Control.Invoke needs to run that handler again on
 * the thread that owns the controls. The file also holds the string keys that name nodes in the
 * navigation tree, and an enum of merge-menu data kinds. A small item class used with tree nodes
 * holds the MDI document a node refers to, so that reference can be dropped later.
 */
#region SharedCode

using IxneLia.SharedCodeCS;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI;

// General
using Syncfusion.Windows.Forms.Tools;
using Xceed.Grid;

#endregion SharedCode

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxneLia.TouchType5.UI.Forms
{
    /// <summary>
    /// This is the MDI Parent that contains all of the application's views.
    /// </summary>
    public partial class FormMain : Form, IUpdateAgentInvoker
    {
        #region Delegates for Thread Safety

		#region arhAutoDownload delegates

		/// <summary>
		/// Completion and status changes need separate types because status changes carry
		/// DownloadStatusChangedEventArgs rather than plain EventArgs.
		/// </summary>
		private delegate void arhAutoDownload_CompletedDel(object sender, EventArgs e);
		private delegate void arhAutoDownload_StatusChangedDel(object sender, DownloadStatusChangedEventArgs e);

		#endregion arhAutoDownload delegates

		#region arhAutoRecall delegates

		/// <summary>
		/// These are named for auto-select although they sit in the auto-recall region, so search
		/// by these names when tracing the handlers.
		/// </summary>
		private delegate void arhAutoSelect_CompletedDel(object sender, EventArgs e);
		private delegate void arhAutoSelect_FailedDel(object sender, EventArgs e);

		#endregion arhAutoRecall delegates

        #region arhUserAccountDetailForm delegates

        /// <summary>
        /// These names have no helper prefix; only the region ties them to the user-account detail
        /// form's helper.
        /// </summary>
        private delegate void arh_CompletedDel(object sender, EventArgs e);
        private delegate void arh_FailedDel(object sender, EventArgs e);

        #endregion arhUserAccountDetailForm delegates
        
        #region arhGetReportAccountDetails delegates

        //Delegate for thread safety
        private delegate void arhPlayVoice_CompletedDel(object sender, EventArgs e);
        private delegate void arhPlayVoice_FailedDel(object sender, EventArgs e);

        #endregion arhGetReportAccountDetails delegates

        #region arhGetVoiceDetailsForDetailsDialog delegates

        private delegate void arhGetVoiceDetailsForDetailsDialog_CompletedDel(object sender, EventArgs e);
        private delegate void arhGetVoiceDetailsForDetailsDialog_FailedDel(object sender, EventArgs e);

        #endregion arhGetVoiceDetailsForDetailsDialog delegates

        #region arhLocalReportsLoad delegates

        //Delegate for thread safety
        private delegate void arhLocalReportsLoad_CompletedDel(object sender, EventArgs e);
        private delegate void arhLocalReportsLoad_FailedDel(object sender, EventArgs e);
        /// <summary>
        /// Corrupt-report notices carry CorruptReportsEventArgs, so they need a delegate of their
        /// own apart from the completed and failed ones.
        /// </summary>
        private delegate void arhLocalReportsLoad_CorruptReportsDel(object sender, CorruptReportsEventArgs e);

        #endregion arhLocalReportsLoad delegates

        #region LocalReports delegates

        private delegate void LocalReports_RowInsertedDel(object sender, ViewEventArgs e);

        #endregion LocalReports delegates

        #region ReportMgmtHandlers delegates

        //Delegate for thread safety
        private delegate void ShowNavPanelDel();
        /// <summary>
        /// These take no parameters, so they fit methods that rebuild the navigation panel or tree
        /// rather than event handlers.
        /// </summary>
        private delegate void PopulateTreeDel();

        private delegate void ReportManager_ActionCompletedDel(object sender, EventArgs e);

        #endregion ReportMgmtHandlers delegates

		#region VoiceMgmtHandlers delegates

		//Delegate for thread safety
		private delegate void VoiceManager_ActionCompletedDel(object sender, EventArgs e);

		#endregion VoiceMgmtHandlers delegates

		#region AutoUpdate delegates

		/// <summary>
		/// With CancelEventArgs the handler can set Cancel; a synchronous Invoke lets the raiser
		/// read that flag after the call returns, while BeginInvoke would return before the handler
		/// decides.
		/// </summary>
		private delegate void UpdateIsAvailableDel(object sender, System.ComponentModel.CancelEventArgs e);

		#endregion AutoUpdate delegates

		#region Address Pane delegates

		/// <summary>
		/// This takes only the text to show, so the caller builds the whole string before
		/// marshalling.
		/// </summary>
		private delegate void UpdateTransWrapperURLPaneDel(string text);

		#endregion Address Pane delegates
        #endregion

        #region Constants and Enumerations


        /// <summary>
		/// Container for key names in the nav panel's tree view.
		/// </summary>
		public struct treeNodeKeyNames
		{
			/// <summary>
			/// Each value follows section.subkey, with root marking a section's top node. Lookups
			/// match the strings, not the field names, and several differ: qaReportsSubmissionsRoot
			/// is "qaSubmissions.root", and poolByPhys ends in "physicians" while dictMgmtByPhys
			/// ends in "physician". As public const, each value is copied into every assembly that
			/// uses it, so changing one means rebuilding those callers.
			/// </summary>
			public const string root = "root";
			public const string transcriptionRoot = "transcription.root";
			public const string selectedRoot = "selected.root";
			public const string reservedRoot = "reserved.root";
			public const string preferredRoot = "preferred.root";
			public const string poolRoot = "pool.root";
			public const string poolByAcc = "pool.account";
			public const string poolByPhys = "pool.physicians";
			public const string dictMgmtRoot = "dictMgmt.root";
			public const string dictMgmtByAcc = "dictMgmt.account";
			public const string dictMgmtByPhys = "dictMgmt.physician";
			public const string dictMgmtByMT = "dictMgmt.mt";
			public const string dictMgmtByStatus = "dictMgmt.status";
			/// <summary>
			/// The status children extend the dictMgmt prefix directly, as in
			/// "dictMgmt.statusAvailable", rather than nesting under "dictMgmt.status".
			/// </summary>
			public const string dictMgmtByStatusAvailable = "dictMgmt.statusAvailable";
			public const string dictMgmtByStatusReserved = "dictMgmt.statusReserved";
			public const string dictMgmtByStatusInProgress = "dictMgmt.statusInProgress";
			public const string dictMgmtByStatusSuspended = "dictMgmt.statusSuspended";
			public const string dictMgmtByWorktype = "dictMgmt.worktype";
			public const string localReportsRoot = "localReports.root";
			public const string qaRoot = "qa.root";
			public const string qaByAccount = "qa.account";
			public const string qaByMT = "qa.mt";
			public const string rejectedRoot = "rejected.root";
			public const string rejectedByAccount = "rejected.account";
			public const string rejectedByPhysician = "rejected.physician";
			public const string rejectedByMT = "rejected.mt";
			public const string patientMgmtRoot = "patientMgmt.root";
			public const string myProductivityRoot = "myProductivity.root";

            // PVCS #999, #889, #6346
            public const string qaReportsRoot = "qaReports.root";
            /// <summary>
            /// QA keys spread over several prefixes (qaPool, qaReviewerInbox, qaReviewerOutbox,
            /// qaManagement) rather than sharing the qaReports prefix.
            /// </summary>
            public const string qaPoolRoot = "qaPool.root";
            public const string qaPoolbyAccount = "qaPool.account";
            public const string qaPoolbyTranscriptionist = "qaPool.transcriptionist";
            public const string qaPoolbyWorktype = "qaPool.worktype";
            public const string qaReviewerInboxRoot = "qaReviewerInbox.root";
            public const string qaReviewerInboxbyAccount = "qaReviewerInbox.account";
            public const string qaReviewerInboxbyTranscriptionist = "qaReviewerInbox.transcriptionist";
            public const string qaReviewerOutboxRoot = "qaReviewerOutbox.root";
            public const string qaReviewerOutboxbyAccount = "qaReviewerOutbox.account";
            public const string qaReviewerOutboxbyTranscriptionist = "qaReviewerOutbox.transcriptionist";
            public const string qaMyReportinQA = "qaMyReportinQA.root";
            public const string qaReportsSubmissionsRoot = "qaSubmissions.root";
            public const string qaReportsReviewedReport = "qaReviewedReport.root";
            public const string qaReportsManagement = "qaManagement.root";
            public const string qaReportsManagementbyAccount = "qaManagement.account";
            public const string qaReportsManagementbyTranscriptionist = "qaManagement.transcriptionist";
            public const string qaReportsManagementbyReviewer = "qaManagement.reviewer";
            public const string qaReportsManagementbyWorkType = "qaManagement.worktype";
            public const string qaReportsManagementbyStatus = "qaManagement.status";
            /// <summary>
            /// Status children here use a byStatus suffix, unlike the dictMgmt status keys above.
            /// </summary>
            public const string qaReportsManagementbyStatusReview = "qaManagement.byStatusReview";
            public const string qaReportsManagementbyStatusReviewing = "qaManagement.byStatusReviewing";
            public const string qaReportsManagementbyStatusReviewed = "qaManagement.byStatusReviewed";

            //Admin
            public const string userManagementRoot = "userManagement.root";
            public const string interceptQAThresholdsRoot = "interceptQAThresholds.root";
			public const string mTPayRatesRoot = "mTPayRates.root";
			public const string qAPayRatesRoot = "qAPayRates.root";
		}

		#endregion Constants and Enumerations

        /// <summary>
        /// Implicit values run from None = 0 to Patient = 3, so a field left at its default reads
        /// None.
        /// </summary>
        internal enum MergeMenuDataType
        {
            None,
            Voice,
            Report,
            Patient
        }
    }

    /// <summary>
    /// Items used with Nav Tree Nodes.
    /// </summary>
    public class SmartNodeTagItem
    {
        /// <summary>
        /// This is a public field with no change notification; null means the node refers to no
        /// document.
        /// </summary>
        public FormMDIDocument MDIDocument;

        /// <summary>
        /// This clears only this reference; the document form is neither closed nor disposed here,
        /// so its owner must still do that.
        /// </summary>
        public void RemoveMDIDocumentReference()
        {
            if (MDIDocument != null)
            {
                MDIDocument = null;
            }
        }
    }
}
