/*
 * Signs in once per fixture as the manager, with the account, report and download managers enabled
 * and one download applied. Each test opens a real form, drives it by clicking controls found by
 * name and uses WaitFor to pump the UI thread until the form's asynchronous work sets a result. A
 * MessageBoxAnswer made per test answers any message box, and WaitFor fails as soon as one has
 * been shown, so an unexpected error dialog ends the test instead of blocking it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeUI.Orders.CancelOrders;
using IxneLia.SharedCodeUI.Physicians.ReferringRequest;
using IxneLia.SharedCodeUI.Reports;
using SharedCodeCS.Entity.Orders;

namespace IxneLia.SharedCodeUI.Patients.Tests
{
	/// <summary>
	/// The patient, referring-request and cancel-order jobs through their forms, against the
	/// transcription server stand-in, signed in as the transcription manager of both accounts.
	/// </summary>
	[TestFixture]
	public class PatientsTest : IxneLiaTest
	{
		[TestFixtureSetUp]
		public override void TestFixtureSetUp()
		{
			base.TestFixtureSetUp();
			Managers.TransAccountManagerEnabled = true;
			Managers.ReportManagerEnabled = true;
			Managers.DownloadManagerEnabled = true;
			Managers.Initialize();
			// Every test relies on this sign-in; a refused one fails the whole fixture.
			Assert.IsTrue(Managers.Authenticate(UserNameManager, PasswordManager));
			AsynchRequestHandlerDownload arh = Managers.DownloadManager.DownloadAsynch(true, new VoiceWorktype[0]);
			arh.DoCall();
			Managers.Grind(arh.Result);
		}

		[TestFixtureTearDown]
		public void TestFixtureTearDown()
		{
			Managers.Destroy();
		}

		/// <summary>
		/// Answers (and counts) any message box, so a job that shows one fails instead of waiting.
		/// </summary>
		private MessageBoxAnswer messages;

		[SetUp]
		public void SetUp()
		{
			// A fresh answer per test starts its count at zero, so WaitFor only sees message boxes
			// from the current test.
			messages = new MessageBoxAnswer(DialogResult.OK);
		}

		[TearDown]
		public void TearDown()
		{
			messages.Dispose();
		}

		/// <summary>
		/// Runs the UI thread's messages until the condition holds (the forms' requests end there).
		/// </summary>
		private void WaitFor(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition())
			{
				// Checked on every pass, so a message box fails the test at once with its own
				// message rather than as a timeout.
				Assert.AreEqual(0, messages.Count, "a message box was shown");
				Assert.IsTrue(DateTime.Now < end, "timed out");
				Application.DoEvents();
				// The short sleep keeps the loop from spinning at full CPU while requests run.
				System.Threading.Thread.Sleep(20);
			}
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches all nested controls and takes the first match; a missing name throws
			// IndexOutOfRangeException.
			return (T)parent.Controls.Find(name, true)[0];
		}

		[Test]
		public void PatientSearchFindsPatientsAndTheirReports()
		{
			FormPatientSearch form = new FormPatientSearch();
			form.Show();
			// The prefix Smi is expected to match exactly one patient, mrn 100001.
			Find<TextBox>(form, "txtLastName").Text = "Smi";
			Find<Button>(form, "bttnSearch").PerformClick();
			WaitFor(() => form.DialogResult == DialogResult.OK);
			Assert.AreEqual(1, form.SuperPatients.Count);
			Assert.AreEqual("100001", ((SuperPatient)form.SuperPatients[0]).Patient.mrn);

			UsrCtrlPatientSearchResults results = new UsrCtrlPatientSearchResults();
			results.PatientArrayList = form.SuperPatients;
			results.PatientSearchCriteria = form.PatientSearchCriteria;
			// The results control is hosted in a plain form so it has a window; FocusGrid precedes
			// BeginFindReports, whose result arrives through the ReportsFound event.
			Form host = new Form();
			host.Controls.Add(results);
			host.Show();
			UsrCtrlPatientGrid.ReportsFoundArgs found = null;
			results.ReportsFound += delegate(object sender, UsrCtrlPatientGrid.ReportsFoundArgs e) { found = e; };
			results.FocusGrid();
			results.BeginFindReports();
			WaitFor(() => found != null);
			Assert.IsTrue(found.SuperReports.Count > 0);
			foreach (SuperReport sr in found.SuperReports)
				Assert.AreEqual("100001", sr.Report.patient.mrn);
			host.Close();
		}

		[Test]
		public void LookupFindingSeveralPatientsOffersThemToPick()
		{
			FormLookupPatient form = new FormLookupPatient();
			form.StartupTransAccount = "GENHOSP";
			// The partial mrn 10000 matches two patients, so the lookup opens
			// FormMultiplePatientsFound, which the timer below handles.
			form.StartUpMRN = "10000";
			form.Show();
			int offered = 0;
			DateTime giveUp = DateTime.Now.AddSeconds(15);
			// A WinForms timer ticks on the UI thread while WaitFor pumps messages, so it can act
			// on the picker the search click opens.
			Timer pick = new Timer();
			pick.Interval = 100;
			pick.Tick += delegate
			{
				// OpenForms is copied first, since clicking OK closes a form and changes the
				// collection during the loop.
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					FormMultiplePatientsFound multiple = f as FormMultiplePatientsFound;
					// OK is clicked only once the picker is enabled and its grid is filled; the
					// count seen then is what the test checks.
					if (multiple != null && Find<Button>(multiple, "bttnOk").Enabled && Find<UsrCtrlPatientGrid>(multiple, "usrCtrlPatientGrid1").PatientArrayList.Count > 0)
					{
						offered = Find<UsrCtrlPatientGrid>(multiple, "usrCtrlPatientGrid1").PatientArrayList.Count;
						Find<Button>(multiple, "bttnOk").PerformClick();
					}
					else if (multiple != null && DateTime.Now > giveUp)
						multiple.DialogResult = DialogResult.Cancel;
				}
			};
			pick.Start();
			Find<Button>(form, "bttnSearch").PerformClick();
			WaitFor(() => form.DialogResult == DialogResult.OK);
			pick.Dispose();
			Assert.AreEqual(2, offered);
			Assert.AreEqual("100001", form.SelectedSuperPatient.Patient.mrn);
		}

		[Test]
		public void MergeMovesOneMrnIntoTheOther()
		{
			// Creates two fresh CITYCLINIC patients so the merge touches no seed data; the server
			// assigns their mrns.
			string[] mrns = new string[2];
			for (int i = 0; i < 2; i++)
			{
				SuperPatient sp = new SuperPatient();
				sp.Patient.transAccount = "CITYCLINIC";
				sp.Patient.lastName = "Merge" + i;
				AsynchRequestHandlerCreatePatient create = Managers.ReportManager.CreatePatient(sp, true);
				create.DoCall();
				mrns[i] = create.Result.Patient.mrn;
			}
			FormMergePatient form = new FormMergePatient();
			form.Show();
			Find<ComboBox>(form, "comboTransAcc").SelectedItem = "CITYCLINIC";
			Find<TextBox>(form, "txtFromMRN").Text = mrns[0];
			Find<TextBox>(form, "txtToMRN").Text = mrns[1];
			Find<Button>(form, "bttnMerge").PerformClick();
			WaitFor(() => form.DialogResult == DialogResult.OK);

			SuperPatient from = new SuperPatient();
			from.Patient.transAccount = "CITYCLINIC";
			from.Patient.mrn = mrns[0];
			AsynchRequestHandlerGetPatient get = Managers.ReportManager.GetPatient(from);
			get.DoCall();
			// After the merge the from mrn no longer exists.
			Assert.IsNull(get.Result);
			// The same request object is called again with the to mrn, which must still give the
			// second patient, Merge1.
			from.Patient.mrn = mrns[1];
			get.DoCall();
			Assert.AreEqual("Merge1", get.Result.Patient.lastName);
		}

		[Test]
		public void ReferringRequestCreatesAndRoutesAnAccount()
		{
			// Ticks make the last name unique, so the account search below finds only this run's
			// account.
			string lastName = "Referrer" + DateTime.Now.Ticks;
			FormWizardFramework form = new FormWizardFramework();
			form.Show();
			Find<TextBox>(form, "txtFirstName").Text = "Rita";
			Find<TextBox>(form, "txtLastName").Text = lastName;
			Find<TextBox>(form, "txtFax").Text = "555-0999";
			Button next = Find<Button>(form, "bttnNext");
			UsrCtrlSearchResults searchResults = Find<UsrCtrlSearchResults>(form, "usrCtrlSearchResults");
			next.PerformClick();
			WaitFor(() => searchResults.Visible && next.Enabled);
			// A new name finds no match, so the wizard offers to create a new account.
			Assert.AreEqual(UsrCtrlSearchResults.ActionType.CreateNew, searchResults.ActionToTake);
			next.PerformClick();
			Assert.IsTrue(Find<UsrCtrlTransAccList>(form, "usrCtrlTransAccList").Visible);
			// This click submits from the account list page; the conclusions page appears when the
			// request ends.
			next.PerformClick();
			UsrCtrlConclusions conclusions = Find<UsrCtrlConclusions>(form, "usrCtrlConclusions");
			WaitFor(() => conclusions.Visible);
			Assert.AreEqual(UsrCtrlConclusions.OutcomeType.Success, conclusions.TransactionOutcome);

			AccountSearchCriteria criteria = new AccountSearchCriteria();
			criteria.lastName = lastName;
			AsynchRequestHandlerSearchAccounts search = Managers.TransAccountManager.SearchAccounts(criteria);
			search.DoCall();
			Assert.AreEqual(1, search.Result.Count);
			Assert.AreEqual("555-0999", ((Account)search.Result[0]).fax);
			// A last Next on the conclusions page closes the wizard with OK.
			next.PerformClick();
			Assert.AreEqual(DialogResult.OK, form.DialogResult);
		}

		[Test]
		public void CancelOrdersEditorRefusesAnMrnThatIsNotNumeric()
		{
			// An mrn with a letter must make the editor invalid without dropping the order or
			// setting its OrderDOS.
			CancelOrderData order = new CancelOrderData();
			order.FirstName = "JOHN";
			order.LastName = "DOE";
			order.MRN = "12A4";
			// This is the orders manager's shared list, so the test fills it here and clears it
			// again at the end.
			List<CancelOrderData> orders = Managers.OrdersManager.ListCustomCancelOrderData;
			orders.Clear();
			orders.Add(order);
			UsrCtrlEditCancelOrders editor = new UsrCtrlEditCancelOrders();
			editor.IsLoadData = true;
			Assert.IsFalse(editor.IsFormValid());
			Assert.AreEqual(1, orders.Count);
			Assert.IsNull(order.OrderDOS);
			orders.Clear();
		}
	}
}
