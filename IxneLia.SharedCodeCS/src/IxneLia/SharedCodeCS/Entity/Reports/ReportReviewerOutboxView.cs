
/*
 * A report view whose filter keeps reviewed reports from the given accounts that the given user
 * reviewed.
 */
namespace IxneLia.SharedCodeCS.Entity.Reports
{
		/// <summary>
		/// A report view for all reports in the QAReviewer's outbox.The outbox contains reviewed reports.
		/// </summary>
		public class ReportReviewerOutboxView : ReportView
		{
			public ReportReviewerOutboxView():base()
			{
			}
			
			public ReportReviewerOutboxView(int userId, Util.KeyedList qaReviewerAccounts)
				: base ()
			{
			  Filter.StatusFilter.Add (SuperReport.ReportStatusReviewed,SuperReport.ReportStatusReviewed); 
			  foreach (IxneLia.SharedCodeCS.Entity.TransAccounts.SuperTransAccount sta in qaReviewerAccounts)
			  {
				  Filter.AccountFilter.Add (sta.TransAccount.name, sta.TransAccount.name);  
			  }
			  
			  if(Filter.AccountFilter.Count == 0)
			  {
				  // With no accounts, the empty account filter would let every account through, so
				  // this flag makes IsMatch reject every report instead.
				  Filter.ReviewerAccountFoundFlag = false;
			  }
			 
				Filter.QAReviewerFilter.Add (userId.ToString(), userId.ToString());
			}
		}
	}
