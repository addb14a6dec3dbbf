using System;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// Unsubmitted Reports: the reports typed on this PC (ReportManager.LocalReports), with the
	/// message of their last submission; they are not with a QA reviewer yet.
	/// </summary>
	public class UsrCtrlReportsGridLocalReports : UsrCtrlReportsGrid
	{
		public UsrCtrlReportsGridLocalReports()
		{
			this.Name = "UsrCtrlReportsGridLocalReports";
			this.getGrid().Columns["Reviewer"].Visible = false;
		}
	}

	/// <summary>
	/// Rejected Reports: the user's reports that QA sent back (ReportManager.RejectedReportsView
	/// or a part of it); they have no submission message.
	/// </summary>
	public class UsrCtrlReportsGridRejected : UsrCtrlReportsGrid
	{
		public UsrCtrlReportsGridRejected()
		{
			this.Name = "UsrCtrlReportsGridRejected";
			this.getGrid().Columns["Message"].Visible = false;
		}
	}
}
