/*
 * Each report in superReportsToSubmit is refreshed through getReportInformationEx and then
 * reserved for QA under QaUserId with TransWrapper.reserveForQA. The loop stops at the first
 * failing report. The finally block fetches the QA list again and passes it to
 * Managers.ReportManager.GrindPartial either way.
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
	
	public class AsynchRequestHandlerSendToQaUserSync : GrindingARH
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
                        // get report ex information
						sr.ReportEx = TransWrapper.getReportInformationEx(sr.ReportEx);

						// send to the qa Reviewer who owns this report
						TransWrapper.reserveForQA(sr.ReportEx,this.QaUserId);
						Log.logEvent("Send to QA User");
					}
					catch(Exception ex)
					{
						Log.logEvent("Send to QA User failed");
						// Rethrowing ends the loop and leaves later reports unreserved; the
						// finally block runs before the exception leaves the method.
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
