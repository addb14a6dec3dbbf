// Stand-in for the transcription web service (see Host.cs): reports, their QA review and QA management.
// Report status: Complete, Incomplete, Review (QA pool), Reviewing (with a QA reviewer), Reviewed (back to the
// transcriptionist), Rejected (back to the transcriptionist with a reason), QAManagement (waits for QA management).
// QATypeIndicator: 0 request, 1 intercept, 2 reject, 3 QA management.
using System;
using System.Collections;
using System.Reflection;
using System.Web.Services;
using System.Web.Services.Protocols;
using IxneLia;

namespace TranscriptionServer
{
	public partial class TranscriptionService
	{
		public const string Complete = "Complete", Incomplete = "Incomplete", Review = "Review", Reviewing = "Reviewing",
			Reviewed = "Reviewed", Rejected = "Rejected", QAManagement = "QAManagement";
		public const int Request = 0, Intercepted = 1, Reject = 2, Management = 3;
		private static readonly string[] ServerFields = { "id", "transId", "globalTelsarixTransId", "globalTelsarixReportId", "status",
			"currentQAReviewer", "originalQAReviewer", "QATypeIndicator", "scorecardStatus", "reportCreationDate", "lastModifiedDate",
			"reportNotes", "interceptCount", "transcriptionist", "originalTranscriptionist" };

		#region Lookups
		/// <summary>The stored report that a client's copy names; a copy without an id is a new report.</summary>
		private static Document Stored(ReportFeedback r)
		{
			Store.Required(r, "Report");
			return Store.Report(r.id ?? r.globalTelsarixReportId);
		}

		private static Document Stored(Report r)
		{
			Store.Required(r, "Report");
			return Store.Report(r.id ?? r.globalTelsarixReportId);
		}

		private static bool Is(object person, User u)
		{
			if (person == null || u == null) return false;
			return (string)person.GetType().GetField("id").GetValue(person) == u.Id.ToString();
		}

		private static bool Reviewer(User me, string account)
		{
			return Store.Accounts(me.relationships.QAReviewerUR).Contains(account) || Store.Accounts(me.relationships.QAManagementUR).Contains(account);
		}

		/// <summary>The transcriptionist of a report, its QA reviewers and the account's managers may change it.</summary>
		private static void MayChange(Document d, User me)
		{
			ReportEx r = d.report;
			if (Is(r.transcriptionist, me) || Reviewer(me, r.transAccount) || Store.Accounts(me.relationships.transcriptionManagerUR).Contains(r.transAccount))
				return;
			throw Store.Fault(Store.InvalidPermissions, "No permission on report " + r.id);
		}

		private static ReportEx[] List(Predicate<Document> p)
		{
			ArrayList a = new ArrayList();
			foreach (Document d in Store.Reports)
				if (p(d))
					a.Add(d.report);
			return (ReportEx[])a.ToArray(typeof(ReportEx));
		}

		private static Report Plain(ReportEx x)
		{
			Report r = new Report();
			r.id = x.id; r.globalTelsarixReportId = x.globalTelsarixReportId; r.status = x.status; r.transAccount = x.transAccount;
			r.patient = x.patient; r.transcriptionist = x.transcriptionist; r.voice = x.voice;
			return r;
		}

		/// <summary>A report of one of the patients: by MRN or global patient id; without either, by the names given (as the patient search matches them).</summary>
		private static bool ForPatients(Document d, Patient[] patients)
		{
			foreach (Patient p in patients ?? new Patient[0])
				if (d.report.patient != null && ((p.mrn != null && p.mrn == d.report.patient.mrn) || (p.telsarixGlobalPatientId != null && p.telsarixGlobalPatientId == d.report.patient.telsarixGlobalPatientId)
					|| (String.IsNullOrEmpty(p.mrn) && p.telsarixGlobalPatientId == null && (p.lastName + p.firstName + p.middleName) != ""
						&& Match(p.lastName, d.report.patient.lastName) && Match(p.firstName, d.report.patient.firstName) && Match(p.middleName, d.report.patient.middleName))))
					return true;
			return false;
		}
		#endregion

