using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;
using Xceed.Grid;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.Tests;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeUI.InterceptThreshold;
using IxneLia.SharedCodeUI.MTPayRates;
using IxneLia.SharedCodeUI.QAPool;
using IxneLia.SharedCodeUI.QAReportsInbox;
using IxneLia.SharedCodeUI.QAReportsManagement;
using IxneLia.SharedCodeUI.QAReportsSubmissions;
using IxneLia.SharedCodeUI.Reports;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Tests
{
	/// <summary>
	/// The QA report lists and the pay rates against the server stand-in, each job through the
	/// control the tree opens, as the Report menu calls it.
	/// </summary>
	[TestFixture]
	public class QAReportsAndUserManagementTest : EntityServerTest
	{
		protected override bool ReportsNeeded
		{
			get { return true; }
		}

		private Form document;

		/// <summary>
		/// As the document window does, lets the control leave the views it follows.
		/// </summary>
		private void CloseDocument()
		{
			if (document == null)
				return;
			foreach (Control c in document.Controls)
				if (c is IDestroyableControl)
					((IDestroyableControl)c).DestroyControl();
			document.Close();
			document = null;
		}

		[TearDown]
		public void TearDown()
		{
			CloseDocument();
			SignIn(UserNameIxnelia, PasswordIxnelia);
		}

		private T Show<T>(T control) where T : Control
		{
			CloseDocument();
			document = new Form();
			document.Size = new Size(900, 400);
			document.Controls.Add(control);
			document.Show();
			return control;
		}

		/// <summary>
		/// The transcriptionist sends a new report of voice 6 to the QA pool; the tag finds it.
		/// </summary>
		private string SentToQA()
		{
			ReportEx r = new ReportEx();
			r.transAccount = "CITYCLINIC";
			r.tag = Guid.NewGuid().ToString();
			r.voice = new Voice();
			r.voice.voiceId = "6";
			new TransWrapper().submitReportforQA(r, ZipUtil.compress(Encoding.ASCII.GetBytes("{\\rtf1 QA}")), 0);
			return r.tag;
		}

		private static SuperReport Find(ReportView view, string tag)
		{
			foreach (SuperReport sr in view)
				if (sr.ReportEx.tag == tag)
					return sr;
			return null;
		}

		/// <summary>
		/// The report sent to QA: the QA reviewer finds it in his pool list and takes it (Select
		/// for QA) into his inbox list.
		/// </summary>
		private SuperReport InInbox()
		{
			string tag = SentToQA();
			SignIn("qa", "qa123");
			SuperReport pooled = Find(Managers.ReportManager.QAPoolReportView, tag);
			Assert.IsNotNull(pooled, "not in the QA pool");

			UsrCtrlQAPoolRoot pool = Show(new UsrCtrlQAPoolRoot());
			pool.ReportView = Managers.ReportManager.QAPoolReportView;
			Assert.IsTrue(pool.HighlightRow(pooled));
			Assert.IsTrue(pool.IsSelectQAMenuVisible());
			pool.SelectQA();
			Assert.IsFalse(pool.HighlightRow(pooled));
			string id = pooled.Report.globalTelsarixReportId;
			Assert.IsTrue(Managers.ReportManager.QAReviewerInBoxView.Contains(id));
			return (SuperReport)Managers.ReportManager.QAReviewerInBoxView[id];
		}

		private string ServerStatus(SuperReport sr)
		{
			AsynchRequestHandlerGetReportInformation arh = Managers.ReportManager.GetReportInformation(sr);
			arh.DoCall();
			return arh.Result.ReportEx.status;
		}

		private UsrCtrlQAReportsInboxRoot Inbox(SuperReport sr)
		{
			UsrCtrlQAReportsInboxRoot inbox = Show(new UsrCtrlQAReportsInboxRoot());
			inbox.ReportView = Managers.ReportManager.QAReviewerInBoxView;
			Assert.IsTrue(inbox.HighlightRow(sr));
			return inbox;
		}

		[Test]
		public void FromThePoolToTheInboxAndComplete()
		{
			SuperReport sr = InInbox();
			UsrCtrlQAReportsInboxRoot inbox = Inbox(sr);
			Assert.IsTrue(inbox.IsMarkCompleteMenuVisible());
			inbox.MarkComplete();
			Assert.IsFalse(inbox.HighlightRow(sr));
			Assert.IsFalse(Managers.ReportManager.QAReviewerInBoxView.Contains(sr.Report.globalTelsarixReportId));
			Assert.AreEqual("Complete", ServerStatus(sr));
		}

		[Test]
		public void FromThePoolToTheInboxAndBackToTheMT()
		{
			SuperReport sr = InInbox();
			UsrCtrlQAReportsInboxRoot inbox = Inbox(sr);
			Assert.IsTrue(inbox.IsSendMTMenuVisible());
			using (new MessageBoxAnswer(DialogResult.Yes))
				inbox.SendMT();
			Assert.IsFalse(Managers.ReportManager.QAReviewerInBoxView.Contains(sr.Report.globalTelsarixReportId));
			Assert.AreEqual(SuperReport.ReportStatusReviewed, ServerStatus(sr));
		}

		/// <summary>
		/// My QA Submissions lists the transcriptionist's report that waits in the QA pool.
		/// </summary>
		[Test]
		public void MyQASubmissionsListTheReportsSentToQA()
		{
			string tag = SentToQA();
			Download();
			SuperReport sr = Find(Managers.ReportManager.MyQASubmissionsView, tag);
			Assert.IsNotNull(sr, "not in My QA Submissions");
			UsrCtrlQAReportsSubmissions list = Show(new UsrCtrlQAReportsSubmissions());
			list.ReportView = Managers.ReportManager.MyQASubmissionsView;
			Assert.IsTrue(list.HighlightRow(sr));
		}

		/// <summary>
		/// QA Management > By Status > Waiting For Review lists a report sent to QA in an account
		/// that the QA administrator manages.
		/// </summary>
		[Test]
		public void ByStatusListsTheReportsInQAOfTheManagedAccounts()
		{
			string tag = SentToQA();
			SignIn("qa", "qa123");
			SuperReport sr = Find(Managers.ReportManager.QAManagementbyStatusReviewView, tag);
			Assert.IsNotNull(sr, "not under Waiting For Review");
			UsrCtrlQAReportsManagement list = Show(new UsrCtrlQAReportsManagement());
			list.ReportView = Managers.ReportManager.QAManagementbyStatusReviewView;
			Assert.IsTrue(list.HighlightRow(sr));
		}

		private static ToolStripItem Item(ToolStripItemCollection items, string text)
		{
			foreach (ToolStripItem item in items)
				if (item.Text == text)
					return item;
			return null;
		}

		/// <summary>
		/// Clicks the item of the View window's tool bar, or of its drop-down, as the user does.
		/// </summary>
		private static void Click(FormViewReport view, string dropDown, string text)
		{
			ToolStrip bar = (ToolStrip)typeof(FormViewReport).GetField("smartToolBar1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
			Item(dropDown == null ? bar.Items : ((ToolStripDropDownItem)Item(bar.Items, dropDown)).DropDownItems, text).PerformClick();
		}

		/// <summary>
		/// View shows the reports one at a time; after Next, the Report drop-down's Send to QA User
		/// sends the report shown to the QA user picked.
		/// </summary>
		[Test]
		public void ViewSendsTheReportShownToTheQAUserPicked()
		{
			SuperReport sr = InInbox();
			FormViewReport view = new FormViewReport();
			view.SuperReports = new ArrayList(new object[] { Managers.ReportManager.QAPoolReportView[0], sr });
			view.Show();
			QAReviewer picked = null;
			UserAnswers.OnShown(delegate(FormSelectFromList f)
			{
				ListBox list = (ListBox)f.Controls.Find("listBoxItems", true)[0];
				list.SelectedIndex = list.Items.Count - 1;
				picked = ((SuperQAReviewer)f.SelectedItem).QAReviewer;
				f.DialogResult = DialogResult.OK;
			});
			Click(view, null, "Next");
			Click(view, "Report", "Send to QA User");
			view.Close();
			Assert.IsNotNull(picked, "Send to QA User asked for no QA user");
			AsynchRequestHandlerGetReportInformation arh = Managers.ReportManager.GetReportInformation(sr);
			arh.DoCall();
			Assert.AreEqual(picked.id, arh.Result.ReportEx.currentQAReviewer.id);
		}

		/// <summary>
		/// The View window that the inbox list opens marks the report complete; once it closes, the
		/// list raises ReportServerActionCompleted for it, on which the main forms count the tree anew.
		/// </summary>
		[Test]
		public void ViewsActionsReachTheTreeOnceItCloses()
		{
			SuperReport sr = InInbox();
			UsrCtrlQAReportsInboxRoot inbox = Inbox(sr);
			ArrayList raised = new ArrayList();
			inbox.ReportServerActionCompleted += delegate(object sender, UsrCtrlReportsGrid.ReportServerActionCompletedArgs e) { raised.AddRange(e.SuperReportTransIds); };
			((MenuItem)typeof(UsrCtrlReportsGrid).GetField("mnItemReportView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(inbox)).PerformClick();
			FormViewReport view = null;
			foreach (Form f in Application.OpenForms)
				if (f is FormViewReport)
					view = (FormViewReport)f;
			Click(view, "Report", "Mark Complete");
			view.Close();
			Assert.AreEqual("Complete", ServerStatus(sr));
			Assert.AreEqual(new object[] { sr.ReportEx.globalTelsarixTransId }, raised.ToArray());
		}

		/// <summary>
		/// Completing a QA step leaves the voice's minutes (its start to its end) as they were.
		/// </summary>
		[Test]
		public void CompletingAQAStepKeepsTheVoicesMinutes()
		{
			TimeSpan minutes = ((SuperVoice)Managers.VoiceManager.Voices["6"]).Duration;
			SuperReport sr = InInbox();
			Inbox(sr).MarkComplete();
			SignIn(UserNameIxnelia, PasswordIxnelia);
			Assert.AreEqual(minutes, ((SuperVoice)Managers.VoiceManager.Voices["6"]).Duration);
		}

		private DataRow RowOf(GridControl grid, string id)
		{
			foreach (DataRow row in grid.DataRows)
				if ((string)row.Cells["Id"].Value == id)
					return row;
			return null;
		}

		/// <summary>
		/// The manager changes a transcriptionist's pay rate, empties another's (left in edit, as a
		/// text that is no number is) and saves: a new list reads the change back, the other as it was.
		/// </summary>
		[Test]
		public void PayRateChangedAndReadBack()
		{
			SignIn(UserNameManager, PasswordManager);
			UsrCtrlMTPayRates rates = Show(new UsrCtrlMTPayRates());
			GridControl grid = SummariesAndSearchesTest.GridOf(rates);
			Assert.AreEqual(0.08, RowOf(grid, "101").Cells["Rate"].Value);
			RowOf(grid, "101").Cells["Rate"].Value = 0.09;
			DataGridView view = (DataGridView)grid.Controls[0];
			foreach (DataGridViewRow viewRow in view.Rows)
				if (viewRow.Tag == RowOf(grid, "104"))
					view.CurrentCell = viewRow.Cells["Rate"];
			view.BeginEdit(true);
			view.EditingControl.Text = "";
			((Button)rates.Controls[1].Controls["bttnSave"]).PerformClick();
			try
			{
				rates = Show(new UsrCtrlMTPayRates());
				Assert.AreEqual(0.09, RowOf(SummariesAndSearchesTest.GridOf(rates), "101").Cells["Rate"].Value);
				Assert.AreEqual(0.07, RowOf(SummariesAndSearchesTest.GridOf(rates), "104").Cells["Rate"].Value);
			}
			finally
			{
				RowOf(SummariesAndSearchesTest.GridOf(rates), "101").Cells["Rate"].Value = 0.08;
				((Button)rates.Controls[1].Controls["bttnSave"]).PerformClick();
			}
		}

		/// <summary>
		/// The QA administrator's User Management lists the transcriptionists he manages; he
		/// changes an intercept threshold and a new list reads it back.
		/// </summary>
		[Test]
		public void QAAdministratorChangesAnInterceptThreshold()
		{
			SignIn("qa", "qa123");
			Assert.IsTrue(SummariesAndSearchesTest.GridOf(Show(new UsrCtrlMTPayRates())).DataRows.Count > 0);
			UsrCtrlInterceptThresholds intercepts = Show(new UsrCtrlInterceptThresholds());
			DataRow row = SummariesAndSearchesTest.GridOf(intercepts).DataRows[0];
			double threshold = (double)row.Cells["Threshold"].Value;
			row.Cells["Threshold"].Value = threshold + 1;
			((Button)intercepts.Controls[1].Controls["bttnSave"]).PerformClick();
			try
			{
				intercepts = Show(new UsrCtrlInterceptThresholds());
				Assert.AreEqual(threshold + 1, SummariesAndSearchesTest.GridOf(intercepts).DataRows[0].Cells["Threshold"].Value);
			}
			finally
			{
				SummariesAndSearchesTest.GridOf(intercepts).DataRows[0].Cells["Threshold"].Value = threshold;
				((Button)intercepts.Controls[1].Controls["bttnSave"]).PerformClick();
			}
		}

		/// <summary>
		/// The accounts the main form shows the User Management area for: a QA administrator's
		/// (QA management) accounts, none for a transcriptionist.
		/// </summary>
		[Test]
		public void UserManagementAccountsAreTheQAAdministratorsOnly()
		{
			Assert.AreEqual(0, Managers.TransAccountManager.GetTransAccounts(RoleFilter.QAAdminOnly).Count);
			SignIn("qa", "qa123");
			Assert.AreEqual(2, Managers.TransAccountManager.GetTransAccounts(RoleFilter.QAAdminOnly).Count);
		}
	}
}
