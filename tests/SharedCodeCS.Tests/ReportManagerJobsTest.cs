using System;
using System.Collections;
using System.IO;
using System.Threading;
using NUnit.Framework;
using IxneLia.WordController2;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.SharedCodeCS.Entity.Tests
{
	/// <summary>
	/// Managers.Initialize joins the managers, and a download ground through Managers reaches
	/// the account and report managers.
	/// </summary>
	[TestFixture]
	public class ManagersTest : EntityServerTest
	{
		protected override bool ReportsNeeded
		{
			get { return true; }
		}

		[Test]
		public void InitializeJoinsAndGrindReachesManagers()
		{
			Assert.AreSame(Managers.TransAccountManager, Managers.ReportManager.TransAccountManager);
			Assert.AreSame(Managers.TransAccountManager, Managers.VoiceManager.TransAccountManager);

			SignIn("qa", "qa123");
			Assert.AreEqual("GENHOSP", Managers.TransAccountManager.GetTransAccount("GENHOSP").TransAccount.name);
			Assert.AreEqual(2, Managers.TransAccountManager.GetTransAccounts(Util.RoleFilter.QAReviewer).Count);
			Assert.AreEqual(Download().QAManagementReports.Count, Managers.ReportManager.QAManagementReportView.Count);
			Assert.IsTrue(Managers.ReportManager.QAManagementReportView.Count > 0);
		}

		/// <summary>
		/// An account's preferences are saved to its folder and loaded back.
		/// </summary>
		[Test]
		public void AccountsSavedAndLoaded()
		{
			string directory = System.IO.Path.Combine(TemporaryDirectory, "Accounts");
			SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount("GENHOSP");
			sta.AlwaysSubmitAsIncomplete = true;
			sta.Templates.DefaultTemplateFilename = "genhosp.dot";
			Managers.TransAccountManager.SaveToPersistence(directory);
			sta.AlwaysSubmitAsIncomplete = false;
			sta.Templates.DefaultTemplateFilename = null;
			Managers.TransAccountManager.LoadFromPersistence(directory);
			Assert.IsTrue(sta.AlwaysSubmitAsIncomplete);
			Assert.AreEqual("genhosp.dot", sta.Templates.DefaultTemplateFilename);
		}

		/// <summary>
		/// The announcement manager tells its listeners of announcements new since the last
		/// download only.
		/// </summary>
		[Test]
		public void NewAnnouncements()
		{
			Announcements.AnnouncementManager manager = new Announcements.AnnouncementManager();
			int raised = 0;
			manager.NewAnnouncements += delegate { raised++; };
			Downloads.DownloadBatch batch = Download();
			Assert.IsTrue(batch.announcements.Length > 0);
			manager.Grind(batch);
			manager.Grind(batch);
			Assert.AreEqual(1, raised);
			Assert.AreEqual(batch.announcements.Length, manager.Announcements.Count);
		}

		/// <summary>
		/// Orders to cancel are matched against the server and filed by outcome: in use by a report,
		/// or not found.
		/// </summary>
		[Test]
		public void CancelOrders()
		{
			global::SharedCodeCS.Entity.Orders.OrdersManager orders = Managers.OrdersManager;
			orders.ListCustomCancelOrderData.Clear();
			orders.ListCustomCancelOrderData.Add(new global::SharedCodeCS.Entity.Orders.CancelOrderData { FirstName = "Alan", LastName = "Grant", MRN = "100001", OrderDOS = "12/01/2026" });
			orders.ListCustomCancelOrderData.Add(new global::SharedCodeCS.Entity.Orders.CancelOrderData { FirstName = "Alan", LastName = "Grant", MRN = "999999", OrderDOS = "12/01/2026" });
			new global::SharedCodeCS.Entity.Orders.AsynchProcessCancelOrder { TransWrapper = new WebService.TransWrapper(), OrdersManager = orders }.DoCall();
			// Order 3001 is used by a report of the seed.
			Assert.AreEqual("3001", orders.listOrderInUseOrderData[orders.listOrderInUseOrderData.Count - 1].OrderId);
			Assert.AreEqual("999999", orders.listNotFoundOrderData[orders.listNotFoundOrderData.Count - 1].MRN);
		}
	}

	/// <summary>
	/// The report jobs through ReportManager against the server and Word stand-ins: a local
	/// report is made for a selected voice from its account's template, then submitted, sent to
	/// QA and taken through the QA steps by the reviewer.
	/// </summary>
	[TestFixture]
	public class ReportManagerJobsTest : EntityServerTest
	{
		protected override bool ReportsNeeded
		{
			get { return true; }
		}

		private ReportManager ReportManager
		{
			get { return Managers.ReportManager; }
		}

		[TestFixtureSetUp]
		public override void TestFixtureSetUp()
		{
			base.TestFixtureSetUp();
			ReportManager.LocalReports.ReportDirectory = Path.Combine(TemporaryDirectory, "LocalReports");
			ReportManager.WordController = WordControllerFactory.getWordController();
			Managers.TransAccountManager.Start();
			ReportManager.Start();
		}

		/// <summary>
		/// A new local report for the voice, from the first template of its account.
		/// </summary>
		private SuperReport LocalReport(SuperVoice sv)
		{
			SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount(sv.Voice.transAccount);
			AsynchRequestHandlerGetTemplates templates = (AsynchRequestHandlerGetTemplates)sta.Templates.GetList();
			templates.DoCall();
			string template = ((Template)templates.Result[0]).filename;
			SuperReport sr = new SuperReport(new ReportEx { transAccount = sv.Voice.transAccount, voice = sv.Voice, dictating = sv.Voice.dictatingPhysician, patient = new Patient { mrn = sv.Voice.mrn }, order = new Order { dateOfService = IxneLia.SharedCodeCS.Util.DateUtil.MakeOracleDateString(DateTime.Now) } });
			ReportManager.CreateLocalReport(null, template, sr, sv, false, true, true).DoCall();
			return sr;
		}

		/// <summary>
		/// The server's newest report of the voice.
		/// </summary>
		private SuperReport ServerReport(SuperVoice sv)
		{
			AsynchRequestHandlerGetReportsByVoiceId arh = ReportManager.GetReportsByVoiceId(sv.VoiceId);
			arh.DoCall();
			SuperReport newest = null;
			foreach (SuperReport sr in arh.Result)
				if (newest == null || Convert.ToInt32(sr.ReportEx.id) > Convert.ToInt32(newest.ReportEx.id))
					newest = sr;
			return newest;
		}

		[Test]
		public void CreateLocalReportAndLoad()
		{
			SignIn(UserNameIxnelia, PasswordIxnelia);
			SuperVoice sv = SelectedVoice();
			SuperReport sr = LocalReport(sv);
			Assert.IsTrue(File.Exists(sr.WordDocumentFilename));
			Assert.IsTrue(ReportManager.LocalReports.Contains(sr));
			Assert.IsTrue(sv.LocalSuperReports.Contains(sr));
			Assert.AreEqual(Managers.UserId.ToString(), sr.ReportEx.transcriptionist.id);

			// The report information travels in the document: loading the folder finds it again.
			ReportManager.LocalReports.Clear();
			ReportManager.LocalReports.Load().DoCall();
			SuperReport loaded = (SuperReport)ReportManager.LocalReports[sr.WordDocumentFilename];
			Assert.AreEqual(sv.VoiceId, loaded.ReportEx.voice.voiceId);

			File.Delete(sr.WordDocumentFilename);
			ReportManager.LocalReports.Clear();
			Recycle(sv);
		}

		private void Submit(SuperReport.SubmissionStatuses status, string serverStatus)
		{
			SignIn(UserNameIxnelia, PasswordIxnelia);
			SuperVoice sv = SelectedVoice();
			SuperReport sr = LocalReport(sv);
			sr.SubmissionStatus = status;
			ReportManager.SubmitReportsSync(new ArrayList { sr }).DoCall();
			Assert.IsFalse(ReportManager.LocalReports.Contains(sr));
			Assert.IsFalse(File.Exists(sr.WordDocumentFilename));
			Assert.AreEqual(serverStatus, ServerReport(sv).ReportEx.status);
			Recycle(sv);
		}

		[Test]
		public void SubmitComplete()
		{
			Submit(SuperReport.SubmissionStatuses.Complete, "Complete");
		}

		[Test]
		public void SubmitIncomplete()
		{
			Submit(SuperReport.SubmissionStatuses.Incomplete, "Incomplete");
		}

		/// <summary>
		/// A report flagged ready is sent by the background submitter before its file goes.
		/// </summary>
		[Test]
		public void SubmitInBackground()
		{
			SignIn(UserNameIxnelia, PasswordIxnelia);
			SuperVoice sv = SelectedVoice();
			SuperReport sr = LocalReport(sv);
			sr.SubmissionState = SuperReport.SubmissionStates.ReadyForSubmit;
			for (int i = 0; i < 100 && ReportManager.LocalReports.Contains(sr); i++)
				Thread.Sleep(100);
			Assert.IsFalse(File.Exists(sr.WordDocumentFilename));
			Assert.AreEqual("Complete", ServerReport(sv).ReportEx.status);
			Recycle(sv);
		}

		/// <summary>
		/// As the transcriptionist, sends a new report of a voice to the QA pool; then, as the
		/// reviewer, finds it in the QA pool view.
		/// </summary>
		private SuperReport InQAPool(out SuperVoice sv)
		{
			SignIn(UserNameIxnelia, PasswordIxnelia);
			sv = SelectedVoice();
			ReportManager.SubmitToQAPool(new ArrayList { LocalReport(sv) }).DoCall();
			Assert.AreEqual(SuperVoice.Statuses.QA, ServerVoiceStatus(sv));
			SignIn("qa", "qa123");
			SuperReport sent = ServerReport(sv);
			Assert.IsTrue(ReportManager.QAPoolReportView.Contains(sent.Report.globalTelsarixReportId), "the report is not in the QA pool");
			return (SuperReport)ReportManager.QAPoolReportView[sent.Report.globalTelsarixReportId];
		}

		private SuperVoice.Statuses ServerVoiceStatus(SuperVoice sv)
		{
			AsynchRequestHandlerGetVoice arh = VoiceManager.GetVoice(Convert.ToInt32(sv.VoiceId));
			arh.DoCall();
			return arh.Result.Status;
		}

		private SuperReport Selected(out SuperVoice sv)
		{
			SuperReport sr = InQAPool(out sv);
			ReportManager.SelectForQA(new ArrayList { sr }).DoCall();
			Assert.IsTrue(ReportManager.QAReviewerInBoxView.Contains(sr.Report.globalTelsarixReportId));
			Assert.IsFalse(ReportManager.QAPoolReportView.Contains(sr.Report.globalTelsarixReportId));
			return sr;
		}

		private void RecycleAsTranscriptionist(SuperVoice sv)
		{
			SignIn(UserNameIxnelia, PasswordIxnelia);
			Recycle(sv);
		}

		[Test]
		public void SelectForQAAndReturnToPool()
		{
			SuperVoice sv;
			SuperReport sr = Selected(out sv);
			ReportManager.ReturnToQAPool(new ArrayList { sr }).DoCall();
			Assert.IsTrue(ReportManager.QAPoolReportView.Contains(sr.Report.globalTelsarixReportId));
			Assert.IsFalse(ReportManager.QAReviewerInBoxView.Contains(sr.Report.globalTelsarixReportId));
			RecycleAsTranscriptionist(sv);
		}

		[Test]
		public void MarkAsComplete()
		{
			SuperVoice sv;
			SuperReport sr = Selected(out sv);
			ReportManager.MarkAsComplete(new ArrayList { sr }).DoCall();
			Assert.IsFalse(ReportManager.QAReviewerInBoxView.Contains(sr.Report.globalTelsarixReportId));
			Assert.AreEqual("Complete", ServerReport(sv).ReportEx.status);
			RecycleAsTranscriptionist(sv);
		}

		[Test]
		public void SendToMT()
		{
			SuperVoice sv;
			SuperReport sr = Selected(out sv);
			ReportManager.SendToMT(new ArrayList { sr }, 101, "Maria", "Thompson").DoCall();
			Assert.IsFalse(ReportManager.QAReviewerInBoxView.Contains(sr.Report.globalTelsarixReportId));
			Assert.AreEqual(SuperReport.ReportStatusReviewed, ServerReport(sv).ReportEx.status);
			RecycleAsTranscriptionist(sv);
		}

		/// <summary>
		/// QA management rejects the report; it comes back to the transcriptionist's rejected
		/// reports.
		/// </summary>
		[Test]
		public void Reject()
		{
			SuperVoice sv;
			SuperReport sr = InQAPool(out sv);
			ReportManager.RejectReport(new ArrayList { sr }, "Wrong patient").DoCall();
			RecycleAsTranscriptionist(sv);
			Assert.IsTrue(ReportManager.RejectedReportsView.Contains(sr.Report.globalTelsarixReportId));
			// The next download's copy of the report replaces the one already listed.
			Assert.AreSame(Download().RejectedReports[sr.Report.globalTelsarixReportId], ReportManager.RejectedReportsView[sr.Report.globalTelsarixReportId]);
		}
	}
}
