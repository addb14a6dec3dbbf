/*
 * Every public operation wraps one TranscriptionService method in a lambda and passes it to call.
 * Call reconnects through connect when needed, sends through send, and on a node-down failure
 * reconnects and sends once more. PreferredUrl, the shared cookie session and lastActivity are
 * static, so all wrappers in the process share them. Results come back as object and are cast to
 * the operation's type, and arrays are turned into ArrayList or KeyedList by list, voiceList and
 * reportList. Operations with no result return null from their lambda so that they take the same
 * path.
 */
using System;
using System.Collections;
using System.Net;
using System.Web.Services.Protocols;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.WebService
{
	/// <summary>
	/// All server traffic goes through a TransWrapper. The nodes of the transcription cluster are
	/// listed in the settings ([Cluster] TransClusterURL, separated by commas; TargetTransURL is
	/// tried first when set). A new wrapper connects to the shared PreferredUrl, or to the first
	/// node that answers, and makes it the PreferredUrl. Before each call a wrapper moves to the
	/// PreferredUrl if another wrapper has moved it; a node that is down or disabled makes the
	/// wrapper move on to the next node and repeat the call there. SOAP faults come back as the
	/// exceptions of ExceptionUtil.
	/// </summary>
	public class TransWrapper
	{
		public const int PHYSICIAN_DICTATING = 1;

		public delegate void ConnectionToServerEstablishedHandler(object sender, ConnectionToServerEstablishedArgs e);
		public class ConnectionToServerEstablishedArgs : EventArgs
		{
			/// <summary>
			/// Filled from the getServerFQDN answer that connect stored for the node just reached.
			/// </summary>
			public string serverFQDN;
		}
		/// <summary>
		/// Raised by the first call that succeeds after the wrapper connected to a node.
		/// </summary>
		public event ConnectionToServerEstablishedHandler ConnectionToServerEstablished;

		/// <summary>
		/// Shared by all wrappers. It is null until some connect succeeds, and call sets it back to
		/// null when a node is found down.
		/// </summary>
		private static string preferredUrl = null;
		public static string PreferredUrl
		{
			get{return preferredUrl;}
			set{preferredUrl = value;}
		}

		/// <summary>
		/// With shared authentication (the default) every wrapper uses the session of the one that
		/// authenticated; else each wrapper keeps its own.
		/// </summary>
		private static bool useSharedAuthentication = true;
		/// <summary>
		/// The constructor reads this once, so a change affects only wrappers built afterwards.
		/// </summary>
		public static bool UseSharedAuthentication
		{
			get{return useSharedAuthentication;}
			set{useSharedAuthentication = value;}
		}
		/// <summary>
		/// With shared authentication every proxy holds this one container, so cookies the server
		/// sets on one wrapper's responses are sent with every other wrapper's requests.
		/// </summary>
		private static CookieContainer sharedSession = new CookieContainer();

		/// <summary>
		/// Starts at type load and is updated by send only after a call returns without throwing.
		/// </summary>
		private static DateTime _lastActivity = DateTime.Now;
		public static DateTime lastActivity
		{
			get{return _lastActivity;}
			set{_lastActivity = value;}
		}

		/// <summary>
		/// Each wrapper owns its own proxy; moving between nodes only changes its Url.
		/// </summary>
		private TranscriptionService service = new TranscriptionService();
		private string serverFQDN = null;
		/// <summary>
		/// False after each connect until a call succeeds, so the event fires once per connection
		/// and again after every reconnect.
		/// </summary>
		private bool connectionAnnounced = false;

		public string ServerUrl
		{
			get{return service.Url;}
		}

		public TransWrapper()
		{
			// The container is chosen before connect so that the getServerFQDN probe already
			// carries the session.
			service.CookieContainer = useSharedAuthentication ? sharedSession : new CookieContainer();
			try
			{
				connect();
			}
			catch (Exception ex)
			{
				// No node answers now: the next call tries again.
				Log.logEvent("TransWrapper: no transcription server available: " + ex.Message);
			}
		}

		/// <summary>
		/// Connects to the PreferredUrl or else to the first node that answers, and makes that
		/// node the PreferredUrl. Throws the last node's failure when none answers.
		/// </summary>
		private void connect()
		{
			ArrayList urls = new ArrayList();
			// The order is PreferredUrl first, then TargetTransURL, then the cluster nodes. For
			// example, PreferredUrl null, TargetTransURL empty and TransClusterURL "a, b,a" give
			// ",,a, b,a", and the loop below keeps [a, b]; a null PreferredUrl concatenates as
			// nothing.
			string settings = PreferredUrl + "," + Config.getSetting("Cluster", "TargetTransURL", "") + "," + Config.getSetting("Cluster", "TransClusterURL", "");
			// Entries are trimmed, and blank ones and repeats are dropped, so the same node is
			// never tried twice in one connect.
			foreach (string url in settings.Split(','))
				if (url.Trim().Length > 0 && !urls.Contains(url.Trim()))
					urls.Add(url.Trim());
			if (urls.Count == 0)
				throw new Exception("No transcription server is set in [Cluster] TransClusterURL.");

			Exception failure = null;
			foreach (string url in urls)
			{
				try
				{
					// The Url is set before the probe so that getServerFQDN goes to this node.
					service.Url = url;
					// The probe goes through send, not call, so it neither reconnects nor retries,
					// and a SOAP fault is translated before the check below.
					serverFQDN = (string)send(() => service.getServerFQDN());
					connectionAnnounced = false;
					// Publishing the node here makes other wrappers move to it on their next call.
					PreferredUrl = url;
					Log.logEvent("TransWrapper: connected to " + url);
					return;
				}
				catch (Exception ex)
				{
					// Only a node-down failure moves on to the next URL; any other error is
					// rethrown at once and ends the search.
					if (!isNodeDown(ex))
						throw;
					failure = ex;
				}
			}
			// Failure is set here: the list is not empty, and each pass returns, rethrows or
			// records its failure.
			throw failure;
		}

		private static bool isNodeDown(Exception ex)
		{
			// WebException covers transport failures such as a refused connection or a timeout;
			// ServerDisabledException is treated the same way.
			return ex is ServerDisabledException || ex is WebException;
		}

		/// <summary>
		/// One delegate type returning object serves every operation; operations with no result
		/// return null.
		/// </summary>
		private delegate object ServiceCall();

		/// <summary>
		/// Sends one call, the SOAP fault translated.
		/// </summary>
		private object send(ServiceCall serviceCall)
		{
			try
			{
				object result = serviceCall();
				// Only a call that returns counts as activity.
				lastActivity = DateTime.Now;
				return result;
			}
			catch (SoapException se)
			{
				// If translateSoapException returns instead of throwing, the original
				// SoapException is rethrown unchanged.
				ExceptionUtil.translateSoapException(se);
				throw;
			}
		}

		/// <summary>
		/// Sends one call on the PreferredUrl's node, moving to another node (and sending it again
		/// there) when this one is down.
		/// </summary>
		private object call(ServiceCall serviceCall)
		{
			// Reconnects when there is no URL yet or when another wrapper has moved PreferredUrl.
			// For example, wrapper A is on node a, and wrapper B finds a down and connects to b;
			// A's next call sees b differ from a and connects to b before sending. A null
			// PreferredUrl with a URL already set sends without reconnecting.
			if (ServerUrl == null || (PreferredUrl != null && PreferredUrl != ServerUrl))
				connect();
			object result;
			try
			{
				result = send(serviceCall);
			}
			catch (Exception ex)
			{
				if (!isNodeDown(ex))
					throw;
				Log.logEvent("TransWrapper: " + ServerUrl + " is down: " + ex.Message);
				// Clearing it takes the failed node off the front of connect's list, though that
				// node may still come up later in its place in the settings.
				PreferredUrl = null;
				connect();
				// The call is sent once more on the new node; a second failure of any kind goes to
				// the caller, and if connect finds no node its failure does too.
				result = send(serviceCall);
			}
			// The event is raised after the result is in hand, so an exception from a handler
			// reaches the caller of an operation that already succeeded.
			if (!connectionAnnounced)
			{
				connectionAnnounced = true;
				if (ConnectionToServerEstablished != null)
				{
					ConnectionToServerEstablishedArgs args = new ConnectionToServerEstablishedArgs();
					args.serverFQDN = serverFQDN;
					ConnectionToServerEstablished(this, args);
				}
			}
			return result;
		}

		private static ArrayList list(Array items)
		{
			// A null array stays null here, unlike voiceList and reportList, which return an empty
			// KeyedList.
			return items == null ? null : new ArrayList(items);
		}

		/// <summary>
		/// Voices keyed by voiceId.
		/// </summary>
		private static KeyedList voiceList(Voice[] voices)
		{
			KeyedList list = new KeyedList();
			if (voices != null)
				foreach (Voice voice in voices)
					list.Add(voice.voiceId, voice);
			return list;
		}

		/// <summary>
		/// Reports keyed by globalTelsarixReportId, as the SuperReports the report views hold.
		/// </summary>
		private static KeyedList reportList(ReportEx[] reports)
		{
			KeyedList list = new KeyedList();
			if (reports != null)
				foreach (ReportEx report in reports)
					list.Add(report.globalTelsarixReportId, new IxneLia.SharedCodeCS.Entity.Reports.SuperReport(report));
			return list;
		}

		/// <summary>
		/// Signs in; the result is the user's id, -101 when the password must be changed (give it
		/// as newPassword on the next sign-in), -1 for a wrong user name or password.
		/// </summary>
		public int Authenticate(string username, string password, string newPassword)
		{ return (int)call(() => service.Authenticate(username, password, newPassword)); }
		/// <summary>
		/// Has the server wait; like any call it first moves the wrapper to the PreferredUrl.
		/// </summary>
		public void wait(int milliseconds)
		{ call(() => { service.wait(milliseconds); return null; }); }
		public void RefreshUserRelationships()
		{ call(() => { service.RefreshUserRelationships(); return null; }); }
		/// <summary>
		/// The user's relationships with every role present: the server leaves out (nil) the
		/// roles the user does not have, which come back empty.
		/// </summary>
		public UserRelationships GetUserRelationships()
		{
			// Every role field and the interception list below are filled in, so callers can loop
			// over them without null checks.
			UserRelationships r = (UserRelationships)call(() => service.GetUserRelationships());
			r.transcriptionistUR = role(r.transcriptionistUR);
			r.transcriptionManagerUR = role(r.transcriptionManagerUR);
			r.QAReviewerUR = role(r.QAReviewerUR);
			r.traineeUR = role(r.traineeUR);
			r.clinicalUR = role(r.clinicalUR);
			r.dictatingUR = role(r.dictatingUR);
			r.medicalRecordManagerUR = role(r.medicalRecordManagerUR);
			r.QAManagementUR = role(r.QAManagementUR);
			if (r.interceptionDetails == null)
				r.interceptionDetails = new Intercept[0];
			return r;
		}
		/// <summary>
		/// A missing relationship becomes a new UserRelationship with empty arrays, and one that is
		/// present is patched in place and returned.
		/// </summary>
		private static UserRelationship role(UserRelationship ur)
		{
			if (ur == null)
				ur = new UserRelationship();
			if (ur.transAccounts == null)
				ur.transAccounts = new TransAccount[0];
			if (ur.voiceWorktypes == null)
				ur.voiceWorktypes = new VoiceWorktype[0];
			return ur;
		}
		public int GetVoicesCount(string since)
		{ return (int)call(() => service.GetVoicesCount(since)); }
		/// <summary>
		/// GetVoices, GetVoicesForVoiceWorktypes and GetRevokedVoices all pass through voiceList,
		/// so a null answer becomes an empty KeyedList.
		/// </summary>
		public KeyedList GetVoices(string since)
		{ return voiceList((Voice[])call(() => service.GetVoices(since))); }
		public KeyedList GetVoicesForVoiceWorktypes(VoiceWorktype[] voiceWorktypes)
		{ return voiceList((Voice[])call(() => service.GetVoicesForVoiceWorktypes(voiceWorktypes))); }
		public KeyedList GetRevokedVoices(string since)
		{ return voiceList((Voice[])call(() => service.GetRevokedVoices(since))); }
		public int getRejectedReportsCount()
		{ return (int)call(() => service.getRejectedReportsCount()); }
		public int getQAReportsCount()
		{ return (int)call(() => service.getQAReportsCount()); }
		public int getQAManagementReportsCount()
		{ return (int)call(() => service.getQAManagementReportsCount()); }
		/// <summary>
		/// The three report lists pass through reportList, so a null answer becomes an empty
		/// KeyedList.
		/// </summary>
		public KeyedList getRejectedReports()
		{ return reportList((ReportEx[])call(() => service.getRejectedReports())); }
		public KeyedList getQAReports()
		{ return reportList((ReportEx[])call(() => service.getQAReports())); }
		public KeyedList getQAManagementReports()
		{ return reportList((ReportEx[])call(() => service.getQAManagementReports())); }
		/// <summary>
		/// Arrays returned by the plain casts here pass through unchanged, null included.
		/// </summary>
		public PreferredRule[] GetUserPreferredRules()
		{ return (PreferredRule[])call(() => service.GetUserPreferredRules()); }
		public Announcement[] getAnnouncements()
		{ return (Announcement[])call(() => service.getAnnouncements()); }
		public VoiceFile GetVoiceFile(Voice voice)
		{ return (VoiceFile)call(() => service.GetVoiceFile(voice)); }
		public Transcriptionist[] GetTranscriptionistsThatCanTranscribe(VoiceWorktype voiceWorktype)
		{ return (Transcriptionist[])call(() => service.GetTranscriptionistsThatCanTranscribe(voiceWorktype)); }
		public ReportEx getReportInformationEx(ReportEx report)
		{ return (ReportEx)call(() => service.getReportInformationEx(report)); }
		public byte[] getReportFile(int reportId, string transAccount, int reportFormat)
		{ return (byte[])call(() => service.getReportFile(reportId, transAccount, reportFormat)); }
		/// <summary>
		/// Operations ending in list return an ArrayList copy of the server's array, or null when
		/// the server returns none.
		/// </summary>
		public ArrayList getReportsExVoiceIdWithAllStatus(string voiceId)
		{ return list((Array)call(() => service.getReportsExVoiceIdWithAllStatus(voiceId))); }
		/// <summary>
		/// The return type is object, but the value is the ArrayList or null that list gives, so
		/// callers cast it.
		/// </summary>
		public object SearchReportsEx(ReportSearchCriteria criteria)
		{ return list((Array)call(() => service.SearchReportsEx(criteria))); }
		public ArrayList getPatientReports(Patient[] patients)
		{ return list((Array)call(() => service.getPatientReports(patients))); }
		public ArrayList getPatientReportsWithAllStatus(Patient[] patients)
		{ return list((Array)call(() => service.getPatientReportsWithAllStatus(patients))); }
		/// <summary>
		/// The four submit variants differ only in the service method; each is a single call, with
		/// its document bytes sent whole.
		/// </summary>
		public void submitReportComplete(ReportEx report, byte[] document)
		{ call(() => { service.submitReportComplete(report, document); return null; }); }
		public void submitReportInComplete(ReportEx report, byte[] document)
		{ call(() => { service.submitReportInComplete(report, document); return null; }); }
		public void submitReportCompleteWithScorecard(ReportEx report, byte[] document, ScoreCard scoreCard)
		{ call(() => { service.submitReportCompleteWithScorecard(report, document, scoreCard); return null; }); }
		public void submitReportInCompleteWithScorecard(ReportEx report, byte[] document, ScoreCard scoreCard)
		{ call(() => { service.submitReportInCompleteWithScorecard(report, document, scoreCard); return null; }); }
		/// <summary>
		/// The note the server returns is handed back, not the one passed in.
		/// </summary>
		public ReportNote InsertReportNoteEx(Report report, ReportNote reportNote, int privacyLevel)
		{ return (ReportNote)call(() => service.InsertReportNoteEx(report, reportNote, privacyLevel)); }
		public void PurgeTransThread(Report report)
		{ call(() => { service.PurgeTransThread(report); return null; }); }
		public ArrayList getRoutingSlips(Report report)
		{ return list((Array)call(() => service.getRoutingSlips(report))); }
		public void submitReportforQA(ReportEx report, byte[] document, int qaUserId)
		{ call(() => { service.submitReportforQA(report, document, qaUserId); return null; }); }
		public void selectReportForQA(ReportEx report, int userId)
		{ call(() => { service.selectReportForQA(report, userId); return null; }); }
		public void reserveForQA(ReportEx report, int qaUserId)
		{ call(() => { service.reserveForQA(report, qaUserId); return null; }); }
		public void ReturnToQAPool(ReportEx report)
		{ call(() => { service.ReturnToQAPool(report); return null; }); }
		public void sendReportComplete(ReportEx report)
		{ call(() => { service.sendReportComplete(report); return null; }); }
		public void sendReportInComplete(ReportEx report)
		{ call(() => { service.sendReportInComplete(report); return null; }); }
		public void sendReporttoMT(ReportEx report)
		{ call(() => { service.sendReporttoMT(report); return null; }); }
		public void submitReporttoMT(ReportEx report, byte[] document)
		{ call(() => { service.submitReporttoMT(report, document); return null; }); }
		public void submitReporttoQAReviewerWithScore(ReportEx report, byte[] document, int qaUserId, ScoreCard scoreCard)
		{ call(() => { service.submitReporttoQAReviewerWithScore(report, document, qaUserId, scoreCard); return null; }); }
		public void submitReporttoQAReviewerWithoutScore(ReportEx report, byte[] document, int qaUserId)
		{ call(() => { service.submitReporttoQAReviewerWithoutScore(report, document, qaUserId); return null; }); }
		public void SendQAReviewerForRejectReport(ReportEx report, int qaUserId)
		{ call(() => { service.SendQAReviewerForRejectReport(report, qaUserId); return null; }); }
		public void RejectReport(Report report, string reason)
		{ call(() => { service.RejectReport(report, reason); return null; }); }
		/// <summary>
		/// The getQAReason and scorecard lookups are keyed by transId and return the server's
		/// object cast as is.
		/// </summary>
		public string getQAReason(int qaTypeIndicator, int transId)
		{ return (string)call(() => service.getQAReason(qaTypeIndicator, transId)); }
		public ScoreCard getReportRequestScorecard(int transId)
		{ return (ScoreCard)call(() => service.getReportRequestScorecard(transId)); }
		public ScoreCard getReportInterceptScorecard(int transId)
		{ return (ScoreCard)call(() => service.getReportInterceptScorecard(transId)); }
		public ScoreCard getReportRejectScorecard(int transId)
		{ return (ScoreCard)call(() => service.getReportRejectScorecard(transId)); }
		public QAReviewer[] GetManagedQAReviewers()
		{ return (QAReviewer[])call(() => service.GetManagedQAReviewers()); }
		public QAReviewer[] GetQAReviewers(TransAccount transAccount)
		{ return (QAReviewer[])call(() => service.GetQAReviewers(transAccount)); }
		public ArrayList getTransAccountSettings(string transAccount)
		{ return list((Array)call(() => service.getTransAccountSettings(transAccount))); }
		public Template[] getTemplates(string transAccount, bool withBytes)
		{ return (Template[])call(() => service.getTemplates(transAccount, withBytes)); }
		public Template getTemplate(string transAccount, string filename, bool withBytes)
		{ return (Template)call(() => service.getTemplate(transAccount, filename, withBytes)); }
		public ArrayList SearchReportWorktypes(ReportWorktypeSearchCriteria criteria)
		{ return list((Array)call(() => service.SearchReportWorktypes(criteria))); }
		public ArrayList SearchPhysicians(PhysicianSearchCriteria criteria)
		{ return list((Array)call(() => service.SearchPhysicians(criteria))); }
		public ArrayList GetRecentRefPhysiciansforPatient(Patient patient)
		{ return list((Array)call(() => service.GetRecentRefPhysiciansforPatient(patient))); }
		public Patient getPatient(Patient patient)
		{ return (Patient)call(() => service.getPatient(patient)); }
		public Patient updatePatient(Patient patient)
		{ return (Patient)call(() => service.updatePatient(patient)); }
		/// <summary>
		/// autoGeneratePatientId is passed straight to the server, which returns the patient it
		/// created.
		/// </summary>
		public Patient createPatient(Patient patient, bool autoGeneratePatientId)
		{ return (Patient)call(() => service.createPatient(patient, autoGeneratePatientId)); }
		public ArrayList SearchPatients(PatientSearchCriteria criteria)
		{ return list((Array)call(() => service.SearchPatients(criteria))); }
		public ArrayList SearchPatientsWithReports(PatientSearchCriteria criteria)
		{ return list((Array)call(() => service.SearchPatientsWithReports(criteria))); }
		/// <summary>
		/// Returns nothing, like the other void wrappers, so only an exception signals failure.
		/// </summary>
		public void mergePatientMrn(string fromMrn, string toMrn, string transAccount)
		{ call(() => { service.mergePatientMrn(fromMrn, toMrn, transAccount); return null; }); }
		public Order createOrder(Order order)
		{ return (Order)call(() => service.createOrder(order)); }
		public Order updateOrder(Order order)
		{ return (Order)call(() => service.updateOrder(order)); }
		public Order getOrder(Order order)
		{ return (Order)call(() => service.getOrder(order)); }
		public ArrayList searchOrders(OrderSearchCriteria criteria)
		{ return list((Array)call(() => service.searchOrders(criteria))); }
		public void createOrderRoutingSlips(RoutingSlip[] routingSlips, Order order)
		{ call(() => { service.createOrderRoutingSlips(routingSlips, order); return null; }); }
		public ArrayList getOrderRoutingSlips(Order order)
		{ return list((Array)call(() => service.getOrderRoutingSlips(order))); }
		public OrderEx[] ProcessCancelOrder(OrderEx order)
		{ return (OrderEx[])call(() => service.ProcessCancelOrder(order)); }
		public Transcriptionist[] GetManagedTranscriptionistsPayRates()
		{ return (Transcriptionist[])call(() => service.GetManagedTranscriptionistsPayRates()); }
		public Transcriptionist[] GetManagedTranscriptionistsPayRatesEx(string transcriptionist, string transAccount, string from, string to)
		{ return (Transcriptionist[])call(() => service.GetManagedTranscriptionistsPayRatesEx(transcriptionist, transAccount, from, to)); }
		public void UpdateManagedTranscriptionistsPayRates(Transcriptionist transcriptionist)
		{ call(() => { service.UpdateManagedTranscriptionistsPayRates(transcriptionist); return null; }); }
		public QAReviewer[] GetManagedQAReviewersPayRates()
		{ return (QAReviewer[])call(() => service.GetManagedQAReviewersPayRates()); }
		public void UpdateManagedQAReviewerPayRates(QAReviewer qaReviewer)
		{ call(() => { service.UpdateManagedQAReviewerPayRates(qaReviewer); return null; }); }
		public string getMyProductivity(ProductivitySearchCriteria criteria)
		{ return (string)call(() => service.getMyProductivity(criteria)); }
			public Account GetUserAccount()
		{ return (Account)call(() => service.GetUserAccount()); }
		public Voice GetVoice(int voiceId)
		{ return (Voice)call(() => service.GetVoice(voiceId)); }
		public Voice GetVoiceNotesAndHistory(Voice voice)
		{ return (Voice)call(() => service.GetVoiceNotesAndHistory(voice)); }
		public Voice AddVoiceNote(Voice voice, VoiceNote note)
		{ return (Voice)call(() => service.AddVoiceNote(voice, note)); }
		/// <summary>
		/// These voice operations send the whole array in one call and return one status array; a
		/// node-down failure resends the whole batch on the next node.
		/// </summary>
		public VoiceRequestStatus[] SelectVoices(Voice[] voices)
		{ return (VoiceRequestStatus[])call(() => service.SelectVoices(voices)); }
		public VoiceRequestStatus[] AutoSelectVoice()
		{ return (VoiceRequestStatus[])call(() => service.AutoSelectVoice()); }
		public VoiceRequestStatus[] ReserveVoices(Voice[] voices, int destinationId)
		{ return (VoiceRequestStatus[])call(() => service.ReserveVoices(voices, destinationId)); }
		public VoiceRequestStatus[] SuspendVoices(Voice[] voices)
		{ return (VoiceRequestStatus[])call(() => service.SuspendVoices(voices)); }
		public VoiceRequestStatus[] CompleteVoices(Voice[] voices)
		{ return (VoiceRequestStatus[])call(() => service.CompleteVoices(voices)); }
		public VoiceRequestStatus[] SendVoicesToQA(Voice[] voices)
		{ return (VoiceRequestStatus[])call(() => service.SendVoicesToQA(voices)); }
		public VoiceRequestStatus[] ReturnVoicesToPool(Voice[] voices)
		{ return (VoiceRequestStatus[])call(() => service.ReturnVoicesToPool(voices)); }
		public VoiceRequestStatus[] ReturnVoicesToTelsarix(Voice[] voices)
		{ return (VoiceRequestStatus[])call(() => service.ReturnVoicesToTelsarix(voices)); }
		public VoiceRequestStatus[] IncompleteVoices(Voice[] voices, VoiceNote note, int incompleteDestination)
		{ return (VoiceRequestStatus[])call(() => service.IncompleteVoices(voices, note, incompleteDestination)); }
		/// <summary>
		/// The new values go to the server as strings, exactly as given.
		/// </summary>
		public VoiceRequestStatus[] UpdateVoices(Voice[] voices, string newVoiceWorktype, string newPhysicianId, string newPriority, string newMRN)
		{ return (VoiceRequestStatus[])call(() => service.UpdateVoices(voices, newVoiceWorktype, newPhysicianId, newPriority, newMRN)); }
		public Voice[] SearchVoices(VoiceSearchCriteria criteria, bool includeCompleted)
		{ return (Voice[])call(() => service.SearchVoices(criteria, includeCompleted)); }
		/// <summary>
		/// includeDuplicates is passed through to the server unchanged.
		/// </summary>
		public Physician[] GetDictatingPhysicians(TransAccount[] transAccounts, bool includeDuplicates)
		{ return (Physician[])call(() => service.GetDictatingPhysicians(transAccounts, includeDuplicates)); }
		public Account CreateAccount(Account account)
		{ return (Account)call(() => service.CreateAccount(account)); }
		public void CreateReferringAccountAssociation(Account account, AccountRouting[] routings)
		{ call(() => { service.CreateReferringAccountAssociation(account, routings); return null; }); }
		public Account[] SearchAccounts(AccountSearchCriteria criteria)
		{ return (Account[])call(() => service.SearchAccounts(criteria)); }
		public Transcriptionist[] GetManagedTranscriptionists()
		{ return (Transcriptionist[])call(() => service.GetManagedTranscriptionists()); }
		public Intercept[] GetInterceptThresholds()
		{ return (Intercept[])call(() => service.GetInterceptThresholds()); }
		/// <summary>
		/// The thresholds are sent through call like any other operation, with the same reconnect
		/// and retry.
		/// </summary>
		public void SetInterceptThresholds(Intercept[] intercepts)
		{ call(() => { service.SetInterceptThresholds(intercepts); return null; }); }
	}
}
