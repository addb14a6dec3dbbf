/*
 * Loads every report for one voice id, whatever its status, from the web service and wraps each
 * ReportEx in a SuperReport. When at least one came back, it links them to the given user's
 * relationships through ReportManager. Result always receives a list, which is empty when the
 * service returns null or nothing.
 */
using System.Collections;

using IxneLia.SharedCodeCS.WebService;

using IxneLia.SharedCodeCS.Entity.TransAccounts;
namespace IxneLia.SharedCodeCS.Entity.Reports
{
    public class AsynchRequestHandlerGetReportsByVoiceId : AsynchRequestHandler
    {
        #region Input Parameters
        public string voiceId;
        public ArrayList Result;
        public SuperUserRelationships UserRelationships;
        public int UserId;
        public ReportManager ReportManager;
        #endregion

        #region DoCall - Do
        public override void DoCall()
        {

            ArrayList superReports = new ArrayList();
            ArrayList reportExs = transWrapper.getReportsExVoiceIdWithAllStatus(voiceId);
            if (reportExs != null)
            {
                foreach (ReportEx reportEx in reportExs)
                {
                    superReports.Add(new SuperReport(reportEx));
                }
            // Linking is skipped when nothing came back.
            if (superReports.Count > 0)
                {
                    ReportManager.LinkReportsToRelationships(superReports, UserRelationships, UserId);
                }
            }

            Result = superReports;

        }
        #endregion       
    
    
    }


}
