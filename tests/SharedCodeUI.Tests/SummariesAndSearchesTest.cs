/*
 * Drives the voice and report search dialogs and the dictation-management summary through their
 * real controls, with reports and the search-result manager enabled for the fixture. Search fills
 * a dialog the way a user would: it shows the form, sets each named control's text, presses Search
 * and returns how many message boxes came up. A return of 0 means results were found and the
 * dialog closed with OK. A return of 1 means the dialog reported that nothing matched. Found
 * results then go into the grid controls and the SearchResultManager registries.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.SearchResults;
using IxneLia.SharedCodeCS.Entity.Tests;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeUI.Reports;
using IxneLia.SharedCodeUI.Voices;

namespace IxneLia.SharedCodeUI.Tests
{
	/// <summary>
	/// The search dialogs and the dictation-management summary against the server stand-in, as
	/// the main form opens them.
	/// </summary>
	[TestFixture]
	public class SummariesAndSearchesTest : EntityServerTest
	{
		/// <summary>
		/// Returning true makes the base fixture prepare report data, which the report searches
		/// below need.
		/// </summary>
		protected override bool ReportsNeeded
		{
			get { return true; }
		}

		[TestFixtureSetUp]
		public override void TestFixtureSetUp()
		{
			// The flag is set before base.TestFixtureSetUp runs, so the setup already sees
			// Managers.SearchResultManager enabled.
			Managers.SearchResultManagerEnabled = true;
			base.TestFixtureSetUp();
		}

		/// <summary>
		/// The list controls keep their grid behind the non-public instance method getGrid, so
		/// reflection reaches it. If the runtime type has no such method, GetMethod returns null
		/// and Invoke throws.
		/// </summary>
		internal static Xceed.Grid.GridControl GridOf(Control list)
		{
			return (Xceed.Grid.GridControl)list.GetType().GetMethod("getGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, null);
		}

		/// <summary>
		/// Fills the dialog's fields, clicks Search and counts the message boxes it shows.
		/// </summary>
		private static int Search(Form form, params string[] fieldsAndValues)
		{
			form.Show();
			// Arguments come as name/value pairs, so i steps by 2. For example, ("txtMrn",
			// "100001") sets Controls["txtMrn"].Text to "100001". An odd count would index past
			// the end, and a name that is not a direct child control gives null.
			for (int i = 0; i < fieldsAndValues.Length; i += 2)
				form.Controls[fieldsAndValues[i]].Text = fieldsAndValues[i + 1];
			// Count is read inside the using block, before the answer object is disposed, and
			// PerformClick runs while it is in force.
			using (MessageBoxAnswer answer = new MessageBoxAnswer(DialogResult.OK))
			{
				((Button)form.Controls["bttnSearch"]).PerformClick();
				return answer.Count;
			}
		}

		[Test]
		public void VoiceSearchFindsTheSeededVoicesAndIsShownAndRegistered()
		{
			FormSearchVoices form = new FormSearchVoices();
			// No message box means the account and MRN search succeeded, and the dialog then
			// reports OK.
			Assert.AreEqual(0, Search(form, "cmbTransAccount", "GENHOSP", "txtMrn", "100001"));
			Assert.AreEqual(DialogResult.OK, form.DialogResult);
			Assert.IsTrue(form.ResultsList.Count > 0);
			// Every result must match both fields, so the two criteria are combined rather than
			// either one being enough.
			foreach (SuperVoice sv in form.ResultsList)
			{
				Assert.AreEqual("GENHOSP", sv.Voice.transAccount);
				Assert.AreEqual("100001", sv.Voice.mrn);
			}
			form.Close();

			UsrCtrlVoiceGridSearchResults grid = new UsrCtrlVoiceGridSearchResults();
			grid.KeyedList = form.ResultsList;
			// The grid's voice view takes exactly the keyed list it was given, one entry per
			// result.
			Assert.AreEqual(form.ResultsList.Count, grid.VoiceView.Count);
			Form document = new Form();
			// The first Add for these criteria returns null. A second Add with the same criteria
			// and another form returns the entry already registered, whose form is still the first
			// document.
			Assert.IsNull(Managers.SearchResultManager.VoiceSearchResults.Add(new VoiceSearchResult(form.SearchCriteria, document)));
			Assert.AreSame(document, Managers.SearchResultManager.VoiceSearchResults.Add(new VoiceSearchResult(form.SearchCriteria, new Form())).form);

			form = new FormSearchVoices();
			form.TypeOfSearch = FormSearchVoices.SearchType.VoiceID;
			// A voice ID search for "3" must return exactly that one voice, with no box shown.
			Assert.AreEqual(0, Search(form, "txtVoiceId", "3"));
			Assert.AreEqual(1, form.ResultsList.Count);
			Assert.IsTrue(form.ResultsList.Contains("3"));
			form.Close();
		}

		[Test]
		public void VoiceSearchThatFindsNothingSaysSo()
		{
			FormSearchVoices form = new FormSearchVoices();
			// The single box is the nothing-found notice. The dialog stays open with DialogResult
			// None, and ResultsList is null rather than empty.
			Assert.AreEqual(1, Search(form, "txtVoiceId", "no such voice"));
			Assert.AreEqual(DialogResult.None, form.DialogResult);
			Assert.IsNull(form.ResultsList);
			form.Close();
		}

		[Test]
		public void ReportSearchesByPatientVoiceAndTransIdFindTheSeededReports()
		{
			FormSearchReports form = new FormSearchReports();
			form.TypeOfSearch = FormSearchReports.SearchType.Patient;
			Assert.AreEqual(0, Search(form, "txtMrn", "100001"));
			Assert.AreEqual(DialogResult.OK, form.DialogResult);
			Assert.IsTrue(form.ResultsList.Contains("5002"));
			foreach (SuperReport sr in form.ResultsList)
				Assert.AreEqual("100001", sr.ReportEx.patient.mrn);
			// The typed MRN is kept as the first patient in the criteria's searchPatients.
			Assert.AreEqual("100001", form.SearchCriteria.searchPatients[0].mrn);
			form.Close();

			UsrCtrlReportsGridSearchResults grid = new UsrCtrlReportsGridSearchResults();
			grid.KeyedList = form.ResultsList;
			grid.PopulateResultsCount();
			Assert.AreEqual(form.ResultsList.Count, GridOf(grid).DataRows.Count);
			// Null here means these report criteria were not registered yet.
			Assert.IsNull(Managers.SearchResultManager.ReportSearchResults.Add(new ReportSearchResult(form.SearchCriteria, new Form())));

			form = new FormSearchReports();
			form.TypeOfSearch = FormSearchReports.SearchType.VoiceID;
			// Searching by voice ID "6" finds report 5001, so the report is found through the
			// voice it belongs to.
			Assert.AreEqual(0, Search(form, "txtId", "6"));
			Assert.IsTrue(form.ResultsList.Contains("5001"));
			form.Close();

			form = new FormSearchReports();
			form.TypeOfSearch = FormSearchReports.SearchType.TransID;
			// A trans ID search matches only the report whose own key is 5003.
			Assert.AreEqual(0, Search(form, "txtId", "5003"));
			Assert.AreEqual(1, form.ResultsList.Count);
			Assert.IsTrue(form.ResultsList.Contains("5003"));
			form.Close();
		}

		[Test]
		public void ReportSearchByPatientLastNameFindsThePatientsReports()
		{
			FormSearchReports form = new FormSearchReports();
			form.TypeOfSearch = FormSearchReports.SearchType.Patient;
			// "Smi" still finds report 5002, and every result is a "Smith", so the last-name field
			// matches by its start.
			Assert.AreEqual(0, Search(form, "txtLastName", "Smi"));
			Assert.IsTrue(form.ResultsList.Contains("5002"));
			foreach (SuperReport sr in form.ResultsList)
				Assert.AreEqual("Smith", sr.ReportEx.patient.lastName);
			form.Close();
		}

		[Test]
		public void ReportSearchThatFindsNothingSaysSo()
		{
			FormSearchReports form = new FormSearchReports();
			form.TypeOfSearch = FormSearchReports.SearchType.Patient;
			// An MRN that no seeded patient has gives the one notice box, and the dialog is left
			// open.
			Assert.AreEqual(1, Search(form, "txtMrn", "999999"));
			Assert.AreEqual(DialogResult.None, form.DialogResult);
			form.Close();
		}

		/// <summary>
		/// Each line of the summary counts the managed voices of its group, and opening it hands
		/// the main form the group the node keys use (the status by name).
		/// </summary>
		[Test]
		public void DictationManagementCountsMatchTheVoicesOfEachGroup()
		{
			// The managed view is read after signing in as the manager. The last line signs back
			// in as the default user for the tests that follow.
			SignIn(UserNameManager, PasswordManager);
			VoiceView managed = VoiceManager.DictationManagementView;
			Assert.IsTrue(managed.Count > 0);
			UsrCtrlDictManagementSectionSummary summary = new UsrCtrlDictManagementSectionSummary();
			Form document = new Form();
			document.Controls.Add(summary);
			document.Show();
			// The summary's first child control is the list whose items the test counts.
			ListView list = (ListView)summary.Controls[0];
			UsrCtrlDictManagementSectionSummary.ItemOpeningEventArgs opened = null;
			summary.ItemOpening += delegate(object sender, UsrCtrlDictManagementSectionSummary.ItemOpeningEventArgs e) { opened = e; };
			foreach (UsrCtrlDictManagementSectionSummary.StatisticsType type in new UsrCtrlDictManagementSectionSummary.StatisticsType[] {
				UsrCtrlDictManagementSectionSummary.StatisticsType.Account, UsrCtrlDictManagementSectionSummary.StatisticsType.Status })
			{
				// Setting StatsType rebuilds the list. Each item's Tag is the group key: the
				// account code for Account, or the status enum name for Status. For example, a
				// voice with status Available counts toward the item tagged "Available".
				summary.StatsType = type;
				Assert.IsTrue(list.Items.Count > 0);
				int total = 0;
				foreach (ListViewItem item in list.Items)
				{
					int count = 0;
					foreach (SuperVoice sv in managed)
						if ((string)item.Tag == (type == UsrCtrlDictManagementSectionSummary.StatisticsType.Account ? sv.Voice.transAccount : ((SuperVoice.Statuses)sv.Voice.status).ToString()))
							count++;
					// SubItems[1] holds the count as text. The item's text labels a failed
					// assertion.
					Assert.AreEqual(count.ToString(), item.SubItems[1].Text, item.Text);
					total += count;
				}
				// The groups must divide the managed voices with none left out or counted twice,
				// so their counts add up to the view's Count.
				Assert.AreEqual(managed.Count, total);
			}
			list.Items[0].Selected = true;
			// OnItemActivate is invoked by reflection to activate the selected item. The list is
			// still grouped by Status, so the event carries ByVoicesStatus and the first item's
			// Tag as id.
			typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
			Assert.AreEqual(UsrCtrlDictManagementSectionSummary.StatisticsType.ByVoicesStatus, opened.StatsType);
			Assert.AreEqual(list.Items[0].Tag, opened.id);
			document.Close();
			SignIn(UserNameIxnelia, PasswordIxnelia);
		}
	}
}
