/*
 * Returns each report in superReportsToSubmit to the QA pool. Each report is refreshed from the
 * server first. The first failure is logged and stops the loop, but the finally block still
 * fetches the QA report list and grinds it into the shared ReportManager. Unlike the mark-complete
 * handlers, no transIds are collected.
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
    public class AsynchRequestHandlerReturnToQAPoolSync : GrindingARH
    {
        public ArrayList superReportsToSubmit;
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
                        // Refreshed first, so ReturnToQAPool gets the server's current copy of the
                        // report.
                        superReport.ReportEx = TransWrapper.getReportInformationEx(superReport.ReportEx);
                        TransWrapper.ReturnToQAPool(superReport.ReportEx);
                        Log.logEvent("Mark as complete");
                    }
                    catch (System.Exception ex)
                    {
                        Log.logEvent("Return To QA Pool failed");
                        throw ex;
                    }

                }
            }
            finally
            {
                KeyedList r = new IxneLia.SharedCodeCS.Util.KeyedList();
                // Runs whether or not a report failed, so the local QA list matches the server
                // after a partial run.
                r = TransWrapper.getQAReports();

                Managers.ReportManager.GrindPartial(r);
            }
        }
    }
}
