/*
 * Each report in superReportsToSelect is selected for QA under the current Managers.UserId, and
 * the transId of each one selected is collected in superReportTransIds. After the loop, the QA
 * list is fetched again and passed to Managers.ReportManager.GrindPartial.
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
	
	public class AsynchRequestHandlerSelectForQaSync : GrindingARH
	{
		public ArrayList superReportsToSelect;
		public int Result = 0;
		public ReportManager ReportManager;
		public ArrayList superReportTransIds = new ArrayList();
      
		public override void GrindingDoCall()
		{
            // The list is cleared on every run, so after a failure it holds only the transIds of
            // reports selected before the failing one.
            superReportTransIds.Clear();

			foreach (SuperReport sr in superReportsToSelect)
			{
				try
				{
					TransWrapper.selectReportForQA(sr.ReportEx,Managers.UserId);
                    superReportTransIds.Add(sr.ReportEx.transId);
					Log.logEvent("Selected for Qa");
				}
				catch(Exception ex)
				{
					Log.logEvent("Select for Qa failed");
					// There is no finally block in this method, so a failure skips the QA list
					// refresh below.
					throw ex ;
				}
			}

			KeyedList qaResults= new KeyedList();
			
			qaResults = TransWrapper.getQAReports();
			
			Managers.ReportManager.GrindPartial(qaResults);
			
		}
	}
}
