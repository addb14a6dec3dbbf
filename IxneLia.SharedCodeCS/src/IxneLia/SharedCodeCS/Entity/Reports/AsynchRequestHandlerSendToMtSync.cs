/*
 * Each report's ReportEx is refreshed, its transcriptionist is overwritten with MTUserId,
 * FirstName and LastName, and the report is sent with TransWrapper.sendReporttoMT. A failing
 * report stops the loop. The finally block still fetches the QA list again and passes it to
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
	
	public class AsynchRequestHandlerSendToMtSync : GrindingARH
	{
		public ArrayList superReportsToSubmit;
		public int Result = 0;
		public ReportManager ReportManager;
        /// <summary>
        /// This value is written into transcriptionist.id as a string, so 42 becomes "42"; if the
        /// field is left at its default, "0" is sent.
        /// </summary>
        public int MTUserId = 0;
		public String FirstName;
		public String LastName;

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

                        // change the transcriptionist into the selected MT
						sr.ReportEx.transcriptionist.id = this.MTUserId.ToString(); 
                        // These assignments must follow getReportInformationEx, whose result
                        // replaces ReportEx and would otherwise discard them; names that were
                        // never set are written as null.
                        sr.ReportEx.transcriptionist.firstName = this.FirstName;
                        sr.ReportEx.transcriptionist.lastName = this.LastName;


						// send to the transcriptionist
						TransWrapper.sendReporttoMT(sr.ReportEx);
						Log.logEvent("Send to MT");
					}
					catch(Exception ex)
					{
						Log.logEvent("Send to MT failed");
						// A failure here ends the loop, so the remaining reports keep their
						// previous transcriptionist.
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
