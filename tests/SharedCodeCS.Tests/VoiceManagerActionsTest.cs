/*
 * Runs each VoiceManager voice action on one voice from the inherited helpers, calls the request
 * with DoCall and checks the voice's status and which views (pool, selected, QA, reserved) hold it
 * afterwards. Most tests end with Recycle, which the ReturnToPool test shows puts the voice back
 * in the pool, so the next test finds the shared server state as before. The download-based tests
 * refresh the views first, and the delta test uses a second web service client to change voices
 * without going through VoiceManager.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using NUnit.Framework;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.Voices.Statistics;

namespace IxneLia.SharedCodeCS.Entity.Tests
{
	/// <summary>
	/// Each voice action through VoiceManager against the server stand-in, as the
	/// transcriptionist: the voice ends up in the view of its new status.
	/// </summary>
	[TestFixture]
	public class VoiceManagerActionsTest : EntityServerTest
	{
		[Test]
		public void Select()
		{
			SuperVoice sv = SelectedVoice();
			Assert.AreEqual(SuperVoice.Statuses.InProgress, sv.Status);
			Assert.IsTrue(VoiceManager.SelectedView.Contains(sv.VoiceId));
			Assert.IsFalse(VoiceManager.PoolView.Contains(sv.VoiceId));
			// AreSame checks identity: the in-progress voice is the very SuperVoice object held in
			// the selected view, not another object with the same id.
			Assert.AreSame(sv, VoiceManager.SelectedView.GetInProgressVoice());
			Recycle(sv);
		}

		[Test]
		public void Complete()
		{
			SuperVoice sv = SelectedVoice();
			// The assertions right after DoCall rely on the request having finished and its
			// outcome applied to the views by then.
			VoiceManager.Complete(new Voice[] { sv.Voice }).DoCall();
			Assert.AreEqual(SuperVoice.Statuses.Completed, sv.Status);
			Assert.IsFalse(VoiceManager.SelectedView.Contains(sv.VoiceId));
			Recycle(sv);
		}

		[Test]
		public void SendQA()
		{
			SuperVoice sv = SelectedVoice();
			VoiceManager.SendQA(new Voice[] { sv.Voice }).DoCall();
			Assert.IsTrue(VoiceManager.QAView.Contains(sv.VoiceId));
			Assert.IsFalse(VoiceManager.SelectedView.Contains(sv.VoiceId));
			Recycle(sv);
		}

		[Test]
		public void Suspend()
		{
			SuperVoice sv = SelectedVoice();
			VoiceManager.Suspend(new Voice[] { sv.Voice }).DoCall();
			Assert.AreEqual(SuperVoice.Statuses.Suspended, sv.Status);
			// A suspended voice stays in the selected view but is no longer the in-progress one.
			Assert.IsTrue(VoiceManager.SelectedView.Contains(sv.VoiceId));
			Assert.IsNull(VoiceManager.SelectedView.GetInProgressVoice());
			Recycle(sv);
		}

		[Test]
		public void ReturnToPool()
		{
			SuperVoice sv = SelectedVoice();
			Recycle(sv);
			Assert.IsTrue(VoiceManager.PoolView.Contains(sv.VoiceId));
			Assert.IsFalse(VoiceManager.SelectedView.Contains(sv.VoiceId));
		}

		[Test]
		public void ReturnToTelsarix()
		{
			SuperVoice sv = SelectedVoice();
			VoiceManager.ReturnToTelsarix(new Voice[] { sv.Voice }).DoCall();
			Assert.AreEqual(SuperVoice.Statuses.Locked, sv.Status);
			Assert.IsFalse(VoiceManager.SelectedView.Contains(sv.VoiceId));
			Assert.IsFalse(VoiceManager.PoolView.Contains(sv.VoiceId));
			Recycle(sv);
		}

		[Test]
		public void Incomplete()
		{
			SuperVoice sv = SelectedVoice();
			// No Recycle here: the incomplete call itself puts the voice back in the pool, as the
			// last assertion checks.
			VoiceManager.Incomplete(new Voice[] { sv.Voice }, new VoiceNote { noteText = "Inaudible" }, 0).DoCall();
			Assert.IsTrue(sv.Voice.incompleted);
			Assert.IsTrue(VoiceManager.PoolView.Contains(sv.VoiceId));
		}

		[Test]
		public void Reserve()
		{
			SuperVoice sv = PoolVoice();
			// Reserving for the signed-in user's own id moves the voice from the pool to the
			// reserved view.
			VoiceManager.Reserve(new Voice[] { sv.Voice }, Managers.UserId).DoCall();
			Assert.IsTrue(VoiceManager.ReservedView.Contains(sv.VoiceId));
			Assert.IsFalse(VoiceManager.PoolView.Contains(sv.VoiceId));
			Recycle(sv);
		}

		[Test]
		public void Update()
		{
			SuperVoice sv = SelectedVoice();
			VoiceManager.Update(new SuperVoice[] { sv }, null, null, "1", "999001").DoCall();
			// The mrn is read back from the Voices table, so the stored SuperVoice is the one
			// updated; the "1" argument shows up as Priority1.
			Assert.AreEqual("999001", ((SuperVoice)VoiceManager.Voices[sv.VoiceId]).Voice.mrn);
			Assert.AreEqual(SuperVoice.Priorities.Priority1, sv.Priority);
			Recycle(sv);
		}

		/// <summary>
		/// A later download brings only what changed since the last one: a voice selected
		/// elsewhere moves to the selected view, a voice returned upstream leaves the voices.
		/// </summary>
		[Test]
		public void DeltaDownloadAppliesChangesAndRevocations()
		{
			SuperVoice changed = PoolVoice();
			// The second pool entry is the voice to revoke, so the pool must hold at least two
			// voices.
			SuperVoice revoked = (SuperVoice)VoiceManager.PoolView[1];
			// A separate TransWrapper acts as another client: it selects both voices and returns
			// one upstream, changes VoiceManager only learns of through the next download.
			WebService.TransWrapper elsewhere = new WebService.TransWrapper();
			elsewhere.SelectVoices(new Voice[] { changed.Voice, revoked.Voice });
			elsewhere.ReturnVoicesToTelsarix(new Voice[] { revoked.Voice });

			// The two LastModified marks from VoiceManager make this a delta download asking only
			// for changes since the previous one.
			Downloads.AsynchRequestHandlerDownload arh = Managers.DownloadManager.DownloadAsynch(true, VoiceManager.RevokedLastModified, VoiceManager.ModifiedLastModified, Managers.TransAccountManager.GetVoiceWorktypes());
			arh.DoCall();
			// Only the voice returned upstream counts as revoked; the other arrives as a change.
			Assert.AreEqual(1, arh.Result.RevokedVoices.Count);
			// Grind applies the result: the changed voice lands in the selected view and the
			// revoked one leaves Voices altogether.
			Managers.Grind(arh.Result);
			Assert.IsTrue(VoiceManager.SelectedView.Contains(changed.VoiceId));
			Assert.IsFalse(VoiceManager.Voices.Contains(revoked.VoiceId));
			Assert.IsFalse(VoiceManager.PoolView.Contains(revoked.VoiceId));
			Recycle(changed);
			Recycle(revoked);
		}

		[Test]
		public void AutoSelect()
		{
			Download();
			AsynchRequestHandlerAutoSelect arh = VoiceManager.AutoSelect(1);
			arh.DoCall();
			// The last status entry of the result carries the picked voice, which is then looked
			// up by id in the selected view.
			Voice picked = ((VoiceRequestStatus)arh.Result[arh.Result.Count - 1]).voice;
			SuperVoice sv = (SuperVoice)VoiceManager.SelectedView[picked.voiceId];
			Assert.IsNotNull(sv);
			Recycle(sv);
		}

		[Test]
		public void SearchGetVoiceNotesAndHistory()
		{
			SuperVoice sv = PoolVoice();
			AsynchRequestHandlerSearchVoices search = VoiceManager.SearchVoices(false, new VoiceSearchCriteria { voiceId = sv.VoiceId });
			search.DoCall();
			// Searching by id returns the same SuperVoice object VoiceManager already holds, not a
			// new one.
			Assert.AreSame(sv, search.Result[sv.VoiceId]);

			AsynchRequestHandlerAddVoiceNote add = VoiceManager.AddVoiceNote(sv.Voice, new VoiceNote { noteText = "Call the physician" });
			add.DoCall();
			// The note count the server returns must match what the local voice shows after the
			// add.
			Assert.AreEqual(sv.Voice.noteCount, add.Result.noteCount);

			AsynchRequestHandlerGetVoice get = VoiceManager.GetVoice(Convert.ToInt32(sv.VoiceId));
			get.DoCall();
			Assert.AreEqual(sv.VoiceId, get.Result.VoiceId);

			AsynchRequestHandlerGetNotesAndHistory notes = VoiceManager.GetNotesAndHistory(sv.Voice);
			notes.DoCall();
			// The note just added is expected last in the voice's note array.
			Assert.AreEqual("Call the physician", notes.Result.Voice.voiceNote[notes.Result.Voice.voiceNote.Length - 1].noteText);
		}

		/// <summary>
		/// The voice file is fetched and played by the player registered under App Paths (the
		/// stand-in program logs what it plays).
		/// </summary>
		[Test]
		public void FetchAndPlay()
		{
			string player = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StartStopV9.exe");
			string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StartStopV9.log");
			// Points the App Paths entry of the player program at the test directory so the player
			// lookup finds the copy beside the tests; writing under LocalMachine needs
			// administrator rights.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\StartStopV9.exe"))
				key.SetValue("Path", AppDomain.CurrentDomain.BaseDirectory);
			// Removing the old log means any log seen later was written by this playback.
			File.Delete(log);

			SuperVoice sv = PoolVoice();
			AsynchRequestHandlerFetchVoicefiles arh = VoiceManager.VoiceFiles.Fetch(sv.VoiceId);
			arh.DoCall();
			Assert.IsTrue(new FileInfo(arh.Result).Length > 0);

			// With the player filename cleared, Play has to resolve the player itself, and the
			// assertion shows it found the registered one.
			VoiceManager.VoicePlayer.SetPlayerFilename("");
			VoiceManager.VoicePlayer.Play(arh.Result);
			Assert.AreEqual(player, VoiceManager.VoicePlayer.PlayerFileName);
			// Polls up to 100 times at 100 ms, about ten seconds, for the player to write its log,
			// which must then name the fetched file.
			for (int i = 0; i < 100 && !File.Exists(log); i++)
				Thread.Sleep(100);
			StringAssert.Contains(Path.GetFileName(arh.Result), File.ReadAllText(log));
		}

		[Test]
		public void Statistics()
		{
			Download();
			// With no grouping the list holds a single entry, whose unassigned count equals the
			// pool size.
			VoiceStatistics stats = (VoiceStatistics)VoiceManager.CalculateStatistics(VoiceManager.PoolView, VoiceStatisticsBuilder.GroupBy.None)[0];
			Assert.AreEqual(VoiceManager.PoolView.Count, stats.UnassignedCount);

			AsynchRequestHandlerGetDelayedStats delayed = VoiceManager.GetDelayedStatistics(VoiceStatisticsBuilderDelayed.GroupBy.Account);
			delayed.DoCall();
			int total = 0;
			foreach (VoiceStatistics s in delayed.Result)
				total += s.UnassignedCount;
			// The delayed statistics summed over accounts may exceed the local pool, so only "at
			// least" is required.
			Assert.IsTrue(total >= stats.UnassignedCount);
		}

		/// <summary>
		/// The pool keeps the user's last sort over the next download.
		/// </summary>
		[Test]
		public void PoolSortKeptOverDownload()
		{
			Download();
			// The sort is set between two downloads to show the second download keeps it.
			VoiceManager.SortPool(SortCriteria.SortFields.CreationDate, SortCriteria.SortDirections.Descending);
			Download();
			SuperVoiceComparer comparer = new SuperVoiceComparer(SortCriteria.SortFields.CreationDate, SortCriteria.SortDirections.Descending);
			SuperVoice previous = null;
			foreach (SuperVoice sv in VoiceManager.PoolView)
			{
				// Comparing each voice's predecessor to it must give at most zero, i.e. newest
				// creation date first throughout.
				Assert.IsTrue(previous == null || comparer.Compare(previous, sv) <= 0);
				previous = sv;
			}
			// Restores ascending creation-date order for the tests that run afterwards.
			VoiceManager.SortPool(SortCriteria.SortFields.CreationDate, SortCriteria.SortDirections.Ascending);
		}
	}
}