		#region Changes
		/// <summary>
		/// Takes the client's copy of a report: a new one (no id) is created for the signed-in transcriptionist, an
		/// existing one gets the client's fields except those that the server keeps. The document is stored unpacked.
		/// </summary>
		private static Document Save(ReportEx r, byte[] doc, User me)
		{
			Store.Required(r, "Report");
			if (r.voice != null && Store.FindVoice(r.voice.voiceId) == null)
				throw Store.Fault(Store.IdDoesNotExist, "Voice " + r.voice.voiceId + " does not exist");
			Document d;
			if (String.IsNullOrEmpty(r.id))
			{
				Store.Client(r.transAccount);
				if (!Store.Accounts(me.relationships.transcriptionistUR).Contains(r.transAccount) && !Reviewer(me, r.transAccount))
					throw Store.Fault(Store.InvalidPermissions, "No permission on trans account " + r.transAccount);
				d = new Document();
				d.report = new ReportEx();
				d.report.id = d.report.globalTelsarixReportId = Store.NewId();
				d.report.transId = d.report.globalTelsarixTransId = Store.NewId();
				d.report.reportCreationDate = Store.Now();
				d.report.transcriptionist = d.report.originalTranscriptionist = Store.Transcriptionist(me);
				Store.Reports.Add(d);
			}
			else
			{
				d = Stored(r);
				MayChange(d, me);
			}
			foreach (FieldInfo f in typeof(ReportEx).GetFields())
				if (Array.IndexOf(ServerFields, f.Name) < 0 && f.GetValue(r) != null)
					f.SetValue(d.report, f.GetValue(r));
			Store.Link(d.report);
			if (doc != null)
				d.bytes = Store.Unzip(doc);
			d.report.lastModifiedDate = Store.Now();
			return d;
		}

		/// <summary>
		/// Moves a report to a status and, where it ends or goes to QA, its voice along. The voice's end date is when it
		/// left its transcriptionist: a voice already in QA or completed keeps the end date it has.
		/// </summary>
		private static void Status(Document d, string status, User me)
		{
			d.report.status = status;
			d.report.lastModifiedDate = Store.Now();
			Dictation v = d.report.voice == null ? null : Store.FindVoice(d.report.voice.voiceId);
			if (v == null) return;
			bool ended = v.voice.status == Store.QA || v.voice.status == Store.Completed;
			if (status == Complete || status == Incomplete)
			{
				v.voice.incompleted = status == Incomplete;
				d.report.reportCompletionDate = Store.Now();
				if (!ended) v.voice.endDate = d.report.reportCompletionDate;
				Store.Act(v, Store.Completed, "Report " + status.ToLower(), me);
			}
			else if (status == Review || status == Reviewing)
			{
				if (!ended) v.voice.endDate = Store.Now();
				Store.Act(v, Store.QA, "Report sent to QA", me);
			}
		}

		private static void ToReviewer(Document d, int qaUserId, User me)
		{
			User qa = Store.FindUser(qaUserId.ToString());
			if (qa == null || qa.relationships.QAReviewerUR == null)
				throw Store.Fault(Store.IdDoesNotExist, "QA reviewer " + qaUserId + " does not exist");
			if (d.report.currentQAReviewer != null) d.report.originalQAReviewer = d.report.currentQAReviewer;
			d.report.currentQAReviewer = Store.Reviewer(qa);
			Status(d, Reviewing, me);
		}

