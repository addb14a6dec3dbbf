/*
 * Routes QA and report commands from the main window's menus to the user control that is active in
 * the navigation tree, and turns section-summary link clicks into tree navigation. Most menu
 * handlers read ActiveUserControlFromTree, cast it with as to IReportContainer or IVoiceContainer,
 * and call one method on it. A command therefore does nothing when the active control lacks that
 * interface. The report handlers catch any exception and pass it to DisplayError.ShowError with
 * this form as owner, while the voice handlers catch nothing. The link handlers expand a fixed
 * tree node and then pass it to OpenNode.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Media;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Xceed.UI;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.Grid;

using IxneLia.SharedCode;
using IxneLia.SharedCode.ErrorHandling;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeUI;
using IxneLia.SharedCodeUI.UserManagementSectionSummary;
using IxneLia.SharedCodeUI.Util;
using IxneLia.SharedCodeUI.Reports;
using PureComponents.NicePanel;

#endregion Using Directives

namespace IxneLia.TouchType3.UI.Forms
{
	/// <summary>
	/// SmartNodeTagItem encapsulates a multiple item tag.
	/// </summary>
	public class SmartNodeTagItem
	{
		/// <summary>
		/// Clears the only field, so the tag stops holding the document form. MDIDocument is
		/// public, so callers may also read or set it directly.
		/// </summary>
		public void RemoveMDIDocumentReference()
		{
			MDIDocument = null;
		}
		/// <summary>
		/// Document form linked to this tag; null after RemoveMDIDocumentReference and until first
		/// assigned.
		/// </summary>
		public FormMDIDocument MDIDocument;

	}

	public partial class FormMain:
		Form,
		IUpdateAgentInvoker
	{
		#region Declarations
		//Begin TT1350
		public struct treeNodeKeyNames
		{
			/// <summary>
			/// Each value is a section name, a dot, then a grouping such as root, account or mt,
			/// and no two values are equal. Because these are const, their values are copied into
			/// any code that reads them when that code is built, so a change needs that code
			/// rebuilt. Changing a value, not only a field name, changes the string every lookup
			/// receives.
			/// </summary>
			public const string root = "root";

			/// <summary>
			/// Transcription root plus the selected, reserved and preferred roots, each a single
			/// key with no groupings.
			/// </summary>
			public const string transcriptionRoot = "transcription.root";
			public const string selectedRoot = "selected.root";
			public const string reservedRoot = "reserved.root";
			public const string preferredRoot = "preferred.root";

			/// <summary>
			/// Pool root with groupings by account and by physician.
			/// </summary>
			public const string poolRoot = "pool.root";
			public const string poolByAcc = "pool.account";
			public const string poolByPhys = "pool.physicians";

			/// <summary>
			/// Dictation management root with account, physician and mt groupings; status has its
			/// own children below.
			/// </summary>
			public const string dictMgmtRoot = "dictMgmt.root";
			public const string dictMgmtByAcc = "dictMgmt.account";
			public const string dictMgmtByPhys = "dictMgmt.physician";
			public const string dictMgmtByMT = "dictMgmt.mt";

			/// <summary>
			/// Status grouping followed by one key per status: available, reserved, in progress and
			/// suspended.
			/// </summary>
			public const string dictMgmtByStatus = "dictMgmt.status";
			public const string dictMgmtByStatusAvailable = "dictMgmt.statusAvailable";
			public const string dictMgmtByStatusReserved = "dictMgmt.statusReserved";
			public const string dictMgmtByStatusInProgress = "dictMgmt.statusInProgress";
			public const string dictMgmtByStatusSuspended = "dictMgmt.statusSuspended";

			public const string dictMgmtByWorktype = "dictMgmt.worktype";
			public const string localReportsRoot = "localReports.root";
			/// <summary>
			/// QA root with account and mt groupings.
			/// </summary>
			public const string qaRoot = "qa.root";
			public const string qaByAccount = "qa.account";
			public const string qaByMT = "qa.mt";

			/// <summary>
			/// Rejected root with account, physician and mt groupings.
			/// </summary>
			public const string rejectedRoot = "rejected.root";
			public const string rejectedByAccount = "rejected.account";
			public const string rejectedByPhysician = "rejected.physician";
			public const string rejectedByMT = "rejected.mt";

			public const string patientMgmtRoot = "patientMgmt.root";

			public const string myProductivityRoot = "myProductivity.root";

			public const string qaReportsRoot = "qaReports.root";
			//	for QA Reports section - quality assurance  -TT1694
			public const string qaPoolRoot = "qaPool.root"; //pool of QA
			/// <summary>
			/// QA pool groupings by account, transcriptionist and worktype, all under the qaPool
			/// prefix.
			/// </summary>
			public const string qaPoolbyAccount = "qaPool.account"; 
			public const string qaPoolbyTranscriptionist = "qaPool.transcriptionist";
			public const string qaPoolbyWorktype = "qaPool.worktype";

			/// <summary>
			/// Reviewer inbox root with account and transcriptionist groupings.
			/// </summary>
			public const string qaReviewerInboxRoot = "qaReviewerInbox.root"; 
			public const string qaReviewerInboxbyAccount = "qaReviewerInbox.account"; 
			public const string qaReviewerInboxbyTranscriptionist = "qaReviewerInbox.transcriptionist"; 

			/// <summary>
			/// Reviewer outbox root with the same two groupings as the inbox.
			/// </summary>
			public const string qaReviewerOutboxRoot = "qaReviewerOutbox.root"; 
			public const string qaReviewerOutboxbyAccount = "qaReviewerOutbox.account"; 
			public const string qaReviewerOutboxbyTranscriptionist = "qaReviewerOutbox.transcriptionist";

			/// <summary>
			/// Field names and values differ here: qaReportsSubmissionsRoot holds
			/// qaSubmissions.root, and qaReportsReviewedReport holds qaReviewedReport.root.
			/// </summary>
			public const string qaReportsSubmissionsRoot = "qaSubmissions.root"; 
			public const string qaReportsReviewedReport = "qaReviewedReport.root"; 

			public const string qaReportsManagement = "qaManagement.root";
			public const string qaReportsManagementbyAccount = "qaManagement.account";
			public const string qaReportsManagementbyTranscriptionist = "qaManagement.transcriptionist";
			public const string qaReportsManagementbyReviewer = "qaManagement.reviewer";
			public const string qaReportsManagementbyWorkType = "qaManagement.worktype";
			public const string qaReportsManagementbyStatus = "qaManagement.status";
			/// <summary>
			/// Per-status children of the management status grouping. After the dot, their values
			/// use a byStatus prefix, unlike the dictation status keys.
			/// </summary>
			public const string qaReportsManagementbyStatusReview = "qaManagement.byStatusReview";
			public const string qaReportsManagementbyStatusReviewing = "qaManagement.byStatusReviewing";
			public const string qaReportsManagementbyStatusReviewed = "qaManagement.byStatusReviewed";

			/// <summary>
			/// Single-level roots for user management and the three sections its summary links
			/// open.
			/// </summary>
			public const string userManagementRoot = "userManagement.root"; // TT1876
			public const string interceptQAThresholdsRoot = "interceptQAThresholds.root"; //  TT1876
			public const string mTPayRatesRoot = "mTPayRates.root"; //  TT1876
			public const string qAPayRatesRoot = "qAPayRates.root"; //  TT1876

		}

		/// <summary>
		/// Kind of data a merged menu is built for. None is first, so it has the value zero, which
		/// is what an unassigned field of this type holds.
		/// </summary>
		internal enum MergeMenuDataType
		{
			None,
			Voice,
			Report,
			Patient
		}

		/// <summary>
		/// Each private delegate type repeats the signature of the handler it is named after, so
		/// that handler can be wrapped in a typed delegate.
		/// </summary>
		private delegate void AutoDownloader_DownloadStartDel(object sender, EventArgs e);
		private delegate void HideNavPanelDel();
		private delegate void LocalReports_RowDeletedDel(object sender, ViewEventArgs e);
		private delegate void LocalReports_RowInsertedDel(object sender, ViewEventArgs e);
		private delegate void ReportManager_ActionCompletedDel(object sender, EventArgs e);
		private delegate void ShowNavPanelDel();
		private delegate void UpdateIsAvailableDel(object sender, CancelEventArgs e);
		private delegate void VoiceManager_ActionCompletedDel(object sender, EventArgs e);
		private delegate void arhAutoDownload_CompletedDel(object sender, EventArgs e);
		private delegate void arhAutoDownload_StatusChangedDel(object sender, DownloadStatusChangedEventArgs e);
		private delegate void arhAutoSelect_CompletedDel(object sender, EventArgs e);
		private delegate void arhAutoSelect_FailedDel(object sender, EventArgs e);
		private delegate void arhGetVoiceDetailsForDetailsDialog_CompletedDel(object sender, EventArgs e);
		private delegate void arhGetVoiceDetailsForDetailsDialog_FailedDel(object sender, EventArgs e);
		private delegate void arhPlayVoice_CompletedDel(object sender, EventArgs e);
		private delegate void arhPlayVoice_FailedDel(object sender, EventArgs e);
		private delegate void arh_CompletedDel(object sender, EventArgs e);
		private delegate void arh_FailedDel(object sender, EventArgs e);

		#endregion Declarations

		#region Voice Menu Event Handlers

		/// <summary>
		/// ActiveUserControlFromTree is read once per click. If the control is not an
		/// IReportContainer, or is null, as yields null and the click does nothing.
		/// </summary>
		private void mainMnItmReportSelectForQA_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.SelectQA();
				}
			}
			catch (Exception ex)
			{
				// The exception is passed to DisplayError.ShowError with the product name and
				// version, the title Unexpected Error, its message and this form. The click then
				// ends without rethrowing.
				DisplayError.ShowError(
					Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}
		//taken from usrCtrllocalreports notificationSvc_OnReportEditedQA
		private void menuItemReportEditPropertiesQA_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					// Same guard and error path as the select-for-QA handler; only the container
					// method called differs.
					reportContainer.EditPropertiesQA();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(
					Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}
		//taken from usrctrllocalreports editbtnQA_Click
		private void menuItemReportEditTextQA_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.EditTextQA();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(
					Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}
		/// <summary>
		/// Submits the active report container's work to QA through SubmitQA, with the same
		/// null-cast guard and error dialog.
		/// </summary>
		private void mainMnItmReportSubmitQA_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.SubmitQA();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}
		//taken from usrctrllocalreports_voiceSentToQA
		private void mainMnItmVoiceSendToQA_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Unlike the report handlers, there is no try/catch here, so an exception from
			// SendVoiceQA propagates out of this click handler.
			Control control = ActiveUserControlFromTree;
			IVoiceContainer voiceContainer = control as IVoiceContainer;
			if (voiceContainer != null)
			{
				voiceContainer.SendVoiceQA();
			}
		}
		private void mainMnItmVoice_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

		}
		/// <summary>
		/// Calls SendVoiceAndSubmitToQA on this form rather than on the active control, and catches
		/// nothing itself.
		/// </summary>
		private void mainMnItmVoiceSendAndSubmitReportToQA_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			//taken from usrctrllocalreports
			SendVoiceAndSubmitToQA();
		}
		/// <summary>
		/// Sends the active report container's work to an MT through SendMT; non-report controls
		/// are ignored.
		/// </summary>
		private void mainMnItmReportSendToMT_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.SendMT();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(
					Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}
		/// <summary>
		/// Marks the active report container's item complete. Mark incomplete below is the same
		/// except for calling MarkInComplete.
		/// </summary>
		private void mainMnItmReportMarkComplete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.MarkComplete();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(
					Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}

		private void mainMnItmReportMarkIncomplete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.MarkInComplete();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(
					Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}

		/// <summary>
		/// Asks the active report container for its voice through GetVoice, with the shared guard
		/// and error dialog.
		/// </summary>
		private void menuItemReportGetVoice_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.GetVoice();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(
					Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}
		// TT1694 - an event to open up the associated node for each section summary link.
		private void qaReportsSectionSummary_LinkClicked(
			object sender,
			UsrCtrlQAReportsSectionSummary.LinkClickedArgs e) 
		{
			// Each link type opens one fixed node, which is expanded before OpenNode is called
			// with it. Go by the case list for the mapping: for example, QAWaitingForQA opens
			// nodeQAMyReviewedReportsroot and QAReviewing opens nodeQAMyQASubmissionsRoot. A link
			// type that is not listed leaves the tree untouched.
			switch (e.linkClicked)
			{
				case  UsrCtrlQAReportsSectionSummary.LinkType.MyReportsWaitingForQAReview:
					nodeQAPoolRoot.Expanded = true;
					OpenNode(nodeQAPoolRoot);
					break;
				case UsrCtrlQAReportsSectionSummary.LinkType.MyReportsReviewed:
					nodeQAReviewerInboxRoot.Expanded = true;
					OpenNode(nodeQAReviewerInboxRoot);
					break;
				case UsrCtrlQAReportsSectionSummary.LinkType.MyReportsReturnedRewrites:
					nodeQAReviewerOutboxRoot.Expanded = true;
					OpenNode(nodeQAReviewerOutboxRoot);
					break;
				case UsrCtrlQAReportsSectionSummary.LinkType.QAManagement:
					nodeQAManagementRoot.Expanded = true;
					OpenNode(nodeQAManagementRoot);
					break;
				case UsrCtrlQAReportsSectionSummary.LinkType.QAWaitingForQA:
					nodeQAMyReviewedReportsroot.Expanded = true;
					OpenNode(nodeQAMyReviewedReportsroot);
					break;
				case UsrCtrlQAReportsSectionSummary.LinkType.QAReviewing:
					nodeQAMyQASubmissionsRoot.Expanded = true;
					OpenNode(nodeQAMyQASubmissionsRoot);
					break;
			}
		}


		/// <summary>
		/// Hide voice and show voice below differ only in which container method they call.
		/// </summary>
		private void menuItemHideVoice_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.HideVoice();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}

		

		private void menuItemShowVoice_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.ShowVoice();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(
					Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}

		/// <summary>
		/// Refresh targets IVoiceContainer, not IReportContainer, and like the send-to-QA handler
		/// it has no try/catch.
		/// </summary>
		private void mainmenuItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control control = ActiveUserControlFromTree;
			IVoiceContainer voiceContainer = control as IVoiceContainer;
			if (voiceContainer != null)
			{
				voiceContainer.RefreshVoice();
			}
		}

		/// <summary>
		/// Calls SubmitAndCompleteVoice on the active report container. Submit-and-reserve to MT
		/// below follows the same pattern with SubmitAndReserveVoiceToMT.
		/// </summary>
		private void mainMnItmSubmitAndCompleteVoice_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.SubmitAndCompleteVoice();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(
					Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}

		private void mainMnItmReportSubmitAndReserveVoiceToMT_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Control control = ActiveUserControlFromTree;
				IReportContainer reportContainer = control as IReportContainer;
				if (reportContainer != null)
				{
					reportContainer.SubmitAndReserveVoiceToMT();
				}
			}
			catch (Exception ex)
			{
				DisplayError.ShowError(
					Application.ProductName, Application.ProductVersion, "Unexpected Error", ex.Message, ex, this);
			}
		}
		
		#endregion
		//  TT1876
		// an event to open up the associated node for each section summary link.
		private void userManagementSectionSummary_LinkClicked(
			object sender,
			UsrCtrlUserManagementSectionSummary.LinkClickedArgs e) 
		{
			// Three link types map to three roots, each expanded before OpenNode. Any other value
			// does nothing.
			switch (e.linkClicked)
			{
				case  UsrCtrlUserManagementSectionSummary.LinkType.MTPayRates:
					nodeMTPayRatesRoot.Expanded = true;
					OpenNode(nodeMTPayRatesRoot);
					break;
				case UsrCtrlUserManagementSectionSummary.LinkType.QAPayRates:
					nodeQAPayRatesRoot.Expanded = true;
					OpenNode(nodeQAPayRatesRoot);
					break;
				case UsrCtrlUserManagementSectionSummary.LinkType.InterceptQAThresholds:
					nodeInterceptQAThresholdsRoot.Expanded = true;
					OpenNode(nodeInterceptQAThresholdsRoot);
					break;
			}
		}
	}
}
