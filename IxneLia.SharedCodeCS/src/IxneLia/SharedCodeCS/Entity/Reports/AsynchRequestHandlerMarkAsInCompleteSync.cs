/*
 * Marks each report in superReportsToSubmit as incomplete on the server. Each report is refreshed
 * first, then sent, and its transId is recorded. Whether all reports succeed or one fails, the QA
 * report list is fetched again and handed to the shared ReportManager.
 */
using System;
using System.Collections;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Downloads;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
    public class AsynchRequestHandlerMarkAsInCompleteSync : GrindingARH
    {
        public ArrayList superReportsToSubmit;
        public ArrayList superReportTransIds = new ArrayList();
        public int Result;
        public ReportManager ReportManager;

        public override void GrindingDoCall()
        {
            try
            {

                foreach (SuperReport superReport in superReportsToSubmit)
                {
                    try
                    {
                        // The report is refreshed before it is sent, so the server gets its
                        // current state.
                        superReport.ReportEx = TransWrapper.getReportInformationEx(superReport.ReportEx);
                        TransWrapper.sendReportInComplete(superReport.ReportEx);
                        // Recorded only after sendReportInComplete succeeds; a failure stops the
                        // loop, leaving the ids of the reports already done.
                        superReportTransIds.Add(superReport.ReportEx.transId);
                        Log.logEvent("Mark as Incomplete");
                    }
                    catch (System.Exception ex)
                    {
                        Log.logEvent("Mark as Incomplete failed");
                        throw ex;
                    }

                }
            }
            finally
            {
                // Runs even when a report fails, so the local QA list shows the reports already
                // marked incomplete.
                KeyedList r = new IxneLia.SharedCodeCS.Util.KeyedList();
                r = TransWrapper.getQAReports();

                Managers.ReportManager.GrindPartial(r);
            }
        }
    }
}
