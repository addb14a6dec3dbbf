/*
 * Runs each voice action through the list controls' own methods and checks the voice's resulting
 * status and which lists show it. Every test gets a fresh form holding a UsrCtrlSelectedVoices
 * bound to the selected view. Voices a test takes are recorded in touched. TearDown recycles
 * those, and any voice still selected, whose status is not Available, so the next test starts from
 * the seeded pool. Actions finish asynchronously, so WaitFor pumps the message loop until a
 * condition holds. Modal dialogs are answered by a timer or UserAnswers.OnShown that is armed
 * before the call that opens them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxneLia.WordController2;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using NUnit.Framework;
using Xceed.Grid;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.Tests;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeUI.Voices;

namespace IxneLia.SharedCodeUI.Tests
{
	/// <summary>
	/// The voice lists as TouchType3 opens them, against the server stand-in: each voice action
	/// through the list's own handler, the menu rules, the statistics and the highlighting.
	/// </summary>
	[TestFixture]
	public class VoiceListsTest : EntityServerTest
	{
		/// <summary>
		/// Host window for the lists, made anew in SetUp and closed in TearDown.
		/// </summary>
		private Form form;
		private UsrCtrlSelectedVoices selected;
		/// <summary>
		/// IDs of voices a test moved out of the pool. The list may hold duplicates and is cleared
		/// after every test.
		/// </summary>
		private ArrayList touched = new ArrayList();

		protected override bool ReportsNeeded
		{
			get { return true; }
		}

		[TestFixtureSetUp]
		public override void TestFixtureSetUp()
		{
			base.TestFixtureSetUp();
			// Local reports go under the fixture's temporary directory. The trans-account and
			// report managers are started after the base setup because WithLocalReport needs
			// templates and CreateLocalReport.
			Managers.ReportManager.LocalReports.ReportDirectory = Path.Combine(TemporaryDirectory, "LocalReports");
			Managers.ReportManager.WordController = WordControllerFactory.getWordController();
			Managers.TransAccountManager.Start();
			Managers.ReportManager.Start();
		}

		[SetUp]
		public void SetUp()
		{
			form = new Form();
			form.Size = new Size(1000, 500);
			selected = new UsrCtrlSelectedVoices();
			// The selected list shows the manager's selected view, so voices taken by any list
			// appear in it.
			selected.VoiceView = Managers.VoiceManager.SelectedView;
			form.Controls.Add(selected);
			form.Show();
		}

		[TearDown]
		public void TearDown()
		{
			// The control is destroyed before its form closes.
			selected.DestroyControl();
			form.Close();
			// The view's list is copied into a new ArrayList before enumeration.
			foreach (SuperVoice sv in new ArrayList(VoiceManager.SelectedView.GetArrayList()))
				touched.Add(sv.VoiceId);
			foreach (string voiceId in touched)
			{
				SuperVoice sv = (SuperVoice)VoiceManager.Voices[voiceId];
				// The status is read afresh for each ID. If a duplicate ID was already brought
				// back to Available earlier in the loop, it is skipped.
				if (sv.Status != SuperVoice.Statuses.Available)
					Recycle(sv);
			}
			touched.Clear();
		}

		private static void WaitFor(Func<bool> condition)
		{
			// Polls at most 300 times, 50 ms apart, which is about 15 seconds, and runs DoEvents
			// so UI callbacks run on this thread. The assert evaluates the condition once more, so
			// a condition met on the last pass still passes.
			for (int i = 0; i < 300 && !condition(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.IsTrue(condition(), "timed out");
		}

		private static bool Shows(GridControl grid, string voiceId)
		{
			// Rows whose Object cell does not hold a SuperVoice are skipped, and only an exact
			// VoiceId match counts.
			foreach (DataRow row in grid.DataRows)
			{
				SuperVoice sv = row.Cells["Object"].Value as SuperVoice;
				if (sv != null && sv.VoiceId == voiceId)
					return true;
			}
			return false;
		}

		private static GridControl GridOf(Control list)
		{
			return (GridControl)list.GetType().GetMethod("getGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, null);
		}

		/// <summary>
		/// A pool voice taken by the user, shown and selected in the Selected list.
		/// </summary>
		private SuperVoice SelectedRow()
		{
			// The ID is recorded before the wait, so TearDown still recycles the voice if the row
			// never appears.
			SuperVoice sv = SelectedVoice();
			touched.Add(sv.VoiceId);
			// SelectRow returns null until the voice's row exists, so the wait also leaves that
			// row selected.
			WaitFor(() => selected.SelectRow(sv.VoiceId) != null);
			return sv;
		}

		[Test]
		public void SelectFromPool()
		{
			UsrCtrlVoicePool pool = new UsrCtrlVoicePool();
			pool.VoiceView = VoiceManager.PoolView;
			form.Controls.Add(pool);
			SuperVoice toSelected = null;
			pool.VoiceChangedToSelected += delegate(object s, UsrCtrlVoiceGrid.VoiceChangedToSelectedArgs e) { toSelected = e.SuperVoice; };
			// The first pool voice is taken, and the event handler records which voice moved.
			SuperVoice sv = (SuperVoice)VoiceManager.PoolView[0];
			pool.SelectRow(sv.VoiceId);

			pool.PutInProgress();
			WaitFor(() => toSelected != null);
			Assert.AreEqual(sv.VoiceId, toSelected.VoiceId);
			// After the move, the row must have left the pool grid and appeared in the selected
			// grid.
			Assert.IsFalse(Shows(GridOf(pool), sv.VoiceId));
			Assert.IsTrue(Shows(GridOf(selected), sv.VoiceId));
			pool.DestroyControl();
		}

		[Test]
		public void Suspend()
		{
			SuperVoice sv = SelectedRow();
			selected.Suspend();
			WaitFor(() => sv.Status == SuperVoice.Statuses.Suspended);
			selected.SelectRow(sv.VoiceId);
			// A suspended voice offers Select again and no longer offers Suspend.
			Assert.IsTrue(selected.IsSelectMenuVisible());
			Assert.IsFalse(selected.IsSuspendMenuVisible());
		}

		[Test]
		public void Complete()
		{
			SuperVoice sv = SelectedRow();
			selected.Complete();
			WaitFor(() => !Shows(GridOf(selected), sv.VoiceId));
			Assert.AreEqual(SuperVoice.Statuses.Completed, ((SuperVoice)VoiceManager.Voices[sv.VoiceId]).Status);
		}

		[Test]
		public void SendToQA()
		{
			SuperVoice sv = SelectedRow();
			selected.SendVoiceQA();
			WaitFor(() => !Shows(GridOf(selected), sv.VoiceId));
			Assert.IsTrue(VoiceManager.QAView.Contains(sv.VoiceId));
		}

		/// <summary>
		/// The voice goes back to the pool; the list keeps the keys that the progress window took.
		/// </summary>
		[Test]
		public void ReturnToPool()
		{
			SuperVoice sv = SelectedRow();
			// The grid gets focus first, and the wait below also requires focus to come back
			// inside the list after the voice has left it.
			GridOf(selected).Focus();
			selected.ReturnToPool();
			WaitFor(() => !Shows(GridOf(selected), sv.VoiceId) && selected.ContainsFocus);
			Assert.IsTrue(VoiceManager.PoolView.Contains(sv.VoiceId));
		}

		[Test]
		public void ReturnUpstream()
		{
			SuperVoice sv = SelectedRow();
			selected.ReturnToTelsarix();
			WaitFor(() => !Shows(GridOf(selected), sv.VoiceId));
			// Returning upstream leaves the voice Locked instead of putting it back in the pool.
			Assert.AreEqual(SuperVoice.Statuses.Locked, ((SuperVoice)VoiceManager.Voices[sv.VoiceId]).Status);
		}

		[Test]
		public void MarkIncompleteWithNote()
		{
			SuperVoice sv = SelectedRow();
			// The timer ticks on the UI thread while ShowMarkIncomplete shows its prompt modally.
			// 200 ms after starting, it fills every TextBox of the last opened form with the note
			// and presses its accept button.
			System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
			answer.Interval = 200;
			answer.Tick += delegate
			{
				Form prompt = Application.OpenForms[Application.OpenForms.Count - 1];
				foreach (Control c in prompt.Controls)
					if (c is TextBox)
						c.Text = "Inaudible";
				// The timer is stopped before the click, so it cannot tick again while the prompt
				// is closing.
				answer.Stop();
				prompt.AcceptButton.PerformClick();
			};
			answer.Start();
			selected.ShowMarkIncomplete();
			WaitFor(() => !Shows(GridOf(selected), sv.VoiceId));
			Assert.IsTrue(((SuperVoice)VoiceManager.Voices[sv.VoiceId]).Voice.incompleted);
		}

		[Test]
		public void AutoSelectAfterComplete()
		{
			SuperVoice sv = SelectedRow();
			SuperVoice next = null;
			// With AutoSelect on, completing the voice raises VoiceChangedToSelected for the next
			// one. The wait then also needs that voice's row in the grid, and its status must be
			// InProgress.
			selected.VoiceChangedToSelected += delegate(object s, UsrCtrlSelectedVoices.VoiceChangedToSelectedArgs e) { next = e.SuperVoice; };
			selected.AutoSelect = true;
			selected.Complete();
			WaitFor(() => next != null && Shows(GridOf(selected), next.VoiceId));
			Assert.AreEqual(SuperVoice.Statuses.InProgress, next.Status);
		}

		[Test]
		public void Play()
		{
			string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StartStopV9.log");
			// The log is deleted first, so its appearance proves the player executable configured
			// below was started.
			File.Delete(log);
			VoiceManager.VoicePlayer.SetPlayerFilename(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StartStopV9.exe"));
			SelectedRow();
			selected.Play();
			WaitFor(() => File.Exists(log));
		}

		/// <summary>
		/// Returns the first open form of type T, or null when none is open.
		/// </summary>
		private static T Open<T>() where T : Form
		{
			foreach (Form f in Application.OpenForms)
				if (f is T)
					return (T)f;
			return null;
		}

		/// <summary>
		/// Reads a private instance field declared on o's runtime type. GetField with these flags
		/// does not find private fields declared on a base class.
		/// </summary>
		private static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		[Test]
		public void Edit()
		{
			SuperVoice sv = SelectedRow();
			// The timer keeps ticking until FormEditVoice is open. Edit shows that dialog modally,
			// so the timer is what changes the MRN and accepts it.
			System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
			answer.Interval = 200;
			answer.Tick += delegate
			{
				FormEditVoice edit = Open<FormEditVoice>();
				if (edit == null)
					return;
				answer.Stop();
				((TextBox)Field(edit, "txtMRN")).Text = "999002";
				edit.AcceptButton.PerformClick();
			};
			answer.Start();
			selected.Edit();
			// Edit returns only after the dialog closes, so the new MRN is checked without
			// waiting.
			Assert.AreEqual("999002", ((SuperVoice)VoiceManager.Voices[sv.VoiceId]).Voice.mrn);
		}

		/// <summary>
		/// An edit that the server refuses shows its error box over the dialog; the dialog, owner
		/// of that box, is disposed once the user cancels it.
		/// </summary>
		[Test]
		public void EditRefusedThenCancelled()
		{
			SuperVoice sv = SelectedRow();
			FormEditVoice edit = null;
			// The handler runs when the edit dialog shows. An answer for the error box is set
			// before the accept click, and Close then cancels the dialog.
			UserAnswers.OnShown<FormEditVoice>(delegate(FormEditVoice f)
			{
				edit = f;
				((TextBox)Field(f, "txtWorktype")).Text = "XX";
				UserAnswers.MessageBox(DialogResult.OK);
				f.AcceptButton.PerformClick();
				f.Close();
			});
			selected.Edit();
			// The refused worktype must not have reached the held voice.
			Assert.AreNotEqual("XX", ((SuperVoice)VoiceManager.Voices[sv.VoiceId]).Voice.worktype.id);
			Assert.IsTrue(edit.IsDisposed);
		}

		[Test]
		public void DetailsAndNotes()
		{
			SuperVoice sv = SelectedRow();
			VoiceManager.AddVoiceNote(sv.Voice, new VoiceNote { noteText = "Check the MRN" }).DoCall();
			selected.ShowVoiceDetails();
			FormVoiceDetails details = Open<FormVoiceDetails>();
			// The details window's voice ID label must show the selected voice.
			Assert.AreEqual(sv.VoiceId, ((Label)Field(details, "lblVoiceId")).Text);
			details.Close();

			selected.ShowVoiceNotes();
			details = Open<FormVoiceDetails>();
			Control notes = (Control)Field(details, "voiceNotesPanel");
			// The notes panel fills asynchronously, so the test waits for its first control's text
			// to contain the note.
			WaitFor(() => notes.Controls[0].Text.Contains("Check the MRN"));
			details.Close();
		}

		[Test]
		public void DetailsOfPoolVoice()
		{
			UsrCtrlVoicePool pool = new UsrCtrlVoicePool();
			pool.VoiceView = VoiceManager.PoolView;
			form.Controls.Add(pool);
			SuperVoice sv = (SuperVoice)VoiceManager.PoolView[0];
			pool.SelectRow(sv.VoiceId);
			pool.ShowVoiceDetails();
			FormVoiceDetails details = Open<FormVoiceDetails>();
			Assert.AreEqual(sv.VoiceId, ((Label)Field(details, "lblVoiceId")).Text);
			details.Close();
			pool.DestroyControl();
		}

		[Test]
		public void RefreshVoice()
		{
			SuperVoice sv = SelectedRow();
			VoiceManager.AddVoiceNote(sv.Voice, new VoiceNote { noteText = "Refresh me" }).DoCall();
			// held is the manager's copy of the voice. Setting its noteCount to 0 means only a
			// fetch by RefreshVoice can bring it back to notes. For example, if the count is 1
			// after the note, it reads 0 until the refresh lands.
			SuperVoice held = (SuperVoice)VoiceManager.Voices[sv.VoiceId];
			int notes = held.Voice.noteCount;
			held.Voice.noteCount = 0;
			selected.RefreshVoice();
			WaitFor(() => ((SuperVoice)VoiceManager.Voices[sv.VoiceId]).Voice.noteCount == notes);
		}

		/// <summary>
		/// Refresh in the pool list: the voice's row shows what Refresh fetched (a note added
		/// elsewhere) while the list stays open.
		/// </summary>
		[Test]
		public void RefreshShowsInPoolRow()
		{
			UsrCtrlVoicePool pool = new UsrCtrlVoicePool();
			pool.VoiceView = VoiceManager.PoolView;
			form.Controls.Add(pool);
			SuperVoice sv = (SuperVoice)VoiceManager.PoolView[0];
			// The note is added through a new TransWrapper, not through VoiceManager, so the
			// list's copy does not know about it. noted carries the count that the row's Notes
			// cell must show as text after the refresh.
			Voice noted = new IxneLia.SharedCodeCS.WebService.TransWrapper().AddVoiceNote(sv.Voice, new VoiceNote { noteText = "Show me in the row" });
			pool.SelectRow(sv.VoiceId);
			pool.RefreshVoice();
			WaitFor(() => noted.noteCount.ToString().Equals(pool.SelectRow(sv.VoiceId).Cells["Notes"].Value));
			pool.DestroyControl();
		}

		/// <summary>
		/// A voice in progress with a new local report, from the first template of its account.
		/// </summary>
		private SuperReport WithLocalReport(SuperVoice sv)
		{
			SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount(sv.Voice.transAccount);
			// The account's template list is fetched with DoCall, and the first template's
			// filename is used for the report.
			AsynchRequestHandlerGetTemplates templates = (AsynchRequestHandlerGetTemplates)sta.Templates.GetList();
			templates.DoCall();
			SuperReport sr = new SuperReport(new ReportEx { transAccount = sv.Voice.transAccount, voice = sv.Voice, dictating = sv.Voice.dictatingPhysician, patient = new Patient { mrn = sv.Voice.mrn }, order = new Order { dateOfService = IxneLia.SharedCodeCS.Util.DateUtil.MakeOracleDateString(DateTime.Now) } });
			Managers.ReportManager.CreateLocalReport(null, ((Template)templates.Result[0]).filename, sr, sv, false, true, true).DoCall();
			// The wait ends once the grid has more rows than the selected view has voices, meaning
			// a report row now sits alongside the voices.
			WaitFor(() => selected.SelectRow(sv.VoiceId) != null && GridOf(selected).DataRows.Count > VoiceManager.SelectedView.Count);
			return sr;
		}

		[Test]
		public void CompleteAndSubmit()
		{
			SuperVoice sv = SelectedRow();
			SuperReport sr = WithLocalReport(sv);
			// Complete and Submit is offered only once the voice has a local report.
			Assert.IsTrue(selected.IsCompleteAndSubmitMenuVisible());
			selected.CompleteAndSubmitReports();
			WaitFor(() => !Shows(GridOf(selected), sv.VoiceId));
			// Submitting removes the report from the local reports and completes the voice.
			Assert.IsFalse(Managers.ReportManager.LocalReports.Contains(sr));
			Assert.AreEqual(SuperVoice.Statuses.Completed, ((SuperVoice)VoiceManager.Voices[sv.VoiceId]).Status);
		}

		/// <summary>
		/// Select and Create Report ends with ReportManager.ActionCompleted, on which FormMain
		/// refreshes its Voice menu: the submits are offered for the voice at once.
		/// </summary>
		[Test]
		public void SelectAndCreateReport()
		{
			UsrCtrlVoicePool pool = new UsrCtrlVoicePool();
			pool.VoiceView = VoiceManager.PoolView;
			form.Controls.Add(pool);
			SuperVoice sv = (SuperVoice)VoiceManager.PoolView[0];
			touched.Add(sv.VoiceId);
			pool.SelectRow(sv.VoiceId);
			bool reportMade = false;
			// The handler is detached after the wait, so later report actions cannot set this
			// test's flag.
			IxneLia.SharedCodeCS.Entity.Reports.ReportManager.ActionCompletedEventHandler done = delegate { reportMade = true; };
			Managers.ReportManager.ActionCompleted += done;
			// The create-report dialog is accepted as soon as it shows.
			UserAnswers.OnShown<IxneLia.SharedCodeUI.Reports.FormCreateReport>(delegate(IxneLia.SharedCodeUI.Reports.FormCreateReport f) { f.AcceptButton.PerformClick(); });
			pool.PutInProgressAndCreateReport();
			WaitFor(() => reportMade);
			Managers.ReportManager.ActionCompleted -= done;
			pool.DestroyControl();
			// The voice taken from the pool must appear in the selected list before its menu is
			// checked.
			WaitFor(() => selected.SelectRow(sv.VoiceId) != null);
			Assert.IsTrue(selected.IsCompleteAndSubmitMenuVisible());
			selected.CompleteAndSubmitReports();
			WaitFor(() => !Shows(GridOf(selected), sv.VoiceId));
		}

		[Test]
		public void SendToQAAndSubmit()
		{
			SuperVoice sv = SelectedRow();
			SuperReport sr = WithLocalReport(sv);
			Assert.IsTrue(selected.IsSendVoiceAndSubmitReportToQAMenuVisible());
			selected.SendVoiceAndSubmitReportToQA();
			WaitFor(() => !Shows(GridOf(selected), sv.VoiceId));
			Assert.IsFalse(Managers.ReportManager.LocalReports.Contains(sr));
			Assert.IsTrue(VoiceManager.QAView.Contains(sv.VoiceId));
		}

		/// <summary>
		/// Which voice actions the menus offer for which status.
		/// </summary>
		[Test]
		public void MenuRules()
		{
			UsrCtrlVoicePool pool = new UsrCtrlVoicePool();
			pool.VoiceView = VoiceManager.PoolView;
			form.Controls.Add(pool);
			pool.SelectRow(((SuperVoice)VoiceManager.PoolView[0]).VoiceId);
			// A pool voice can only be taken: Select and Select and Create are offered, while
			// Create Report, Complete, Suspend and Return to Pool are not.
			Assert.IsTrue(pool.IsSelectMenuVisible() && pool.IsSelectAndCreateMenuVisible());
			Assert.IsFalse(pool.IsCreateReportMenuVisible());
			Assert.IsFalse(pool.IsCompleteMenuVisible() || pool.IsSuspendMenuVisible() || pool.IsReturnToPoolMenuVisible());
			pool.DestroyControl();

			SelectedRow();
			Assert.IsFalse(selected.IsSelectMenuVisible() || selected.IsSelectAndCreateMenuVisible());
			Assert.IsTrue(selected.IsCreateReportMenuVisible());
			Assert.IsTrue(selected.IsSuspendMenuVisible() && selected.IsCompleteMenuVisible() && selected.IsSendVoiceQAMenuVisible()
				&& selected.IsMarkIncompleteMenuVisible() && selected.IsReturnToPoolMenuVisible() && selected.IsReturnToTelsarixMenuVisible());
			// No local report exists yet, so Complete and Submit stays hidden.
			Assert.IsFalse(selected.IsCompleteAndSubmitMenuVisible(), "no report to submit");
			Assert.IsTrue(selected.isDataOfTypeVoice());
			Assert.IsFalse(selected.isDataOfTypeReport());
		}

		[Test]
		public void StatisticsAndHighlighting()
		{
			UsrCtrlReservedVoices list = new UsrCtrlReservedVoices();
			list.VoiceView = VoiceManager.PoolView;
			form.Controls.Add(list);
			// Highlighting on audioHighlightMDColumn colors the Physician cell but leaves the
			// Account cell unset.
			list.HighlighColumn = UsrCtrlVoiceGrid.HighlightColumnType.audioHighlightMDColumn;
			list.PopulateStatistics();
			// lblTotal is declared on UsrCtrlVoiceGridWithMinStats, so the field is looked up on
			// that type; it would not be found through the runtime type of list.
			Label total = (Label)typeof(UsrCtrlVoiceGridWithMinStats).GetField("lblTotal", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
			Assert.AreEqual(VoiceManager.PoolView.Count.ToString(), total.Text);

			DataRow row = GridOf(list).DataRows[0];
			Assert.AreNotEqual(Color.Empty, row.Cells["Physician"].BackColor);
			Assert.AreEqual(Color.Empty, row.Cells["Account"].BackColor);
			// Status and STAT are the same enum value.
			Assert.AreEqual(UsrCtrlVoiceGrid.HighlightColumnType.Status, UsrCtrlVoiceGrid.HighlightColumnType.STAT);
			list.DestroyControl();
		}

		[Test]
		public void SectionSummaryOpensItem()
		{
			UsrCtrlSectionSummary summary = new UsrCtrlSectionSummary();
			summary.VoiceView = VoiceManager.PoolView;
			summary.ItemType = UsrCtrlSectionSummary.TypeOfItem.Physician;
			form.Controls.Add(summary);
			summary.PopulateItems();
			UsrCtrlSectionSummary.ItemOpeningEventArgs opened = null;
			summary.ItemOpening += delegate(object s, UsrCtrlSectionSummary.ItemOpeningEventArgs e) { opened = e; };
			LinkLabel link = null;
			// Keeps the first LinkLabel among the children of the summary's first control.
			foreach (Control c in summary.Controls[0].Controls)
				link = link ?? c as LinkLabel;
			// OnLinkClicked is invoked by reflection with the label's first link, as a click would
			// do.
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
			Assert.AreEqual(UsrCtrlSectionSummary.TypeOfItem.Physician, opened.ItemType);
			// The first link stands for the pool's first dictating physician, and the event
			// carries that physician's id.
			Assert.AreEqual(((SuperPhysician)VoiceManager.PoolView.GetDictatingPhysicians().GetArrayList()[0]).Physician.id, opened.Id);
		}

		/// <summary>
		/// A list's column layout is kept in the persistence folder when the list leaves its
		/// window, and the next list of its kind is laid out from it.
		/// </summary>
		[Test]
		public void GridLayoutKept()
		{
			IxneLia.SharedCodeCS.Util.PersistenceManager persistence = new IxneLia.SharedCodeCS.Util.PersistenceManager();
			// Layouts are kept under the fixture's temporary directory, so tests do not share or
			// keep them.
			persistence.Directory = Path.Combine(TemporaryDirectory, "Persistence");
			UsrCtrlQAVoices first = new UsrCtrlQAVoices();
			first.PersistenceManager = persistence;
			form.Controls.Add(first);
			// The MRN column is widened to 222 and moved first, and VoiceId is moved to position
			// 4.
			GridOf(first).Columns["MRN"].Width = 222;
			GridOf(first).Columns["MRN"].VisibleIndex = 0;
			GridOf(first).Columns["VoiceId"].VisibleIndex = 4;
			// Removing the list from its window is what stores the layout.
			form.Controls.Remove(first);

			UsrCtrlQAVoices next = new UsrCtrlQAVoices();
			next.PersistenceManager = persistence;
			// A new list of the same kind, given the same persistence manager, loads that stored
			// layout.
			next.LoadGridFromPersistence();
			Assert.AreEqual(222, GridOf(next).Columns["MRN"].Width);
			Assert.AreEqual(0, GridOf(next).Columns["MRN"].VisibleIndex);
		}
	}
}
