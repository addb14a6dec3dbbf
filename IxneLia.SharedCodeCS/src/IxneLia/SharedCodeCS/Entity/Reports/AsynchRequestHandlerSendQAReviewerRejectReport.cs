/*
 * Each report's ReportEx is refreshed from TransWrapper while its MTScoreCardNotes are kept. The
 * report is then sent through SendQAReviewerForRejectReport with QaUserId. The first failure stops
 * the loop, and the finally block still fetches the QA list again and passes it to
 * Managers.ReportManager.GrindPartial.
 */
namespace IxneLia.SharedCodeCS.Entity.Reports
{
	using System;
	using System.Collections;

	using IxneLia.SharedCode2;
	using IxneLia.SharedCodeCS.Util;
	using static IxneLia.SharedCodeCS.Entity.Managers;
	using IxneLia.SharedCodeCS.Entity.Downloads;
	using IxneLia.SharedCodeCS.WebService;
	
	public class AsynchRequestHandlerSendQAReviewerRejectReport : GrindingARH
	{
		public ArrayList superReportsToSubmit;
		public int Result = 0;
		public ReportManager ReportManager;
		public int QaUserId = 0;

		public override void GrindingDoCall()
		{
			try
			{
				foreach (SuperReport sr in superReportsToSubmit)
				{
                    
					try
					{
                        // getReportInformationEx returns an object that replaces ReportEx. The
                        // notes held before the call are therefore saved here and written onto the
                        // replacement, so they go out with the reject.
                        string notes = sr.ReportEx.MTScoreCardNotes;
                        // get report ex information
						sr.ReportEx = TransWrapper.getReportInformationEx(sr.ReportEx);
                        sr.ReportEx.MTScoreCardNotes = notes;

                        // send to the qa Reviewer who owns this report
						TransWrapper.SendQAReviewerForRejectReport(sr.ReportEx,this.QaUserId);
						Log.logEvent("Send to QA User");
					}
					catch(Exception ex)
					{
						Log.logEvent("Send to QA User failed");
						// The rethrow leaves later reports in the list unsent.
						throw ex ;
					}
				}
			}
			finally
			{
				KeyedList qaResults= new KeyedList();
			
				qaResults = TransWrapper.getQAReports();
			
				Managers.ReportManager.GrindPartial(qaResults);
			}
			
		}
        
	}
}
