using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// The QA Reports area's first page: a link to each QA list with the number of its reports.
	/// </summary>
	public class UsrCtrlQAReportsSectionSummary : UsrCtrlUserControlFromTree
	{
		/// <summary>
		/// TouchType3 names the links after their old captions, TouchType5 after the lists they
		/// open; both name the same six.
		/// </summary>
		public enum LinkType
		{
			Pool, ReviewerInbox, ReviewerOutbox, Management, MyReviewedReports, MyQASubmissions,
			MyReportsWaitingForQAReview = Pool, MyReportsReviewed = ReviewerInbox, MyReportsReturnedRewrites = ReviewerOutbox,
			QAManagement = Management, QAWaitingForQA = MyReviewedReports, QAReviewing = MyQASubmissions
		}

		public class LinkClickedArgs : EventArgs
		{
			public LinkType linkClicked;
		}
		public delegate void LinkClickedHandler(object sender, LinkClickedArgs e);
		public event LinkClickedHandler LinkClicked;

		public UsrCtrlQAReportsSectionSummary()
		{
			IxneLia.SharedCodeCS.Entity.Reports.ReportManager rm = Managers.ReportManager;
			SummaryPage.Title(this, "QA Reports");
			SummaryPage.AddLink(this, "QA Pool (" + rm.QAPoolReportView.Count + ")", "Reports waiting for a QA reviewer.", LinkType.Pool, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "QA Inbox (" + rm.QAReviewerInBoxView.Count + ")", "Reports you are reviewing.", LinkType.ReviewerInbox, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "QA Outbox (" + rm.QAReviewerOutBoxView.Count + ")", "Reports you have reviewed.", LinkType.ReviewerOutbox, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "QA Management (" + rm.QAManagementReportView.Count + ")", "Every report in QA of the accounts you manage.", LinkType.Management, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "My Reviewed Reports (" + rm.MyQAReviewedReportView.Count + ")", "Your reports that QA has reviewed.", LinkType.MyReviewedReports, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "My QA Submissions (" + rm.MyQASubmissionsView.Count + ")", "Your reports waiting for QA.", LinkType.MyQASubmissions, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
		}

		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkClickedArgs args = new LinkClickedArgs();
			args.linkClicked = (LinkType)((Control)sender).Tag;
			if (LinkClicked != null)
				LinkClicked(this, args);
		}
	}

	/// <summary>
	/// The transcriptionist's own reports in QA: links to the reviewed ones and the submitted
	/// ones.
	/// </summary>
	public class UsrCtrlMyQAReportsSectionSummary : UsrCtrlUserControlFromTree
	{
		public enum LinkType { MyReviewedReports, MyQASubmissions }

		public class LinkClickedArgs : EventArgs
		{
			public LinkType linkClicked;
		}
		public delegate void LinkClickedHandler(object sender, LinkClickedArgs e);
		public event LinkClickedHandler LinkClicked;

		public UsrCtrlMyQAReportsSectionSummary()
		{
			SummaryPage.Title(this, "My Reports in QA");
			SummaryPage.AddLink(this, "My Reviewed Reports (" + Managers.ReportManager.MyQAReviewedReportView.Count + ")", "Your reports that QA has reviewed.", LinkType.MyReviewedReports, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
			SummaryPage.AddLink(this, "My QA Submissions (" + Managers.ReportManager.MyQASubmissionsView.Count + ")", "Your reports waiting for QA.", LinkType.MyQASubmissions, new LinkLabelLinkClickedEventHandler(link_LinkClicked));
		}

		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkClickedArgs args = new LinkClickedArgs();
			args.linkClicked = (LinkType)((Control)sender).Tag;
			if (LinkClicked != null)
				LinkClicked(this, args);
		}
	}
}

namespace IxneLia.SharedCodeUI.QAPool
{
	/// <summary>
	/// The QA pool (ReportManager.QAPoolReportView or a part of it): reports waiting for a
	/// reviewer; Select for QA takes them into the reviewer's inbox.
	/// </summary>
	public class UsrCtrlQAPoolRoot : IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid
	{
		public UsrCtrlQAPoolRoot()
		{
			this.Name = "UsrCtrlQAPoolRoot";
			this.getGrid().Columns["Reviewer"].Visible = false;
			this.getGrid().Columns["Message"].Visible = false;
		}
	}
}

namespace IxneLia.SharedCodeUI.QAReportsInbox
{
	/// <summary>
	/// The reviewer's inbox (QAReviewerInBoxView): the reports he reviews; from here they are
	/// edited, marked complete or incomplete, sent to the MT or to another reviewer.
	/// </summary>
	public class UsrCtrlQAReportsInboxRoot : IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid
	{
		public UsrCtrlQAReportsInboxRoot()
		{
			this.Name = "UsrCtrlQAReportsInboxRoot";
			this.getGrid().Columns["Message"].Visible = false;
		}
	}
}

namespace IxneLia.SharedCodeUI.QAReportsOutbox
{
	/// <summary>
	/// The reviewer's outbox (QAReviewerOutBoxView): the reports he has reviewed.
	/// </summary>
	public class UsrCtrlQAReportsOutboxRoot : IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid
	{
		public UsrCtrlQAReportsOutboxRoot()
		{
			this.Name = "UsrCtrlQAReportsOutboxRoot";
			this.getGrid().Columns["Message"].Visible = false;
		}
	}
}

namespace IxneLia.SharedCodeUI.QAReportsSubmissions
{
	/// <summary>
	/// The transcriptionist's reports waiting for QA (MyQASubmissionsView).
	/// </summary>
	public class UsrCtrlQAReportsSubmissions : IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid
	{
		public UsrCtrlQAReportsSubmissions()
		{
			this.Name = "UsrCtrlQAReportsSubmissions";
			this.getGrid().Columns["Message"].Visible = false;
		}
	}
}

namespace IxneLia.SharedCodeUI.QAReviewedReports
{
	/// <summary>
	/// The transcriptionist's reports that QA has reviewed (MyQAReviewedReportView).
	/// </summary>
	public class UsrCtrlQAReportsReviewedReports : IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid
	{
		public UsrCtrlQAReportsReviewedReports()
		{
			this.Name = "UsrCtrlQAReportsReviewedReports";
			this.getGrid().Columns["Message"].Visible = false;
		}
	}
}

namespace IxneLia.SharedCodeUI.QAReportsManagement
{
	/// <summary>
	/// QA management (QAManagementReportView and its parts by status, account, reviewer...):
	/// every report in QA of the managed accounts.
	/// </summary>
	public class UsrCtrlQAReportsManagement : IxneLia.SharedCodeUI.Reports.UsrCtrlReportsGrid
	{
		public UsrCtrlQAReportsManagement()
		{
			this.Name = "UsrCtrlQAReportsManagement";
			this.getGrid().Columns["Message"].Visible = false;
		}
	}
}