		/// <summary>A completed report of an intercepted transcriptionist goes to the QA pool instead (threshold n: every n-th report).</summary>
		private static bool Intercept(Document d)
		{
			Client c = Store.FindClient(d.report.transAccount);
			if (c == null || c.account.isInterceptionEnabled != 1) return false;
			foreach (Intercept i in Store.Intercepts)
			{
				if (i.transAccount != d.report.transAccount || d.report.transcriptionist == null || i.transcriptionist.id != d.report.transcriptionist.id) continue;
				if (i.dictating != null && (d.report.dictating == null || i.dictating.id != d.report.dictating.id)) continue;
				if (i.interceptThreshold <= 0) continue;
				d.report.interceptCount++;
				if (d.report.interceptCount % i.interceptThreshold != 0) continue;
				d.report.QATypeIndicator = Intercepted;
				d.interceptCard = Card(d);
				return true;
			}
			return false;
		}

		private static ScoreCard Card(Document d)
		{
			ScoreCard c = new ScoreCard();
			c.transID = Convert.ToInt32(d.report.globalTelsarixTransId);
			c.reportID = Convert.ToInt32(d.report.id);
			c.QAType = d.report.QATypeIndicator;
			c.QAOriginalRequestDate = c.QACurrentRequestDate = Store.Now();
			if (d.report.transcriptionist != null) c.transcriptionist = c.originalMT = d.report.transcriptionist.id;
			c.scoreCardDetail = new ScoreCardDetail[0];
			return c;
		}

		private void Submit(ReportEx r, byte[] doc, string status, ScoreCard card)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Store.Required(doc, "Document");
				Document d = Save(r, doc, me);
				if (card != null)
				{
					card.transID = Convert.ToInt32(d.report.globalTelsarixTransId);
					card.reportID = Convert.ToInt32(d.report.id);
					card.QASubmissionDate = Store.Now();
					card.status = 1;
					if (d.report.QATypeIndicator == Intercepted) d.interceptCard = card;
					else if (d.report.QATypeIndicator == Reject) d.rejectCard = card;
					else d.requestCard = card;
					d.report.scorecardStatus = 1;
				}
				if (status == Complete && d.report.currentQAReviewer == null && Intercept(d))
					Status(d, Review, me);
				else
					Status(d, status, me);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void submitReportComplete(ReportEx report, byte[] document) { Submit(report, document, Complete, null); }

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void submitReportInComplete(ReportEx report, byte[] document) { Submit(report, document, Incomplete, null); }

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void submitReportCompleteWithScorecard(ReportEx report, byte[] document, ScoreCard scoreCard)
		{
			Submit(report, document, Complete, (ScoreCard)Store.Required(scoreCard, "Scorecard"));
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void submitReportInCompleteWithScorecard(ReportEx report, byte[] document, ScoreCard scoreCard)
		{
			Submit(report, document, Incomplete, (ScoreCard)Store.Required(scoreCard, "Scorecard"));
		}

		/// <summary>Sends the report to QA: to the pool of its account (qaUserId 0) or to that reviewer.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void submitReportforQA(ReportEx report, byte[] document, int qaUserId)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Document d = Save(report, document, me);
				if (d.requestCard == null) d.requestCard = Card(d);
				if (qaUserId == 0) { d.report.currentQAReviewer = null; Status(d, Review, me); }
				else ToReviewer(d, qaUserId, me);
			}
		}

		private delegate void ReportAction(Document d, User me);

