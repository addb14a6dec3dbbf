using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.WordController2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.Tests;
using IxneLia.SharedCodeUI.Reports;

namespace IxneLia.SharedCodeUI.Tests
{
	/// <summary>
	/// The report jobs of the report list and its dialogs, against the transcription server and
	/// Word stand-ins: the dialogs run modally, and the test answers them as a user would.
	/// </summary>
	[TestFixture]
	public class ReportListJobsTest : EntityServerTest
	{
		private Form window;
		private UsrCtrlReportsGridLocalReports unsubmitted;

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
			ReportManager.LocalReports.wordController = ReportManager.WordController;
			Managers.TransAccountManager.Start();
			ReportManager.Start();
			if (Directory.Exists(Templates))
				Directory.Delete(Templates, true);
		}

		// The test's own template folders, so the templates come fresh from the server.
		private string Templates
		{
			get { return Path.Combine(TemporaryDirectory, "Templates"); }
		}

		[SetUp]
		public void ShowUnsubmitted()
		{
			SignIn(UserNameIxnelia, PasswordIxnelia);
			foreach (SuperTransAccount sta in Managers.TransAccountManager.GetTransAccounts(IxneLia.SharedCodeCS.Util.RoleFilter.Normal))
				sta.Templates.TemplateDirectory = Path.Combine(Templates, sta.TransAccount.name);
			unsubmitted = new UsrCtrlReportsGridLocalReports();
			unsubmitted.ReportView = ReportManager.LocalReports;
			window = new Form();
			window.Size = new System.Drawing.Size(1000, 400);
			unsubmitted.Dock = DockStyle.Fill;
			window.Controls.Add(unsubmitted);
			window.Show();
			Application.DoEvents();
		}

		[TearDown]
		public void CloseUnsubmitted()
		{
			unsubmitted.DestroyControl();
			foreach (Form f in new ArrayList(Application.OpenForms))
				f.Close();
			foreach (SuperReport sr in ReportManager.LocalReports)
			{
				if (ReportManager.WordController.documentOpen(sr.WordDocumentFilename))
					ReportManager.WordController.closeDocument(sr.WordDocumentFilename);
				File.Delete(sr.WordDocumentFilename);
			}
			ReportManager.LocalReports.Clear();
		}

		/// <summary>
		/// File, New Report for a selected voice: FormCreateReport checks the voice, downloads
		/// the account's templates and makes the local report, which shows in Unsubmitted.
		/// </summary>
		private SuperReport CreateReport(SuperVoice sv)
		{
			FormCreateReport form = new FormCreateReport();
			form.VoiceId = sv.Voice.voiceId;
			form.SelectedSuperTransAcc = Managers.TransAccountManager.GetTransAccount(sv.Voice.transAccount);
			UserAnswers.OnShown<FormCreateReport>(delegate(FormCreateReport f) { f.AcceptButton.PerformClick(); });
			Assert.AreEqual(DialogResult.OK, form.ShowDialog());
			Application.DoEvents();
			Assert.AreSame(sv, form.SuperVoice);
			return form.SuperReport;
		}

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

		private bool InUnsubmitted(SuperReport sr)
		{
			Application.DoEvents();
			return unsubmitted.HighlightRow(sr);
		}

