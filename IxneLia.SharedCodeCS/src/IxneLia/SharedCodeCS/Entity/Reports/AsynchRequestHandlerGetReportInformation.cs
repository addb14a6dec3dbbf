/*
 * Each handler here runs one server-side request for reports, orders, patients, physicians,
 * worktypes, QA reviewers or productivity. The caller sets the public input fields, DoCall calls
 * the transaction wrapper, and the caller reads the Result fields afterwards. Most handlers wrap
 * the returned records in Super* objects before storing them. Handlers that make two dependent
 * calls check Status for Statuses.Cancelling between them and throw RequestCancelledException, so
 * a cancelled request skips the second call and leaves Result unset. Report-list handlers also
 * pass their results through ReportManager.LinkReportsToRelationships, using the caller-supplied
 * UserRelationships and UserId.
 */
using System;
using System.Collections;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
    public class AsynchRequestHandlerGetReportInformation : AsynchRequestHandler
    {
        public ReportEx    report;
        public SuperReport Result;
        public IxneLia.SharedCodeCS.Entity.TransAccounts.SuperUserRelationships UserRelationships;
        /// <summary>
        /// Passed with UserRelationships to LinkReportsToRelationships, which decides how the
        /// fetched report is linked.
        /// </summary>
        public int         UserId;
        public ReportManager  ReportManager;
		
		/// <summary>
		/// Get the report and then attach the transaccounts to the reports,
		/// Attaching of the transaccounts to the reports must be done here since
		/// it is impossible to search these in the localpools - if the login account does not exist in the localpool
		/// </summary>
        public override void DoCall()
        {
            ReportEx MyReport = transWrapper.getReportInformationEx(report);
            if(MyReport != null)
            {
                SuperReport MySReport = new SuperReport(MyReport);
                // This is to be able to use the same LinkReportsToRelationships function
                ArrayList MyArrayList = new ArrayList();
                MyArrayList.Add(MySReport);

                this.ReportManager.LinkReportsToRelationships(MyArrayList, UserRelationships, UserId);
                // Result is read back from the list, not from MySReport, so it holds whatever the
                // list contains after linking.
                this.Result = (SuperReport)MyArrayList[0];
            }
            else
            {
                // A null reply from the server leaves Result null and skips linking, so callers
                // must check for null.
                this.Result = null;
            }
        }
	}

    public class AsynchRequestHandlerGetReportInformationAndFile : AsynchRequestHandler
    {
        public ReportEx  report;
        public int reportFormat;
        public SuperReport Result;
		public bool forQA = false;
		
        public override void DoCall()
        {
            SuperReport mySuperReport = 
				new SuperReport(this.transWrapper.getReportInformationEx(report));

            // The report information is already fetched at this point; cancelling here only skips
            // the file download.
            if (Status == Statuses.Cancelling)
                throw new RequestCancelledException();

            // Uses the id and transAccount of the input report, not the refreshed one. The id is
            // converted with Convert.ToInt32 because getReportFile takes an int. The returned
            // bytes go into wordDocumentUnsavedBytes on the refreshed report.
            mySuperReport.wordDocumentUnsavedBytes = this.transWrapper.getReportFile(Convert.ToInt32(report.id), report.transAccount, reportFormat);
            this.Result = mySuperReport;
        }
    }
    
	public class AsynchRequestHandlerGetReportRequestMTNotes : AsynchRequestHandler
    {
        public ReportEx  report;
		public string MTNotes;
		public override void DoCall()
		{
			SuperReport mySuperReport = 
				new SuperReport(this.transWrapper.getReportInformationEx(report));

		    if (Status == Statuses.Cancelling)
				throw new RequestCancelledException();

			// Uses the QA type and the global trans id from the freshly fetched report, not from
			// the input report; the returned text is stored in MTNotes.
			MTNotes = transWrapper.getQAReason(mySuperReport.ReportEx.QATypeIndicator, Convert.ToInt32(mySuperReport.ReportEx.globalTelsarixTransId));
        }
    }
    
	public class AsynchRequestHandlerGetReportRejectQAManagementNotes : AsynchRequestHandler
    {
        public ReportEx  report;
		public string QAManagementNotes;
		private int qaTypeIndicator = 3; // QA Management
		public override void DoCall()
		{
			SuperReport mySuperReport = 
				new SuperReport(this.transWrapper.getReportInformationEx(report));

		    if (Status == Statuses.Cancelling)
				throw new RequestCancelledException();

			// Same call as the MT notes handler, but the QA type is the fixed qaTypeIndicator
			// rather than the report's own indicator.
			QAManagementNotes = transWrapper.getQAReason(this.qaTypeIndicator, Convert.ToInt32(mySuperReport.ReportEx.globalTelsarixTransId));
        }
    }
    
	public class AsynchRequestHandlerGetMTsThatCanTranscribe : AsynchRequestHandler
    {
        public ReportEx  report;
		public VoiceWorktype voiceWorktype;
		public Transcriptionist[] Result;
		public override void DoCall()
		{
			// VoiceManager asks for a voice worktype directly, without a report.
			if (report == null)
			{
				Result = TransWrapper.GetTranscriptionistsThatCanTranscribe(voiceWorktype);
				return;
			}
			SuperReport mySuperReport = 
				new SuperReport(this.transWrapper.getReportInformationEx(report));

			// With a report, the worktype comes from the voice of the freshly fetched report, not
			// from the voiceWorktype field.
			Result = TransWrapper.GetTranscriptionistsThatCanTranscribe(mySuperReport.ReportEx.voice.worktype);
        }
    }

    public class AsynchRequestHandlerGetManagedQaReviewers : AsynchRequestHandler
    {
        public QAReviewer[] qAReviewers;
        /// <summary>
        /// Created with the handler, so a second DoCall on the same instance adds to the same list.
        /// </summary>
        public KeyedList Result = new KeyedList();

        
        public override void DoCall()
        {
            qAReviewers = transWrapper.GetManagedQAReviewers();
            // Reviewers are keyed by their id; the raw array also stays in qAReviewers.
            foreach (QAReviewer qaWorker in qAReviewers)
                Result.Add(qaWorker.id,qaWorker);
        }
    }

    public class AsynchRequestHandlerGetAvailableQAReviewers : AsynchRequestHandler
    {
        public QAReviewer[] qAReviewers;
        public KeyedList Result = new KeyedList();
        public TransAccount transAccount;
        


        public override void DoCall()
        {
            // Same as the managed-reviewer handler, but the reviewer list is requested for
            // transAccount.
            qAReviewers = transWrapper.GetQAReviewers(transAccount);
            foreach (QAReviewer qaWorker in qAReviewers)
                Result.Add(qaWorker.id, qaWorker);
        }
    }

    public class AsynchRequestHandlerGetReportFile : AsynchRequestHandler
    {
		public string account;
		public int reportId;
        public int reportFormat;
        
		public byte[] Result;

        public override void DoCall()
        {
			// Returns the raw file bytes; nothing is wrapped or linked.
			this.Result = this.transWrapper.getReportFile(this.reportId, this.account, this.reportFormat);
        }
    }

    public class AsynchRequestHandlerGetPatientReports : AsynchRequestHandler
    {
        public Patient[] patients;
        public KeyedList Result;
        public IxneLia.SharedCodeCS.Entity.TransAccounts.SuperUserRelationships UserRelationships;
        public int UserId;
        public ReportManager ReportManager;
        public override void DoCall()
        {
            KeyedList result = new KeyedList();

            ArrayList reports = this.transWrapper.getPatientReports(this.patients);
            foreach (Report report in reports)
            {
                // Reports are keyed by report id, each wrapped in a SuperReport.
                result.Add(report.id, new SuperReport(report));
            }

            // Result is assigned before linking, so if linking throws, Result still holds the
            // unlinked reports.
            Result = result;
            this.ReportManager.LinkReportsToRelationships(result.GetArrayList(), UserRelationships, UserId);
        }
    }
    public class AsynchRequestHandlerGetPatientReportsWithAllStatus : AsynchRequestHandler
    {
        public Patient[] patients;
        public KeyedList Result;
        public IxneLia.SharedCodeCS.Entity.TransAccounts.SuperUserRelationships UserRelationships;
        public int UserId;
        public ReportManager ReportManager;
        public override void DoCall()
        {
            KeyedList result = new KeyedList();

            ArrayList reports = this.transWrapper.getPatientReportsWithAllStatus(this.patients);
            // Same flow as AsynchRequestHandlerGetPatientReports, but the elements are cast to
            // ReportEx, and it calls the with-all-status query.
            foreach (ReportEx report in reports)
            {
                result.Add(report.id, new SuperReport(report));
            }

            this.Result = result;
            this.ReportManager.LinkReportsToRelationships(result.GetArrayList(), UserRelationships, UserId);
        }
    }
	public class AsynchRequestHandlerGetRejectedReports : AsynchRequestHandler
	{
		public Object Result;
		public override void DoCall()
		{
		}
	}
    public class AsynchRequestHandlerDeleteReport : AsynchRequestHandler
    {
        public SuperReport superReport;
        public override void DoCall()
        {
			this.transWrapper.PurgeTransThread(this.superReport.report);
        }
    }

    public class AsynchRequestHandlerGetReportNotes : AsynchRequestHandler
    {
        public SuperReport report;
        public Object Result;
        public override void DoCall()
        {
        }
    }
	public class AsynchRequestHandlerGetReportHistory : AsynchRequestHandler
	{
		public SuperReport report;
		public Object Result;
		public override void DoCall()
		{
		}
	}

    public class AsynchRequestHandlerAddReportNote : AsynchRequestHandler
    {
        public SuperReport superReport;
        public ReportNote reportNote;
        public ReportNote Result;
        public int privacyLevel;
        public override void DoCall()
        {
            // Inserts the note for the underlying report with privacyLevel; the note the server
            // returns becomes Result.
            Result = transWrapper.InsertReportNoteEx(superReport.report, reportNote, privacyLevel);
        }
    }

    
    public class AsynchRequestHandlerRejectReport : AsynchRequestHandler
    {
        public ArrayList superReportsToReject;
        public string reason;
        public override void DoCall()
        {
            // Reports are rejected one at a time. A failure is logged and rethrown, which stops
            // the loop: later reports are not rejected and the QA Management refresh below does
            // not run, because there is no finally block here.
            foreach (SuperReport superReport in superReportsToReject)
            {
                try
                {
                    transWrapper.RejectReport(superReport.Report, reason);
                    Log.logEvent("Reject the Report");
                }
                catch (System.Exception ex)
                {
                    Log.logEvent("Reject the Report failed");
                    throw ex;
                }
            }

            // Refresh the QA Management list

            KeyedList r = new IxneLia.SharedCodeCS.Util.KeyedList();
            r = TransWrapper.getQAManagementReports();
            // The refreshed list goes to the shared Managers.ReportManager, not to a field of this
            // handler.
            Managers.ReportManager.GrindPartialQAManagement(r);
        }

    }

    public class AsynchRequestHandlerCreateOrder : AsynchRequestHandler
    {
        public SuperOrder superOrder;
        public SuperOrder Result;
        public ArrayList routingSlips;
        public override void DoCall()
        {
            // Result wraps the order the server returns, and the routing slips below are tied to
            // that order, not to the input.
            this.Result = new SuperOrder(transWrapper.createOrder(superOrder.order));

            // The order already exists on the server here; cancelling only skips creating its
            // routing slips.
            if (Status == Statuses.Cancelling)
                throw new RequestCancelledException();

			if (routingSlips != null)
			{
				// One slip is built for each SuperPhysician in routingSlips, and each gets that
				// physician and the created order's transAccount; a null list skips slip creation.
				RoutingSlip[] os = new RoutingSlip[routingSlips.Count];
				int i = 0;
				foreach (Physicians.SuperPhysician sp in routingSlips)
				{
					os[i] = new RoutingSlip();
					os[i].physician = sp.Physician;
					os[i].transAccount = Result.order.transAccount;

					i++;
				}

				transWrapper.createOrderRoutingSlips(os, Result.order);
			}
		}
    }

    public class AsynchRequestHandlerUpdateOrder : AsynchRequestHandler
    {
        public SuperOrder superOrder;
        public SuperOrder Result;
        public ArrayList routingSlips;
        public override void DoCall()
        {
            Result = new SuperOrder(transWrapper.updateOrder(superOrder.order));

            if (Status == Statuses.Cancelling)
                throw new RequestCancelledException();

			if (routingSlips != null)
			{
				RoutingSlip[] os = new RoutingSlip[routingSlips.Count];
				int i = 0;
				foreach (Physicians.SuperPhysician sp in routingSlips)
				{
					os[i] = new RoutingSlip();
					os[i].physician = sp.Physician;
					os[i].transAccount = Result.order.transAccount;
					// Unlike the create handler, each slip here also copies the physician's
					// physicianType.
					os[i].physicianType = sp.Physician.physicianType;
					i++;
				}

				// Slips go through createOrderRoutingSlips after an update as well, against the
				// updated order.
				transWrapper.createOrderRoutingSlips(os, Result.order);
			}
        }
    }

    public class AsynchRequestHandlerGetOrder : AsynchRequestHandler
    {

        public SuperOrder superOrder;
        public SuperOrder Result;
        public override void DoCall()
        {
            try
            {
                this.Result = new SuperOrder(this.transWrapper.getOrder(superOrder.order));
            }
            catch (IdDoesNotExistException)
            {
                // An unknown order id gives a null Result instead of an exception; other
                // exceptions still propagate.
                this.Result = null;
            }
        }
    }

    public class AsynchRequestHandlerGetOrderAndOrderRoutingSlip : AsynchRequestHandler
    {

        public SuperOrder superOrder;
        public SuperOrder Result;
        public ArrayList ResultRoutingSlip;
        public override void DoCall()
        {
            try
            {
                this.Result = new SuperOrder(this.transWrapper.getOrder(superOrder.order));
                if (Status == Statuses.Cancelling)
                    throw new RequestCancelledException();

                ArrayList sOrs = new System.Collections.ArrayList();
                ArrayList OrderRoutingSlips = this.transWrapper.getOrderRoutingSlips(superOrder.order);
                // A null slip list from the server is treated as no slips.
                if(OrderRoutingSlips!=null)
                {
                    foreach (RoutingSlip ors in OrderRoutingSlips)
                    {
                        sOrs.Add(new SuperRoutingSlip(ors));
                    }
                }
                ResultRoutingSlip = sOrs;
            }
            catch (IdDoesNotExistException)
            {
                // This catch also covers an IdDoesNotExistException from getOrderRoutingSlips, so
                // Result becomes null even after the order was loaded. ResultRoutingSlip is set to
                // an empty list, so callers can iterate it without a null check.
                this.Result = null;
                this.ResultRoutingSlip = new ArrayList();
            }
        }
	}

    public class AsynchRequestHandlerGetPatientOrders : AsynchRequestHandler
    {
        public Patient patient;
        public SuperOrder[] Result;
        public override void DoCall()
        {
        }
    }

    public class AsynchRequestHandlerSearchOrders : AsynchRequestHandler
    {
        public OrderSearchCriteria orderSearchCriteria;
        public ArrayList Result;
        public override void DoCall()
        {
            // Overwrites any maxRows the caller set; the caller's criteria object is changed too.
            this.orderSearchCriteria.maxRows = 300;
            ArrayList reports = new ArrayList();

            ArrayList orders = transWrapper.searchOrders(this.orderSearchCriteria);
            foreach (Order order in orders)
                reports.Add(new SuperOrder(order));

            this.Result = reports;
        }
    }

    public class AsynchRequestHandlerGetPatient : AsynchRequestHandler
    {
        public SuperPatient superPatient;
        public SuperPatient Result;
        public override void DoCall()
        {
            try
            {
                this.Result = new SuperPatient(this.transWrapper.getPatient(superPatient.Patient));
            }
            catch (IdDoesNotExistException)
            {
                // An unknown patient id gives a null Result, as in the order lookup.
                this.Result = null;
            }
        }
    }  

    public class AsynchRequestHandlerUpdatePatient : AsynchRequestHandler
    {
        public SuperPatient superPatient;
        public SuperPatient Result;
        public override void DoCall()
        {
            Result = new SuperPatient(this.transWrapper.updatePatient(superPatient.Patient));
        }
    }

    public class AsynchRequestHandlerCreatePatient : AsynchRequestHandler
    {
        public SuperPatient superPatient;
        public bool autoGeneratePatientId;
        public SuperPatient Result;
        public override void DoCall()
        {
            // autoGeneratePatientId is passed straight to createPatient; Result wraps the patient
            // the server returns.
            Patient p = transWrapper.createPatient(superPatient.Patient, autoGeneratePatientId);
            this.Result = new SuperPatient(p);
        }
    }

    public class AsynchRequestHandlerSearchPatients : AsynchRequestHandler
    {
        public PatientSearchCriteria patientSearchCriteria;
        public ArrayList Result;
        public override void DoCall()
        {
            // maxRows is forced to 300 on the caller's criteria before searching.
            this.patientSearchCriteria.maxRows = 300;
            ArrayList patients = new ArrayList();

            ArrayList log = transWrapper.SearchPatients(this.patientSearchCriteria);
            foreach (Patient p in log)
                patients.Add(new SuperPatient(p));

            this.Result = patients;
        }

    }

    public class AsynchRequestHandlerGetRecentRefPhysiciansforPatient : AsynchRequestHandler
    {
        public Patient patient;
        public ArrayList Result;
        public override void DoCall()
        {
            ArrayList physicians = new ArrayList();

            ArrayList physiciansEx = transWrapper.GetRecentRefPhysiciansforPatient(patient);
            // Each returned Physician is wrapped in a SuperPhysician.
            foreach (Physician p in physiciansEx)
                physicians.Add(new Physicians.SuperPhysician(p));

            this.Result = physicians;
        }

    }

    public class AsynchRequestHandlerSearchPatientsWithReports : AsynchRequestHandler
    {
        public PatientSearchCriteria patientSearchCriteria;
        public ArrayList Result;
        public override void DoCall()
        {
            // The same 300-row override as the plain patient search.
            this.patientSearchCriteria.maxRows = 300;
            ArrayList patients = new ArrayList();

            ArrayList log = transWrapper.SearchPatientsWithReports(this.patientSearchCriteria);
            foreach (Patient p in log)
            {
                patients.Add(new SuperPatient(p));
            }

            this.Result = patients;
        }

    }

    public class AsynchRequestHandlerMergePatient : AsynchRequestHandler
    {
        public String mergeFromMrn;
        public String mergeToMrn;
        public String transAccount;
        public override void DoCall()
        {
            // Merges by MRN strings within the named trans account; nothing is returned.
            transWrapper.mergePatientMrn(mergeFromMrn, mergeToMrn, transAccount);
        }
    }

    public class AsynchRequestHandlerDeletePatient : AsynchRequestHandler
    {
        public Patient patient;
        public Object Result;
        public override void DoCall()
        {
        }
    }

    public class AsynchRequestHandlerSearchPhysicians : AsynchRequestHandler
    {
        public PhysicianSearchCriteria physicianSearchCriteria;
        public ArrayList Result;
        public override void DoCall()
        {
            // The physician search forces maxRows to 1000, not the 300 used for patients and
            // orders.
            this.physicianSearchCriteria.maxRows = 1000;
            ArrayList physiciansResult = new ArrayList();

            ArrayList physicians = transWrapper.SearchPhysicians(this.physicianSearchCriteria);
            foreach (Physician physician in physicians)
                physiciansResult.Add(new Physicians.SuperPhysician(physician));

            this.Result = physiciansResult;
        }
    }

	public class AsynchRequestHandlerGetPhysician : AsynchRequestHandler
	{
		public Physician physician;
		public int physicianType;
        public Physicians.SuperPhysician Result;
		public override void DoCall()
		{
		}
	}
    public class AsynchRequestHandlerSearchReportWorktypes : AsynchRequestHandler
    {
        public ReportWorktypeSearchCriteria worktypeSearchCriteria;
        public ArrayList Result;
        public override void DoCall()
        {
            ArrayList tempResult = new ArrayList();

            ArrayList modalities = transWrapper.SearchReportWorktypes(this.worktypeSearchCriteria);
            // Each returned ReportWorktype is wrapped in a SuperReportWorktype.
            foreach (ReportWorktype modality in modalities)
                tempResult.Add(new SuperReportWorktype(modality));

            this.Result = tempResult;

        }
    }

    public class AsynchRequestHandlerGetWorktype : AsynchRequestHandler
    {
        public SuperReportWorktype superReportWorktype;
        public ArrayList Result;
        public override void DoCall()
        {
        }
    }

	public class AsynchRequestHandlerGetReportRoutingSlips : AsynchRequestHandler
	{
		public SuperReport superReport;
		public ArrayList Result;
		public override void DoCall()
		{
            // The server list is stored as returned, without SuperRoutingSlip wrapping and without
            // a null check.
            Result = transWrapper.getRoutingSlips(superReport.Report);
        }
	}

	public class AsynchRequestHandlerGetOrderRoutingSlips : AsynchRequestHandler
	{
		public Order order;
		public ArrayList Result;
        public override void DoCall()
		{
            ArrayList sOrs = new System.Collections.ArrayList();
            ArrayList OrderRoutingSlips = transWrapper.getOrderRoutingSlips(order);
            // A null reply becomes an empty list, so Result is never null after a successful call.
            if (OrderRoutingSlips == null)
                OrderRoutingSlips = new System.Collections.ArrayList();

            foreach (RoutingSlip ors in OrderRoutingSlips)
            {
                    sOrs.Add(new SuperRoutingSlip(ors));
            }

            this.Result = sOrs;
		
        }
	}

	public class AsynchRequestHandlerUpdateOrderRoutingSlips : AsynchRequestHandler
	{
		public SuperOrder superOrder;
		public RoutingSlip[] routingSlips;
		public ArrayList Result;
		public override void DoCall()
		{
		}
	}

	public class AsynchRequestHandlerGetMyProductivity : AsynchRequestHandler
	{
		public ProductivitySearchCriteria productivitySearchCriteria;
		public string Result;
		public override void DoCall()
		{
			// The productivity result is a string from the server, stored unchanged.
			this.Result = this.transWrapper.getMyProductivity(productivitySearchCriteria);
		}
	}

	
}
