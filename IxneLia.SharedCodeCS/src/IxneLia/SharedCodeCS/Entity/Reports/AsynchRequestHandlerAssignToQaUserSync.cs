/*
 * For each report in superReportsToSubmit, this handler first replaces the report's ReportEx with
 * the result of TransWrapper.getReportInformationEx. It then reserves the report for QA under
 * QaUserId. The first report that fails stops the loop. Whether or not a report failed, the
 * finally block fetches the QA report list again and passes it to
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
	
	public class AsynchRequestHandlerAssignToQaUserSync : GrindingARH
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
						Log.logEvent("Assign to QA User");
					}
					catch(Exception ex)
					{
						Log.logEvent("Assign to QA User failed");
						// Rethrowing here ends the loop, so later reports in the list are not
						// reserved, and the outer catch logs the failure a second time before the
						// finally block runs.
						throw ex ;
					}
				}
			}
			catch(Exception ex)
			{
				Log.logEvent("Assign to QA User failed");
				throw ex ;
			}
			finally
			{
				// The refresh runs even after an exception, so the QA list reflects the reports
				// that were reserved before the failure.
				KeyedList qaResults= new KeyedList();
			
				qaResults = TransWrapper.getQAReports();
			
				Managers.ReportManager.GrindPartial(qaResults);
			}
			
		}
        
	}
}
