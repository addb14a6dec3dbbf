/*
 * Marks each report in superReportsToSubmit as complete on the server. Each report is refreshed
 * first, then marked, and its transId is recorded. Whether all reports succeed or one fails, the
 * QA report list is fetched again and handed to the shared ReportManager.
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
    public class AsynchRequestHandlerMarkAsCompleteSync : GrindingARH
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
                        // The report is refreshed before sending, so the server gets its current
                        // state.
                        superReport.ReportEx = TransWrapper.getReportInformationEx(superReport.ReportEx);
                        TransWrapper.sendReportComplete(superReport.ReportEx);
                        // A transId is added only after sendReportComplete succeeds, so the list
                        // shows how far a failed run got.
                        superReportTransIds.Add(superReport.ReportEx.transId);
                        Log.logEvent("Mark as complete");
                    }
                    catch (System.Exception ex)
                    {
                        Log.logEvent("Mark as complete failed");
                        throw ex;
                    }

                }
            }
            finally
            {
                // Runs even when a report fails and the exception propagates, so the local QA list
                // reflects any reports already completed.
                KeyedList r = new IxneLia.SharedCodeCS.Util.KeyedList();
                r = TransWrapper.getQAReports();

                Managers.ReportManager.GrindPartial(r);
            }
        }
    }
}
