/*
 * NUnit fixture that tests the download manager. The first test uses its own DownloadManager to
 * check the auto-downloader state across Start and Destroy. The other tests use the shared
 * Managers.DownloadManager, which the fixture setup enables, initializes and authenticates once.
 * Those tests start asynchronous download requests and then check the executing download, the
 * exceptions raised and the count of status events.
 */
using System;
using System.Threading;
using NUnit.Framework;


using IxneLia.SharedCodeCS.Entity.Downloads;

namespace IxneLia.SharedCodeCS.Entity.Downloads.Tests
{
	[TestFixture]
	public class DownloadManagerTest : IxneLia.SharedCode2.IxneLiaTest
	{		
		[Test]
		public void Manager_Interface()
		{
			// Uses its own instance rather than the shared Managers.DownloadManager that the other
			// tests use.
			DownloadManager dm			= new DownloadManager ();
			Assert.AreEqual (IxneLia.SharedCodeCS.Util.States.Stopped, dm.AutoDownloader.State);
			dm.Start();
			Assert.AreEqual (IxneLia.SharedCodeCS.Util.States.Running, dm.AutoDownloader.State);
			dm.Destroy();
			Assert.AreEqual (IxneLia.SharedCodeCS.Util.States.Stopped, dm.AutoDownloader.State);
		}

		#region AsynchDownload Downloads

		/// <summary>
		/// Counts StatusChanged events; only DownloadAsynch_IncludingEvents resets and checks it.
		/// </summary>
		private int receivedStatusChangedEventCount;
		protected void arh_StatusChanged(object sender, DownloadStatusChangedEventArgs e)
		{	
			receivedStatusChangedEventCount ++;
			IxneLia.SharedCode2.Log.logEvent("Received event: " + (e.Status));
		}

		[Test]
		public void DownloadAsynch_ExecutingDownload ()
		{
			// Begin runs the download on another thread: wait until it registers as the
			// executing download before the assertions.
			AsynchRequestHandlerDownload arh = Managers.DownloadManager.DownloadAsynch (false, new VoiceWorktype[0]);
			// Creating the request does not make it the executing download; only Begin does.
			Assert.IsNull (Managers.DownloadManager.ExecutingDownload);
			arh.Begin();
			// Polls at most 1000 times with a 1 ms sleep each time; if the request has not
			// registered by then, the AreSame assertion below fails.
			for (int i = 0; i < 1000 && Managers.DownloadManager.ExecutingDownload == null; i++)
				Thread.Sleep (1);
			Assert.AreSame (arh, Managers.DownloadManager.ExecutingDownload);
			Assert.IsTrue (Managers.DownloadManager.IsDownloadExecuting);
			arh.WaitForRequestToComplete();
			// Once the request has completed, the manager no longer reports an executing download.
			Assert.IsNull (Managers.DownloadManager.ExecutingDownload);
			Assert.IsFalse (Managers.DownloadManager.IsDownloadExecuting);
		}

		[Test]
		public void DownloadAsynch_ExceptionTwoSimulRequests()
		{
			/// Logs an exception if the same community request is called twice in succesion. 
			AsynchRequestHandlerDownload arh	= Managers.DownloadManager.DownloadAsynch (false, new VoiceWorktype[0]);
			// Both requests are created before either begins; the test expects the second one to
			// fail because it begins while the first is executing.
			AsynchRequestHandlerDownload arh2	= Managers.DownloadManager.DownloadAsynch (false, new VoiceWorktype[0]);
			arh.Begin();
			// Waiting until arh registers makes sure arh2 begins while a download is executing,
			// not before it.
			for (int i = 0; i < 1000 && Managers.DownloadManager.ExecutingDownload == null; i++)
				Thread.Sleep (1);
			arh2.Begin();
			arh.WaitForRequestToComplete();
			arh2.WaitForRequestToComplete();
			// Both handlers have been waited on, so each Exception value is final when it is
			// checked.
			Assert.IsNull (arh.Exception);
			Assert.IsNotNull (arh2.Exception);
		}

		[Test]
		public void DownloadAsynch_IncludingEvents()
		{	
			receivedStatusChangedEventCount = 0;
			AsynchRequestHandlerDownload arh	= Managers.DownloadManager.DownloadAsynch (false, new VoiceWorktype[0]);
			arh.StatusChanged += new AsynchRequestHandlerDownload.StatusChangedEventHandler(arh_StatusChanged);
			arh.DoCall();
			// Result and the event count are read right after DoCall with no waiting, unlike the
			// tests that call Begin.
			DownloadBatch result				= arh.Result;
			// The first DoCall is expected to raise twelve status events (one per step of a full download). The second call, with a
			// modified timestamp and the worktypes just granted, is expected to raise thirteen (revoked and changed voices instead of all).
			Assert.AreEqual (12, receivedStatusChangedEventCount);
			Assert.IsNotNull (result.UserRelationships);
			Assert.IsNotNull (result.GrantedVoiceWorktypes);
			Assert.IsNotNull (result.RevokedVoiceWorktypes);
			Assert.IsNotNull (result.RevokedVoices);
			Assert.IsNotNull (result.ModifiedVoices);
			Assert.IsNotNull (result.RejectedReports);
			Assert.IsNotNull (result.PreferredRules);

			receivedStatusChangedEventCount = 0;
			// The worktypes held by the transcriptionist, transcription manager and QA reviewer
			// relationships are combined through result.Add and passed as the existing worktypes.
			arh = Managers.DownloadManager.DownloadAsynch (false, result.Add (result.UserRelationships.transcriptionistUR.voiceWorktypes, result.UserRelationships.transcriptionManagerUR.voiceWorktypes,result.UserRelationships.QAReviewerUR.voiceWorktypes));
			arh.StatusChanged += new AsynchRequestHandlerDownload.StatusChangedEventHandler (arh_StatusChanged);
			arh.ModifiedLastModified = DateTime.Now;
			arh.DoCall();
			Assert.AreEqual (13, receivedStatusChangedEventCount);
		}
		#endregion
		#region Test SetUp

		[TestFixtureSetUp]
		public override void TestFixtureSetUp()
		{
			base.TestFixtureSetUp();
			// Runs once for the whole fixture: the shared managers are enabled, initialized and
			// logged in with the manager credentials from the base class before any test runs.
			Managers.DownloadManagerEnabled					= true;
			Managers.Initialize();
			Managers.Authenticate (UserNameManager, PasswordManager);
		}

		[TestFixtureTearDown]
		public void TestFixtureTearDown()
		{
			// Destroys the shared managers once all tests have run.
			Managers.Destroy();
		}		
		#endregion
	}
}