		private void OnReport(ReportFeedback r, bool qa, ReportAction action)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Document d = Stored(r);
				if (qa && !Reviewer(me, d.report.transAccount))
					throw Store.Fault(Store.InvalidPermissions, "Not a QA reviewer of " + d.report.transAccount);
				MayChange(d, me);
				action(d, me);
			}
		}

		/// <summary>A reviewer takes a report from the QA pool.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void selectReportForQA(ReportEx report, int userId)
		{
			OnReport(report, true, delegate (Document d, User me)
			{
				if (d.report.status != Review)
					throw Store.Fault(Store.InvalidPermissions, "Report " + d.report.id + " is not in the QA pool");
				ToReviewer(d, userId, me);
			});
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void reserveForQA(ReportEx report, int qaUserId)
		{
			OnReport(report, true, delegate (Document d, User me) { ToReviewer(d, qaUserId, me); });
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void ReturnToQAPool(ReportEx report)
		{
			OnReport(report, true, delegate (Document d, User me) { d.report.currentQAReviewer = null; Status(d, Review, me); });
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void sendReportComplete(ReportEx report)
		{
			OnReport(report, true, delegate (Document d, User me) { Status(d, Complete, me); });
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void sendReportInComplete(ReportEx report)
		{
			OnReport(report, true, delegate (Document d, User me) { Status(d, Incomplete, me); });
		}

		/// <summary>Sends the reviewed report to the transcriptionist that the client set on it.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void sendReporttoMT(ReportEx report)
		{
			OnReport(report, true, delegate (Document d, User me)
			{
				User mt = Store.FindUser(report.transcriptionist == null ? null : report.transcriptionist.id);
				if (mt == null)
					throw Store.Fault(Store.NotEnoughInformation, "Transcriptionist is missing");
				d.report.transcriptionist = Store.Transcriptionist(mt);
				Status(d, Reviewed, me);
			});
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void submitReporttoMT(ReportEx report, byte[] document)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Store.Required(document, "Document");
				Document d = Save(report, document, me);
				Status(d, Reviewed, me);
			}
		}

		private void ToOtherReviewer(ReportEx report, byte[] document, int qaUser, ScoreCard card)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Store.Required(document, "Document");
				Document d = Save(report, document, me);
				if (card != null) { card.QASubmissionDate = Store.Now(); d.requestCard = card; d.report.scorecardStatus = 1; }
				ToReviewer(d, qaUser, me);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void submitReporttoQAReviewerWithScore(ReportEx report, byte[] document, int qaUserId, ScoreCard scoreCard)
		{
			ToOtherReviewer(report, document, qaUserId, (ScoreCard)Store.Required(scoreCard, "Scorecard"));
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void submitReporttoQAReviewerWithoutScore(ReportEx report, byte[] document, int qaUserId)
		{
			ToOtherReviewer(report, document, qaUserId, null);
		}

		/// <summary>QA management hands a report waiting for its decision to a reviewer as a reject review.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void SendQAReviewerForRejectReport(ReportEx report, int qaUserId)
		{
			OnReport(report, true, delegate (Document d, User me)
			{
				d.report.QATypeIndicator = Reject;
				d.rejectCard = Card(d);
				ToReviewer(d, qaUserId, me);
			});
		}

		/// <summary>QA management rejects the report back to its transcriptionist with a reason.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void RejectReport(Report report, string reason)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Document d = Stored(report);
				if (!Store.Accounts(me.relationships.QAManagementUR).Contains(d.report.transAccount))
					throw Store.Fault(Store.InvalidPermissions, "No QA management permission on " + d.report.transAccount);
				d.qaReason = (string)Store.Required(reason, "Reason");
				d.report.QATypeIndicator = Management;
				d.report.currentQAReviewer = null;
				Status(d, Rejected, me);
			}
		}

		/// <summary>The reason stored for the transcription: QA management's reject reason, else the MT scorecard notes.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public string getQAReason(int qaTypeIndicator, int transId)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Document d = Store.ReportByTrans(transId);
				return (qaTypeIndicator == Management || qaTypeIndicator == Reject ? d.qaReason : d.report.MTScoreCardNotes) ?? "";
			}
		}

		private ScoreCard Scorecard(int transId, int kind)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Document d = Store.ReportByTrans(transId);
				ScoreCard c = kind == Intercepted ? d.interceptCard : kind == Reject ? d.rejectCard : d.requestCard;
				if (c == null)
				{
					c = Card(d);
					c.QAType = kind;
				}
				return c;
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ScoreCard getReportRequestScorecard(int transId) { return Scorecard(transId, Request); }

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ScoreCard getReportInterceptScorecard(int transId) { return Scorecard(transId, Intercepted); }

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ScoreCard getReportRejectScorecard(int transId) { return Scorecard(transId, Reject); }

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public QAReviewer[] GetManagedQAReviewers()
		{
			lock (Store.Sync)
			{
				ArrayList a = new ArrayList();
				foreach (User u in Store.Managed(Store.Me()))
					if (u.relationships.QAReviewerUR != null)
						a.Add(Store.Reviewer(u));
				return (QAReviewer[])a.ToArray(typeof(QAReviewer));
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public QAReviewer[] GetQAReviewers(TransAccount transAccount)
		{
			lock (Store.Sync)
			{
				Store.Me();
				string name = Store.Client(transAccount == null ? null : transAccount.name).account.name;
				ArrayList a = new ArrayList();
				foreach (User u in Store.Users)
					if (Store.Accounts(u.relationships.QAReviewerUR).Contains(name))
						a.Add(Store.Reviewer(u));
				return (QAReviewer[])a.ToArray(typeof(QAReviewer));
			}
		}
		#endregion

		#region Report lists of the download
		/// <summary>The QA pool of the user's review accounts, the reports with him as reviewer, and his own reports in QA or reviewed.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ReportEx[] getQAReports()
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				return List(d => (d.report.status == Review && Store.Accounts(me.relationships.QAReviewerUR).Contains(d.report.transAccount))
					|| ((d.report.status == Reviewing || d.report.status == Reviewed) && Is(d.report.currentQAReviewer, me))
					|| ((d.report.status == Review || d.report.status == Reviewing || d.report.status == Reviewed) && Is(d.report.transcriptionist, me)));
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public int getQAReportsCount() { return getQAReports().Length; }

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ReportEx[] getRejectedReports()
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				return List(d => d.report.status == Rejected && Is(d.report.transcriptionist, me));
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public int getRejectedReportsCount() { return getRejectedReports().Length; }

		/// <summary>Every report in QA (waiting, in review, reviewed, waiting for QA management) of the accounts the user manages for QA.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ReportEx[] getQAManagementReports()
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				return List(d => (d.report.status == Review || d.report.status == Reviewing || d.report.status == Reviewed || d.report.status == QAManagement)
					&& Store.Accounts(me.relationships.QAManagementUR).Contains(d.report.transAccount));
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public int getQAManagementReportsCount() { return getQAManagementReports().Length; }
		#endregion

		#region Reports
		/// <summary>The server's current copy of the report; null for a report that the server does not hold yet (no id).</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ReportEx getReportInformationEx(ReportEx report)
		{
			lock (Store.Sync)
			{
				Store.Me();
				if (report == null || (String.IsNullOrEmpty(report.id) && String.IsNullOrEmpty(report.globalTelsarixReportId))) return null;
				return Stored(report).report;
			}
		}

		/// <summary>The report's stored Word document; reportFormat 6 (Word's rich text format) gives its text as RTF.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public byte[] getReportFile(int reportId, string transAccount, int reportFormat)
		{
			lock (Store.Sync)
			{
				Store.Me();
				Document d = Store.Report(reportId.ToString());
				if (transAccount != null && transAccount != d.report.transAccount)
					throw Store.Fault(Store.IdDoesNotExist, "Report " + reportId + " is not in " + transAccount);
				return reportFormat == 6 ? Rtf(d.bytes) : d.bytes;
			}
		}

		/// <summary>The text of a Word stand-in document (after its "text" line; zipped when it starts with "PK") as plain RTF.</summary>
		private static byte[] Rtf(byte[] document)
		{
			string content = document.Length > 1 && document[0] == 'P' && document[1] == 'K'
				? new System.IO.StreamReader(new System.IO.Compression.ZipArchive(new System.IO.MemoryStream(document)).GetEntry("document").Open()).ReadToEnd()
				: System.Text.Encoding.UTF8.GetString(document);
			int at = content.IndexOf("\ntext\n");
			System.Text.StringBuilder rtf = new System.Text.StringBuilder(@"{\rtf1\ansi ");
			foreach (char c in at < 0 ? content : content.Substring(at + 6))
				rtf.Append(c == '\n' ? @"\par " : c == '\\' || c == '{' || c == '}' ? "\\" + c : c > 127 ? @"\u" + (short)c + "?" : c.ToString());
			return System.Text.Encoding.ASCII.GetBytes(rtf.Append("}").ToString());
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ReportEx[] getReportsExVoiceIdWithAllStatus(string voiceId)
		{
			lock (Store.Sync)
			{
				Store.Me();
				return List(d => d.report.voice != null && d.report.voice.voiceId == voiceId);
			}
		}

		/// <summary>Reports of the given accounts (else every account of the user) and patients, at most maxRecords (300 when 0).</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ReportEx[] SearchReportsEx(ReportSearchCriteria criteria)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Store.Required(criteria, "Search criteria");
				ArrayList mine = new ArrayList();
				foreach (UserRelationship ur in new UserRelationship[] { me.relationships.transcriptionistUR, me.relationships.transcriptionManagerUR,
					me.relationships.QAReviewerUR, me.relationships.QAManagementUR, me.relationships.medicalRecordManagerUR, me.relationships.clinicalUR })
					mine.AddRange(Store.Accounts(ur));
				ArrayList accounts = criteria.searchAccounts == null || criteria.searchAccounts.Length == 0 ? mine : new ArrayList(criteria.searchAccounts);
				ReportEx[] all = List(d => accounts.Contains(d.report.transAccount) && mine.Contains(d.report.transAccount)
					&& (criteria.searchPatients == null || criteria.searchPatients.Length == 0 || ForPatients(d, criteria.searchPatients)));
				int max = criteria.maxRecords > 0 ? criteria.maxRecords : 300;
				return all.Length <= max ? all : (ReportEx[])new ArrayList(all).GetRange(0, max).ToArray(typeof(ReportEx));
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public Report[] getPatientReports(Patient[] patients)
		{
			lock (Store.Sync)
			{
				Store.Me();
				ArrayList a = new ArrayList();
				foreach (ReportEx r in List(d => d.report.status == Complete && ForPatients(d, patients)))
					a.Add(Plain(r));
				return (Report[])a.ToArray(typeof(Report));
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ReportEx[] getPatientReportsWithAllStatus(Patient[] patients)
		{
			lock (Store.Sync)
			{
				Store.Me();
				return List(d => ForPatients(d, patients));
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public ReportNote InsertReportNoteEx(Report report, ReportNote reportNote, int privacyLevel)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Document d = Stored(report);
				MayChange(d, me);
				d.notes.Add((ReportNote)Store.Required(reportNote, "Note"));
				d.report.reportNotes = (ReportNote[])d.notes.ToArray(typeof(ReportNote));
				d.report.lastNoteDate = Store.Now();
				return reportNote;
			}
		}

		/// <summary>Deletes every report of the report's transcription.</summary>
		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public void PurgeTransThread(Report report)
		{
			lock (Store.Sync)
			{
				User me = Store.Me();
				Document d = Stored(report);
				if (!Store.Accounts(me.relationships.transcriptionManagerUR).Contains(d.report.transAccount) && !Is(d.report.transcriptionist, me))
					throw Store.Fault(Store.InvalidPermissions, "No permission to purge report " + d.report.id);
				foreach (Document o in (ArrayList)Store.Reports.Clone())
					if (o.report.globalTelsarixTransId == d.report.globalTelsarixTransId)
						Store.Reports.Remove(o);
			}
		}

		[WebMethod(EnableSession = true)][SoapRpcMethod]
		public RoutingSlip[] getRoutingSlips(Report report)
		{
			lock (Store.Sync)
			{
				Store.Me();
				return Stored(report).report.routingSlips ?? new RoutingSlip[0];
			}
		}
		#endregion
	}
}
