/*
 * Runs a report search through the web service with the result count capped at 300, wraps each
 * returned ReportEx in a SuperReport, links them to the user's relationships through ReportManager
 * and stores the list in Result.
 */
using System.Collections;

using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
namespace IxneLia.SharedCodeCS.Entity.Reports
{
    public class AsynchRequestHandlerSearchReports : AsynchRequestHandler
    {
        #region Input Parameters
        public ReportSearchCriteria reportSearchCriteria; 
        public ArrayList Result;
        public SuperUserRelationships UserRelationships;
        public int UserId;
        public ReportManager ReportManager;
        #endregion

        #region DoCall - Do
        public override void DoCall()
        {
            // Overwrites maxRecords on the caller's criteria object, so any limit the caller set
            // is replaced by 300.
            reportSearchCriteria.maxRecords = 300;
             
            ArrayList reports = new ArrayList();

            ArrayList reportEx = ( ArrayList ) transWrapper.SearchReportsEx(reportSearchCriteria);
               
            foreach( ReportEx reportExTmp in reportEx )
            {
                SuperReport superReport = new SuperReport( reportExTmp );
                reports.Add( superReport );
            }
            
            ReportManager.LinkReportsToRelationships( reports, UserRelationships, UserId );

            Result = reports ;

        }
        #endregion       
    
     
    }
}
