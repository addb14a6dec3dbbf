/*
 * Gives each operation of the transcription service a typed C# method, so callers never build SOAP
 * messages themselves. Each method passes its own name and its arguments, in parameter order, to
 * SoapHttpClientProtocol.Invoke. Invoke serializes them by the SOAP attributes, sends one blocking
 * HTTP request to Url and reads the reply into an object array. Methods with a result take element
 * 0 of that array and cast it to the declared type. Url, Timeout and the cookie container belong
 * to the base class and are shared by every call made on one instance, so calls on an instance run
 * in whatever context those hold.
 */
using System.Web.Services;
using System.Web.Services.Protocols;

namespace IxneLia.SharedCodeCS.WebService
{
	/// <summary>
	/// SOAP client proxy of the transcription service (rpc/encoded, namespace http://com.test/TranscriptionEndpoint,
	/// the SOAPAction of each operation is the namespace followed by the method name). Url is set
	/// to one node of the cluster by TransWrapper; the cookie container carries the session.
	/// </summary>
	[WebServiceBinding(Name = "TranscriptionServiceSoap", Namespace = "http://com.test/TranscriptionEndpoint")]
	public class TranscriptionService : SoapHttpClientProtocol
	{
		/// <summary>
		/// Every method below follows one pattern. Invoke finds the operation by the string, which
		/// must equal this C# method's name. It takes the object array in the declared parameter
		/// order. A server fault surfaces as a SoapException and a transport failure as a
		/// WebException; neither is caught here, so they reach the caller.
		/// </summary>
		[SoapRpcMethod]
		public string getServerFQDN()
		{ return (string)Invoke("getServerFQDN", new object[] {})[0]; }
		/// <summary>
		/// The server's integer is returned unchanged. Unboxing element 0 to int throws if the
		/// reply carries no value. newPassword travels in the same request as username and
		/// password.
		/// </summary>
		[SoapRpcMethod]
		public int Authenticate(string username, string password, string newPassword)
		{ return (int)Invoke("Authenticate", new object[] {username, password, newPassword})[0]; }
		/// <summary>
		/// Invoke blocks the calling thread until the reply arrives, so this call holds that thread
		/// for the whole round trip. It is bound by the proxy's Timeout like every other call.
		/// </summary>
		[SoapRpcMethod]
		public void wait(int milliseconds)
		{ Invoke("wait", new object[] {milliseconds}); }
		/// <summary>
		/// Void operations still go through Invoke, but its returned array is discarded. Only an
		/// exception tells the caller that something went wrong.
		/// </summary>
		[SoapRpcMethod]
		public void RefreshUserRelationships()
		{ Invoke("RefreshUserRelationships", new object[] {}); }
		[SoapRpcMethod]
		public UserRelationships GetUserRelationships()
		{ return (UserRelationships)Invoke("GetUserRelationships", new object[] {})[0]; }
		/// <summary>
		/// The since string is sent exactly as given, with no parsing or formatting on this side.
		/// GetVoices and GetRevokedVoices below take it the same way.
		/// </summary>
		[SoapRpcMethod]
		public int GetVoicesCount(string since)
		{ return (int)Invoke("GetVoicesCount", new object[] {since})[0]; }
		[SoapRpcMethod]
		public Voice[] GetVoices(string since)
		{ return (Voice[])Invoke("GetVoices", new object[] {since})[0]; }
		/// <summary>
		/// The argument array is written as one SOAP-encoded array of VoiceWorktype. A cast to an
		/// array type lets null through, so callers of the Voice[] methods must handle a null
		/// result as well as an empty one.
		/// </summary>
		[SoapRpcMethod]
		public Voice[] GetVoicesForVoiceWorktypes(VoiceWorktype[] voiceWorktypes)
		{ return (Voice[])Invoke("GetVoicesForVoiceWorktypes", new object[] {voiceWorktypes})[0]; }
		[SoapRpcMethod]
		public Voice[] GetRevokedVoices(string since)
		{ return (Voice[])Invoke("GetRevokedVoices", new object[] {since})[0]; }
		/// <summary>
		/// Each count is its own round trip, separate from the list calls below. A count and a
		/// later list can therefore disagree if server data changes between the two calls.
		/// </summary>
		[SoapRpcMethod]
		public int getRejectedReportsCount()
		{ return (int)Invoke("getRejectedReportsCount", new object[] {})[0]; }
		[SoapRpcMethod]
		public int getQAReportsCount()
		{ return (int)Invoke("getQAReportsCount", new object[] {})[0]; }
		[SoapRpcMethod]
		public int getQAManagementReportsCount()
		{ return (int)Invoke("getQAManagementReportsCount", new object[] {})[0]; }
		[SoapRpcMethod]
		public ReportEx[] getRejectedReports()
		{ return (ReportEx[])Invoke("getRejectedReports", new object[] {})[0]; }
		[SoapRpcMethod]
		public ReportEx[] getQAReports()
		{ return (ReportEx[])Invoke("getQAReports", new object[] {})[0]; }
		[SoapRpcMethod]
		public ReportEx[] getQAManagementReports()
		{ return (ReportEx[])Invoke("getQAManagementReports", new object[] {})[0]; }
		[SoapRpcMethod]
		public PreferredRule[] GetUserPreferredRules()
		{ return (PreferredRule[])Invoke("GetUserPreferredRules", new object[] {})[0]; }
		[SoapRpcMethod]
		public Announcement[] getAnnouncements()
		{ return (Announcement[])Invoke("getAnnouncements", new object[] {})[0]; }
		[SoapRpcMethod]
		public VoiceFile GetVoiceFile(Voice voice)
		{ return (VoiceFile)Invoke("GetVoiceFile", new object[] {voice})[0]; }
		[SoapRpcMethod]
		public Transcriptionist[] GetTranscriptionistsThatCanTranscribe(VoiceWorktype voiceWorktype)
		{ return (Transcriptionist[])Invoke("GetTranscriptionistsThatCanTranscribe", new object[] {voiceWorktype})[0]; }
		/// <summary>
		/// The returned ReportEx is a new object read from the reply, and the argument is not
		/// updated in place. Callers must use the return value.
		/// </summary>
		[SoapRpcMethod]
		public ReportEx getReportInformationEx(ReportEx report)
		{ return (ReportEx)Invoke("getReportInformationEx", new object[] {report})[0]; }
		/// <summary>
		/// A byte[] travels in the SOAP body as base64 text, so the whole file is held in memory
		/// and grows by a third on the wire. For example, a 3 MB report arrives as about 4 MB of
		/// text.
		/// </summary>
		[SoapRpcMethod]
		public byte[] getReportFile(int reportId, string transAccount, int reportFormat)
		{ return (byte[])Invoke("getReportFile", new object[] {reportId, transAccount, reportFormat})[0]; }
		[SoapRpcMethod]
		public ReportEx[] getReportsExVoiceIdWithAllStatus(string voiceId)
		{ return (ReportEx[])Invoke("getReportsExVoiceIdWithAllStatus", new object[] {voiceId})[0]; }
		[SoapRpcMethod]
		public ReportEx[] SearchReportsEx(ReportSearchCriteria criteria)
		{ return (ReportEx[])Invoke("SearchReportsEx", new object[] {criteria})[0]; }
		[SoapRpcMethod]
		public Report[] getPatientReports(Patient[] patients)
		{ return (Report[])Invoke("getPatientReports", new object[] {patients})[0]; }
		[SoapRpcMethod]
		public ReportEx[] getPatientReportsWithAllStatus(Patient[] patients)
		{ return (ReportEx[])Invoke("getPatientReportsWithAllStatus", new object[] {patients})[0]; }
		/// <summary>
		/// The document bytes go base64-encoded in the same request as the report. The four submit
		/// variants here differ only in operation name and in whether a ScoreCard is appended.
		/// </summary>
		[SoapRpcMethod]
		public void submitReportComplete(ReportEx report, byte[] document)
		{ Invoke("submitReportComplete", new object[] {report, document}); }
		[SoapRpcMethod]
		public void submitReportInComplete(ReportEx report, byte[] document)
		{ Invoke("submitReportInComplete", new object[] {report, document}); }
		[SoapRpcMethod]
		public void submitReportCompleteWithScorecard(ReportEx report, byte[] document, ScoreCard scoreCard)
		{ Invoke("submitReportCompleteWithScorecard", new object[] {report, document, scoreCard}); }
		[SoapRpcMethod]
		public void submitReportInCompleteWithScorecard(ReportEx report, byte[] document, ScoreCard scoreCard)
		{ Invoke("submitReportInCompleteWithScorecard", new object[] {report, document, scoreCard}); }
		[SoapRpcMethod]
		public ReportNote InsertReportNoteEx(Report report, ReportNote reportNote, int privacyLevel)
		{ return (ReportNote)Invoke("InsertReportNoteEx", new object[] {report, reportNote, privacyLevel})[0]; }
		[SoapRpcMethod]
		public void PurgeTransThread(Report report)
		{ Invoke("PurgeTransThread", new object[] {report}); }
		[SoapRpcMethod]
		public RoutingSlip[] getRoutingSlips(Report report)
		{ return (RoutingSlip[])Invoke("getRoutingSlips", new object[] {report})[0]; }
		[SoapRpcMethod]
		public void submitReportforQA(ReportEx report, byte[] document, int qaUserId)
		{ Invoke("submitReportforQA", new object[] {report, document, qaUserId}); }
		[SoapRpcMethod]
		public void selectReportForQA(ReportEx report, int userId)
		{ Invoke("selectReportForQA", new object[] {report, userId}); }
		[SoapRpcMethod]
		public void reserveForQA(ReportEx report, int qaUserId)
		{ Invoke("reserveForQA", new object[] {report, qaUserId}); }
		[SoapRpcMethod]
		public void ReturnToQAPool(ReportEx report)
		{ Invoke("ReturnToQAPool", new object[] {report}); }
		[SoapRpcMethod]
		public void sendReportComplete(ReportEx report)
		{ Invoke("sendReportComplete", new object[] {report}); }
		[SoapRpcMethod]
		public void sendReportInComplete(ReportEx report)
		{ Invoke("sendReportInComplete", new object[] {report}); }
		[SoapRpcMethod]
		public void sendReporttoMT(ReportEx report)
		{ Invoke("sendReporttoMT", new object[] {report}); }
		[SoapRpcMethod]
		public void submitReporttoMT(ReportEx report, byte[] document)
		{ Invoke("submitReporttoMT", new object[] {report, document}); }
		[SoapRpcMethod]
		public void submitReporttoQAReviewerWithScore(ReportEx report, byte[] document, int qaUserId, ScoreCard scoreCard)
		{ Invoke("submitReporttoQAReviewerWithScore", new object[] {report, document, qaUserId, scoreCard}); }
		[SoapRpcMethod]
		public void submitReporttoQAReviewerWithoutScore(ReportEx report, byte[] document, int qaUserId)
		{ Invoke("submitReporttoQAReviewerWithoutScore", new object[] {report, document, qaUserId}); }
		[SoapRpcMethod]
		public void SendQAReviewerForRejectReport(ReportEx report, int qaUserId)
		{ Invoke("SendQAReviewerForRejectReport", new object[] {report, qaUserId}); }
		[SoapRpcMethod]
		public void RejectReport(Report report, string reason)
		{ Invoke("RejectReport", new object[] {report, reason}); }
		/// <summary>
		/// Both arguments are int, so swapping qaTypeIndicator and transId at a call site still
		/// compiles but sends the wrong values.
		/// </summary>
		[SoapRpcMethod]
		public string getQAReason(int qaTypeIndicator, int transId)
		{ return (string)Invoke("getQAReason", new object[] {qaTypeIndicator, transId})[0]; }
		[SoapRpcMethod]
		public ScoreCard getReportRequestScorecard(int transId)
		{ return (ScoreCard)Invoke("getReportRequestScorecard", new object[] {transId})[0]; }
		[SoapRpcMethod]
		public ScoreCard getReportInterceptScorecard(int transId)
		{ return (ScoreCard)Invoke("getReportInterceptScorecard", new object[] {transId})[0]; }
		[SoapRpcMethod]
		public ScoreCard getReportRejectScorecard(int transId)
		{ return (ScoreCard)Invoke("getReportRejectScorecard", new object[] {transId})[0]; }
		[SoapRpcMethod]
		public QAReviewer[] GetManagedQAReviewers()
		{ return (QAReviewer[])Invoke("GetManagedQAReviewers", new object[] {})[0]; }
		[SoapRpcMethod]
		public QAReviewer[] GetQAReviewers(TransAccount transAccount)
		{ return (QAReviewer[])Invoke("GetQAReviewers", new object[] {transAccount})[0]; }
		/// <summary>
		/// Here the account is a plain string, whereas GetQAReviewers above takes a TransAccount
		/// object. The two are different encoded types on the wire.
		/// </summary>
		[SoapRpcMethod]
		public TransAccountSetting[] getTransAccountSettings(string transAccount)
		{ return (TransAccountSetting[])Invoke("getTransAccountSettings", new object[] {transAccount})[0]; }
		[SoapRpcMethod]
		public Template[] getTemplates(string transAccount, bool withBytes)
		{ return (Template[])Invoke("getTemplates", new object[] {transAccount, withBytes})[0]; }
		[SoapRpcMethod]
		public Template getTemplate(string transAccount, string filename, bool withBytes)
		{ return (Template)Invoke("getTemplate", new object[] {transAccount, filename, withBytes})[0]; }
		[SoapRpcMethod]
		public ReportWorktype[] SearchReportWorktypes(ReportWorktypeSearchCriteria criteria)
		{ return (ReportWorktype[])Invoke("SearchReportWorktypes", new object[] {criteria})[0]; }
		[SoapRpcMethod]
		public Physician[] SearchPhysicians(PhysicianSearchCriteria criteria)
		{ return (Physician[])Invoke("SearchPhysicians", new object[] {criteria})[0]; }
		[SoapRpcMethod]
		public Physician[] GetRecentRefPhysiciansforPatient(Patient patient)
		{ return (Physician[])Invoke("GetRecentRefPhysiciansforPatient", new object[] {patient})[0]; }
		/// <summary>
		/// getPatient, updatePatient and createPatient each return a new Patient read from the
		/// reply. They never change the one passed in.
		/// </summary>
		[SoapRpcMethod]
		public Patient getPatient(Patient patient)
		{ return (Patient)Invoke("getPatient", new object[] {patient})[0]; }
		[SoapRpcMethod]
		public Patient updatePatient(Patient patient)
		{ return (Patient)Invoke("updatePatient", new object[] {patient})[0]; }
		[SoapRpcMethod]
		public Patient createPatient(Patient patient, bool autoGeneratePatientId)
		{ return (Patient)Invoke("createPatient", new object[] {patient, autoGeneratePatientId})[0]; }
		[SoapRpcMethod]
		public Patient[] SearchPatients(PatientSearchCriteria criteria)
		{ return (Patient[])Invoke("SearchPatients", new object[] {criteria})[0]; }
		[SoapRpcMethod]
		public Patient[] SearchPatientsWithReports(PatientSearchCriteria criteria)
		{ return (Patient[])Invoke("SearchPatientsWithReports", new object[] {criteria})[0]; }
		/// <summary>
		/// The three strings are told apart only by position, so reordering fromMrn and toMrn at a
		/// call site still compiles.
		/// </summary>
		[SoapRpcMethod]
		public void mergePatientMrn(string fromMrn, string toMrn, string transAccount)
		{ Invoke("mergePatientMrn", new object[] {fromMrn, toMrn, transAccount}); }
		[SoapRpcMethod]
		public Order createOrder(Order order)
		{ return (Order)Invoke("createOrder", new object[] {order})[0]; }
		[SoapRpcMethod]
		public Order updateOrder(Order order)
		{ return (Order)Invoke("updateOrder", new object[] {order})[0]; }
		[SoapRpcMethod]
		public Order getOrder(Order order)
		{ return (Order)Invoke("getOrder", new object[] {order})[0]; }
		[SoapRpcMethod]
		public Order[] searchOrders(OrderSearchCriteria criteria)
		{ return (Order[])Invoke("searchOrders", new object[] {criteria})[0]; }
		[SoapRpcMethod]
		public void createOrderRoutingSlips(RoutingSlip[] routingSlips, Order order)
		{ Invoke("createOrderRoutingSlips", new object[] {routingSlips, order}); }
		[SoapRpcMethod]
		public RoutingSlip[] getOrderRoutingSlips(Order order)
		{ return (RoutingSlip[])Invoke("getOrderRoutingSlips", new object[] {order})[0]; }
		/// <summary>
		/// One OrderEx goes out and an OrderEx array comes back. The caller must read the outcome
		/// from that array, which can be null.
		/// </summary>
		[SoapRpcMethod]
		public OrderEx[] ProcessCancelOrder(OrderEx order)
		{ return (OrderEx[])Invoke("ProcessCancelOrder", new object[] {order})[0]; }
		[SoapRpcMethod]
		public Transcriptionist[] GetManagedTranscriptionistsPayRates()
		{ return (Transcriptionist[])Invoke("GetManagedTranscriptionistsPayRates", new object[] {})[0]; }
		[SoapRpcMethod]
		public Transcriptionist[] GetManagedTranscriptionistsPayRatesEx(string transcriptionist, string transAccount, string from, string to)
		{ return (Transcriptionist[])Invoke("GetManagedTranscriptionistsPayRatesEx", new object[] {transcriptionist, transAccount, from, to})[0]; }
		[SoapRpcMethod]
		public void UpdateManagedTranscriptionistsPayRates(Transcriptionist transcriptionist)
		{ Invoke("UpdateManagedTranscriptionistsPayRates", new object[] {transcriptionist}); }
		[SoapRpcMethod]
		public QAReviewer[] GetManagedQAReviewersPayRates()
		{ return (QAReviewer[])Invoke("GetManagedQAReviewersPayRates", new object[] {})[0]; }
		[SoapRpcMethod]
		public void UpdateManagedQAReviewerPayRates(QAReviewer qaReviewer)
		{ Invoke("UpdateManagedQAReviewerPayRates", new object[] {qaReviewer}); }
		[SoapRpcMethod]
		public string getMyProductivity(ProductivitySearchCriteria criteria)
		{ return (string)Invoke("getMyProductivity", new object[] {criteria})[0]; }
			[SoapRpcMethod]
		public Account GetUserAccount()
		{ return (Account)Invoke("GetUserAccount", new object[] {})[0]; }
		/// <summary>
		/// GetVoice takes a numeric id, while getReportsExVoiceIdWithAllStatus takes a voice id as
		/// a string.
		/// </summary>
		[SoapRpcMethod]
		public Voice GetVoice(int voiceId)
		{ return (Voice)Invoke("GetVoice", new object[] {voiceId})[0]; }
		[SoapRpcMethod]
		public Voice GetVoiceNotesAndHistory(Voice voice)
		{ return (Voice)Invoke("GetVoiceNotesAndHistory", new object[] {voice})[0]; }
		[SoapRpcMethod]
		public Voice AddVoiceNote(Voice voice, VoiceNote note)
		{ return (Voice)Invoke("AddVoiceNote", new object[] {voice, note})[0]; }
		/// <summary>
		/// The voice workflow calls return a VoiceRequestStatus array rather than void. A call that
		/// ends without a SoapException can still carry statuses that the caller has to inspect.
		/// </summary>
		[SoapRpcMethod]
		public VoiceRequestStatus[] SelectVoices(Voice[] voices)
		{ return (VoiceRequestStatus[])Invoke("SelectVoices", new object[] {voices})[0]; }
		/// <summary>
		/// No arguments are sent, so which voice is picked is decided entirely on the server.
		/// </summary>
		[SoapRpcMethod]
		public VoiceRequestStatus[] AutoSelectVoice()
		{ return (VoiceRequestStatus[])Invoke("AutoSelectVoice", new object[] {})[0]; }
		[SoapRpcMethod]
		public VoiceRequestStatus[] ReserveVoices(Voice[] voices, int destinationId)
		{ return (VoiceRequestStatus[])Invoke("ReserveVoices", new object[] {voices, destinationId})[0]; }
		[SoapRpcMethod]
		public VoiceRequestStatus[] SuspendVoices(Voice[] voices)
		{ return (VoiceRequestStatus[])Invoke("SuspendVoices", new object[] {voices})[0]; }
		[SoapRpcMethod]
		public VoiceRequestStatus[] CompleteVoices(Voice[] voices)
		{ return (VoiceRequestStatus[])Invoke("CompleteVoices", new object[] {voices})[0]; }
		[SoapRpcMethod]
		public VoiceRequestStatus[] SendVoicesToQA(Voice[] voices)
		{ return (VoiceRequestStatus[])Invoke("SendVoicesToQA", new object[] {voices})[0]; }
		[SoapRpcMethod]
		public VoiceRequestStatus[] ReturnVoicesToPool(Voice[] voices)
		{ return (VoiceRequestStatus[])Invoke("ReturnVoicesToPool", new object[] {voices})[0]; }
		[SoapRpcMethod]
		public VoiceRequestStatus[] ReturnVoicesToTelsarix(Voice[] voices)
		{ return (VoiceRequestStatus[])Invoke("ReturnVoicesToTelsarix", new object[] {voices})[0]; }
		/// <summary>
		/// One VoiceNote is sent once, together with the whole voice array, in a single request.
		/// </summary>
		[SoapRpcMethod]
		public VoiceRequestStatus[] IncompleteVoices(Voice[] voices, VoiceNote note, int incompleteDestination)
		{ return (VoiceRequestStatus[])Invoke("IncompleteVoices", new object[] {voices, note, incompleteDestination})[0]; }
		/// <summary>
		/// The four new* strings share one type and are passed by position. A swap at a call site
		/// therefore compiles and sends, for example, the MRN as the priority.
		/// </summary>
		[SoapRpcMethod]
		public VoiceRequestStatus[] UpdateVoices(Voice[] voices, string newVoiceWorktype, string newPhysicianId, string newPriority, string newMRN)
		{ return (VoiceRequestStatus[])Invoke("UpdateVoices", new object[] {voices, newVoiceWorktype, newPhysicianId, newPriority, newMRN})[0]; }
		[SoapRpcMethod]
		public Voice[] SearchVoices(VoiceSearchCriteria criteria, bool includeCompleted)
		{ return (Voice[])Invoke("SearchVoices", new object[] {criteria, includeCompleted})[0]; }
		[SoapRpcMethod]
		public Physician[] GetDictatingPhysicians(TransAccount[] transAccounts, bool includeDuplicates)
		{ return (Physician[])Invoke("GetDictatingPhysicians", new object[] {transAccounts, includeDuplicates})[0]; }
		[SoapRpcMethod]
		public Account CreateAccount(Account account)
		{ return (Account)Invoke("CreateAccount", new object[] {account})[0]; }
		[SoapRpcMethod]
		public void CreateReferringAccountAssociation(Account account, AccountRouting[] routings)
		{ Invoke("CreateReferringAccountAssociation", new object[] {account, routings}); }
		[SoapRpcMethod]
		public Account[] SearchAccounts(AccountSearchCriteria criteria)
		{ return (Account[])Invoke("SearchAccounts", new object[] {criteria})[0]; }
		[SoapRpcMethod]
		public Transcriptionist[] GetManagedTranscriptionists()
		{ return (Transcriptionist[])Invoke("GetManagedTranscriptionists", new object[] {})[0]; }
		[SoapRpcMethod]
		public Intercept[] GetInterceptThresholds()
		{ return (Intercept[])Invoke("GetInterceptThresholds", new object[] {})[0]; }
		/// <summary>
		/// Reading the thresholds with GetInterceptThresholds and writing them back here takes two
		/// separate round trips. Such a read-modify-write is therefore not atomic.
		/// </summary>
		[SoapRpcMethod]
		public void SetInterceptThresholds(Intercept[] intercepts)
		{ Invoke("SetInterceptThresholds", new object[] {intercepts}); }
	}
}
