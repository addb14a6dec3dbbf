/*
 * Checks that VoiceSelectedView.GetInProgressVoice finds nothing after the primary mock download
 * batch is ground, and then returns the first selected voice once that voice's status is set to 5.
 * The voice, trans-account and download managers are enabled before Initialize, and all managers
 * are destroyed once per fixture.
 */
using NUnit.Framework;

using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Entity.Voices;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Downloads.Tests;

namespace IxneLia.SharedCodeCS.Entity.Voices.Tests
{
	[TestFixture]
	public class VoiceSelectedViewTest : MockDownloadBatchTest 
	{
		[Test]
		public void GetInProgressVoice()
		{
			Managers.VoiceManagerEnabled = true;
			Managers.TransAccountManagerEnabled = true;
			Managers.DownloadManagerEnabled = true;
			Managers.Initialize();
			Managers.Grind(PrimaryMockDownloadBatch);
			VoiceSelectedView svv = Managers.VoiceManager.SelectedView;
			Assert.IsNull(svv.GetInProgressVoice());
			SuperVoice pick = (SuperVoice) svv[0];
			// The status is changed on the picked voice without grinding again, so the view must
			// read the live voice to report it.
			pick.Voice.status = 5;
			Assert.AreEqual(pick, svv.GetInProgressVoice());
		}

		[TestFixtureTearDown]
		public new void TestFixtureTearDown()
		{
			Managers.Destroy();
		}
	}
}
