/*
 * Builds a report view whose filter keeps only reviewed reports for the given manager accounts,
 * using each account name as both key and value.
 */
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	/// <summary>
	/// Summary description for ReportByStatusReviewedView.
	/// </summary>
	public class ReportByStatusReviewedView : ReportView
	{
		public ReportByStatusReviewedView()
		{
		}

		public ReportByStatusReviewedView(int userId,  KeyedList managerAccounts) 
			: base()
		{
			Filter.StatusFilter.Add(SuperReport.ReportStatusReviewed, SuperReport.ReportStatusReviewed);

			// account
			foreach(SuperTransAccount tAcc in managerAccounts)
			{
				Filter.AccountFilter.Add(tAcc.TransAccount.name, tAcc.TransAccount.name);
			}
			// When managerAccounts yields no accounts, ReviewerAccountFoundFlag is set false;
			// otherwise it keeps whatever value the base constructor gave it.
			if(Filter.AccountFilter.Count==0) 
				Filter.ReviewerAccountFoundFlag=false;
		}
	}
}
