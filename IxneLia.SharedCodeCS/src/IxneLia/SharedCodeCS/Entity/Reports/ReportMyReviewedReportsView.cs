/*
 * Builds a report view whose filter keeps reviewed reports, the given transcription accounts'
 * names, and the user id as an MT filter entry.
 */
#region Associated namespaces

using System;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

#endregion

namespace IxneLia.SharedCodeCS.Entity.Reports
{
    /// <summary>
    /// This view shows my Reviewed Reports
    /// </summary>
    public class ReportMyReviewedReportsView : ReportView
    {
        #region Lazy Constructor

        public ReportMyReviewedReportsView() : base() { }

        #endregion

        #region Basic Operations (Public)

        public ReportMyReviewedReportsView(int userId, KeyedList transcriptionistAccounts)
        {
            //Filter status equal to reviewed
            this.Filter.StatusFilter.Add(SuperReport.ReportStatusReviewed, SuperReport.ReportStatusReviewed);

			foreach (SuperTransAccount sa in transcriptionistAccounts)
			{
				// Each account's name is used as both key and value.
				this.Filter.AccountFilter.Add(sa.TransAccount.name, sa.TransAccount.name);
			}

            // An empty account list clears ReviewerAccountFoundFlag; otherwise the flag is left as
            // the base set it.
            if( this.Filter.AccountFilter.Count == 0 )
            {
                this.Filter.ReviewerAccountFoundFlag = false;
            }

            // The id goes in as its decimal string, e.g. 42 becomes "42", as key and value.
            this.Filter.MTFilter.Add(userId.ToString(), userId.ToString());
        }

        #endregion
    }
}
