using System;
using System.Collections;
using NUnit.Framework;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.SharedCodeCS.Entity.Tests
{
	/// <summary>
	/// Test base of the entity jobs against the transcription server stand-in: starts the
	/// managers as the program does, signs a seed user in and grinds a full download.
	/// </summary>
	public class EntityServerTest : IxneLiaTest
	{
		[TestFixtureSetUp]
		public override void TestFixtureSetUp()
		{
			base.TestFixtureSetUp();
			Managers.TransAccountManagerEnabled = true;
			Managers.VoiceManagerEnabled = true;
			Managers.DownloadManagerEnabled = true;
			Managers.ReportManagerEnabled = ReportsNeeded;
			Managers.Initialize();
			SignIn(UserNameIxnelia, PasswordIxnelia);
		}

		[TestFixtureTearDown]
		public virtual void TestFixtureTearDown()
		{
			Managers.Destroy();
		}

		protected virtual bool ReportsNeeded
		{
			get { return false; }
		}

		protected void SignIn(string user, string password)
		{
			Assert.IsTrue(Managers.Authenticate(user, password));
			Download();
		}

		protected DownloadBatch Download()
		{
			AsynchRequestHandlerDownload arh = Managers.DownloadManager.DownloadAsynch(true, new VoiceWorktype[0]);
			arh.DoCall();
			Managers.Grind(arh.Result);
			return arh.Result;
		}

		protected VoiceManager VoiceManager
		{
			get { return Managers.VoiceManager; }
		}

		/// <summary>
		/// A voice of the pool, after a fresh download.
		/// </summary>
		protected SuperVoice PoolVoice()
		{
			Download();
			Assert.IsTrue(VoiceManager.PoolView.Count > 0, "no voice in the pool");
			return (SuperVoice)VoiceManager.PoolView[0];
		}

		/// <summary>
		/// A pool voice the user has selected (in progress).
		/// </summary>
		protected SuperVoice SelectedVoice()
		{
			SuperVoice sv = PoolVoice();
			VoiceManager.Select(sv).DoCall();
			return (SuperVoice)VoiceManager.Voices[sv.VoiceId];
		}

		/// <summary>
		/// Puts a voice back into the pool for the next test.
		/// </summary>
		protected void Recycle(SuperVoice sv)
		{
			VoiceManager.ReturnToPool(new Voice[] { sv.Voice }).DoCall();
		}
	}
}