		[Test]
		public void CreateReportAppearsInUnsubmitted()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr = CreateReport(sv);
			Assert.IsTrue(File.Exists(sr.WordDocumentFilename));
			Assert.IsTrue(ReportManager.LocalReports.Contains(sr));
			Assert.IsTrue(sv.LocalSuperReports.Contains(sr));
			Assert.IsTrue(InUnsubmitted(sr));
			Assert.AreSame(sr, unsubmitted.GetSelected());
			Recycle(sv);
		}

		[Test]
		public void SubmitLeavesUnsubmittedAndReachesServer()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr = CreateReport(sv);
			Assert.IsTrue(InUnsubmitted(sr));
			unsubmitted.Submit();
			Assert.IsFalse(InUnsubmitted(sr));
			Assert.IsFalse(File.Exists(sr.WordDocumentFilename));
			Assert.AreEqual("Complete", ServerReport(sv).ReportEx.status);
			Recycle(sv);
		}

		[Test]
		public void SubmitQASendsToQAPool()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr = CreateReport(sv);
			Assert.IsTrue(InUnsubmitted(sr));
			unsubmitted.SubmitQA();
			Assert.IsFalse(InUnsubmitted(sr));
			Assert.AreEqual(SuperReport.ReportStatusReview, ServerReport(sv).ReportEx.status);
			Recycle(sv);
		}

		[Test]
		public void DeleteLocalAsksFirst()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr = CreateReport(sv);
			Assert.IsTrue(InUnsubmitted(sr));
			UserAnswers.MessageBox(DialogResult.No);
			unsubmitted.DeleteLocal();
			Assert.IsTrue(File.Exists(sr.WordDocumentFilename));
			Assert.IsTrue(InUnsubmitted(sr));

			UserAnswers.MessageBox(DialogResult.Yes);
			unsubmitted.DeleteLocal();
			Assert.IsFalse(File.Exists(sr.WordDocumentFilename));
			Assert.IsFalse(ReportManager.LocalReports.Contains(sr));
			Assert.IsFalse(sv.LocalSuperReports.Contains(sr));
			Assert.IsFalse(InUnsubmitted(sr));
			Recycle(sv);
		}

		[Test]
		public void EditTextOpensTheDocumentInWord()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr = CreateReport(sv);
			ReportManager.WordController.closeDocument(sr.WordDocumentFilename);
			Assert.IsTrue(InUnsubmitted(sr));
			unsubmitted.EditText();
			Assert.IsTrue(ReportManager.WordController.documentOpen(sr.WordDocumentFilename));
			Recycle(sv);
		}

		/// <summary>
		/// The properties typed in FormCreateReport travel in the document: loading the
		/// unsubmitted reports again finds them.
		/// </summary>
		[Test]
		public void EditPropertiesWritesThemIntoTheDocument()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr = CreateReport(sv);
			Assert.IsTrue(InUnsubmitted(sr));
			UserAnswers.OnShown<FormCreateReport>(delegate(FormCreateReport f)
			{
				((TextBox)f.Controls.Find("txtMrn", true)[0]).Text = "MRN-EDITED";
				f.AcceptButton.PerformClick();
			});
			unsubmitted.EditProperties();
			ReportManager.WordController.closeDocument(sr.WordDocumentFilename);

			ReportManager.LocalReports.Clear();
			ReportManager.LocalReports.Load().DoCall();
			SuperReport loaded = (SuperReport)ReportManager.LocalReports[sr.WordDocumentFilename];
			Assert.AreEqual("MRN-EDITED", loaded.ReportEx.patient.mrn);
			Recycle(sv);
		}

		/// <summary>
		/// File, New Report without a voice id, for the account's default dictating physician:
		/// the report is found again when the unsubmitted reports are loaded at the next start.
		/// </summary>
		[Test]
		public void ReportWithoutVoiceLoadsAgain()
		{
			SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount("GENHOSP");
			Physician preferred = sta.DictatingPhysicians.DefaultDictatingPhysician;
			sta.DictatingPhysicians.DefaultDictatingPhysician = PoolVoice().Voice.dictatingPhysician;
			try
			{
				FormCreateReport form = new FormCreateReport();
				form.SelectedSuperTransAcc = sta;
				UserAnswers.OnShown<FormCreateReport>(delegate(FormCreateReport f) { f.AcceptButton.PerformClick(); });
				Assert.AreEqual(DialogResult.OK, form.ShowDialog());
				Assert.IsNull(form.SuperVoice);
				ReportManager.WordController.closeDocument(form.SuperReport.WordDocumentFilename);

				ReportManager.LocalReports.Clear();
				ReportManager.LocalReports.Load().DoCall();
				VoiceManager.LinkSelectedToLocalReports(ReportManager.LocalReports);
				Assert.IsNotNull(ReportManager.LocalReports[form.SuperReport.WordDocumentFilename], "the report was taken for a corrupt document");
			}
			finally
			{
				sta.DictatingPhysicians.DefaultDictatingPhysician = preferred;
			}
		}

		/// <summary>
		/// File, New Report with neither a voice nor a dictating physician: the dialog asks for the
		/// physician, as it asks for the template, and makes no document.
		/// </summary>
		[Test]
		public void NewReportAsksForTheDictatingPhysician()
		{
			int documents = Directory.GetFiles(ReportManager.LocalReports.ReportDirectory, "*.doc").Length;
			FormCreateReport form = new FormCreateReport();
			form.SelectedSuperTransAcc = Managers.TransAccountManager.GetTransAccount("GENHOSP");
			UserAnswers.OnShown<FormCreateReport>(delegate(FormCreateReport f)
			{
				UserAnswers.MessageBox(DialogResult.OK);
				f.AcceptButton.PerformClick();
				f.DialogResult = DialogResult.Cancel;
			});
			Assert.AreEqual(DialogResult.Cancel, form.ShowDialog());
			Assert.AreEqual(documents, Directory.GetFiles(ReportManager.LocalReports.ReportDirectory, "*.doc").Length);
		}

		/// <summary>
		/// Submitting with a score when the report has no finished scorecard: FormSubmitReportsSync
		/// warns, and the report stays unsubmitted.
		/// </summary>
		[Test]
		public void SubmitWithScoreNeedsAScorecard()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr = CreateReport(sv);
			Assert.IsTrue(InUnsubmitted(sr));
			bool warned = false;
			UserAnswers.When(delegate(Form f) { return f.Text == "Warning"; }, delegate(Form f) { warned = true; f.DialogResult = DialogResult.OK; });
			unsubmitted.SubmitWithScore();
			Assert.IsTrue(warned);
			Assert.IsTrue(InUnsubmitted(sr));
			Assert.IsTrue(File.Exists(sr.WordDocumentFilename));
			Recycle(sv);
		}

		/// <summary>
		/// A submitted report of the MT in a list of server reports, as a search shows it.
		/// </summary>
		private UsrCtrlReportsGrid ServerList(SuperVoice sv, out SuperReport sr)
		{
			Assert.IsTrue(InUnsubmitted(CreateReport(sv)));
			unsubmitted.Submit();
			sr = ServerReport(sv);
			KeyedList kl = new KeyedList();
			kl.Add(sr.Report.id, sr);
			UsrCtrlReportsGrid list = new UsrCtrlReportsGrid();
			list.KeyedList = kl;
			list.SortInReverseDOS();
			Assert.IsTrue(list.HighlightRow(sr));
			return list;
		}

		private static bool Wait(Func<bool> done)
		{
			for (int i = 0; i < 100 && !done(); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
			return done();
		}

		private static string PreviewText(Form form)
		{
			Control text = form.Controls.Find("richTextBoxReport", true)[0];
			Wait(delegate { return text.Text != ""; });
			return text.Text;
		}

		/// <summary>
		/// Delete remote in a list of search results: the report is purged on the server and only
		/// its row leaves the list.
		/// </summary>
		[Test]
		public void DeleteRemotePurgesTheReport()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr;
			ServerList(sv, out sr);
			AsynchRequestHandlerGetReportsByVoiceId seeded = ReportManager.GetReportsByVoiceId("6");
			seeded.DoCall();
			KeyedList found = new KeyedList();
			found.Add(sr.Report.id, sr);
			foreach (SuperReport other in seeded.Result)
				found.Add(other.Report.id, other);
			Assert.Greater(found.Count, 1);
			UsrCtrlReportsGridSearchResults list = new UsrCtrlReportsGridSearchResults();
			list.KeyedList = found;
			Assert.IsTrue(list.HighlightRow(sr));
			Assert.IsTrue(list.IsDeleteRemoteVisible());
			UserAnswers.MessageBox(DialogResult.Yes);
			list.DeleteRemote();
			SuperReport left = ServerReport(sv);
			Assert.IsTrue(left == null || left.Report.id != sr.Report.id);
			Assert.IsFalse(list.HighlightRow(sr));
			foreach (SuperReport other in seeded.Result)
				Assert.IsTrue(list.HighlightRow(other), "a row of another report went");
			Recycle(sv);
		}

		/// <summary>
		/// Details show the server's fields of the report (the service types hold fields).
		/// </summary>
		[Test]
		public void DetailsShowTheReportFields()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr;
			ServerList(sv, out sr);
			FormReportDetails details = new FormReportDetails();
			details.SuperReport = sr;
			details.Show();
			object shown = null;
			foreach (Control c in details.Controls)
				if (c is PropertyGrid)
					shown = ((PropertyGrid)c).SelectedObject;
			Assert.AreEqual("Complete", System.ComponentModel.TypeDescriptor.GetProperties(shown)["status"].GetValue(shown));
			Recycle(sv);
		}

		/// <summary>
		/// Patient's Previous Report in a program that does not take the list's event (TouchType3):
		/// the list opens FormPreviousReports for the report's patient itself.
		/// </summary>
		[Test]
		public void PreviousReportsOpenForThePatient()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr;
			UsrCtrlReportsGrid list = ServerList(sv, out sr);
			foreach (MenuItem mi in ((Control)list.Controls.Find("grid", true)[0]).ContextMenu.MenuItems)
				if (mi.Text == "Patient's Previous Report")
					mi.PerformClick();
			FormPreviousReports previous = null;
			foreach (Form f in Application.OpenForms)
				if (f is FormPreviousReports)
					previous = (FormPreviousReports)f;
			Assert.AreEqual(sr.ReportEx.patient.mrn, previous.PatientMrn);
			Assert.AreEqual(sr.Report.transAccount, previous.TransAccount);
			Recycle(sv);
		}

		/// <summary>
		/// Preview: the server's rich text copy of the report reaches the preview control.
		/// </summary>
		[Test]
		public void PreviewShowsTheReportText()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr;
			UsrCtrlReportsGrid list = ServerList(sv, out sr);
			list.PreviewReports();
			Form preview = null;
			foreach (Form f in Application.OpenForms)
				if (f is FormPreviewReport2)
					preview = f;
			StringAssert.Contains("Physician:", PreviewText(preview));
			Recycle(sv);
		}

		/// <summary>
		/// The menu follows the report: an unsubmitted report is edited and submitted, a report in
		/// the QA pool is only taken for QA by a reviewer, and an account that takes QA
		/// submissions only hides the plain submit.
		/// </summary>
		[Test]
		public void MenuRulesByReportStatus()
		{
			SuperVoice sv = SelectedVoice();
			SuperReport sr = CreateReport(sv);
			Assert.IsTrue(InUnsubmitted(sr));
			Assert.IsTrue(unsubmitted.IsSubmitMenuVisible());
			Assert.IsTrue(unsubmitted.IsEditTextMenuVisible());
			Assert.IsTrue(unsubmitted.IsDeleteLocalVisible());
			Assert.IsFalse(unsubmitted.IsSelectQAMenuVisible());
			Assert.IsFalse(unsubmitted.IsDeleteRemoteVisible());

			SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount(sr.Report.transAccount);
			sta.AllowsQASubmissionsOnly = true;
			try
			{
				unsubmitted.EnableDisableContextMenuItems();
				Assert.IsFalse(unsubmitted.IsSubmitMenuVisible());
				Assert.IsTrue(unsubmitted.IsSubmitQAMenuVisible());
			}
			finally
			{
				sta.AllowsQASubmissionsOnly = false;
			}

			unsubmitted.SubmitQA();
			SignIn("qa", "qa123");
			UsrCtrlReportsGrid pool = new UsrCtrlReportsGrid();
			pool.ReportView = ReportManager.QAPoolReportView;
			SuperReport inPool = (SuperReport)ReportManager.QAPoolReportView[ServerReport(sv).Report.globalTelsarixReportId];
			Assert.IsTrue(pool.HighlightRow(inPool));
			Assert.IsTrue(pool.IsSelectQAMenuVisible());
			Assert.IsTrue(pool.IsPreviewReportsVisible());
			Assert.IsFalse(pool.IsSubmitMenuVisible());
			Assert.IsFalse(pool.IsEditTextMenuVisible());
			// QA management rejects a report that waits for it back to the MT.
			pool.ReportView = ReportManager.QAManagementReportView;
			foreach (SuperReport waiting in ReportManager.QAManagementReportView.GetArrayList())
				if (waiting.ReportEx.status == "QAManagement")
					Assert.IsTrue(pool.HighlightRow(waiting));
			Assert.IsTrue(((Control)pool.Controls.Find("grid", true)[0]).ContextMenu.MenuItems[28].Visible);
			SignIn(UserNameIxnelia, PasswordIxnelia);
			Recycle(sv);
		}
	}
}
