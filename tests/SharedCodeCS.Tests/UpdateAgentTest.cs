/*
 * Starts two update agents for SampleApp against the server URL read from the ini file beside the
 * tests, one at an older version and one at the offered version, and checks that only the older
 * one raises UpdateAvailable.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using IxneLia.SharedCode;
using NUnit.Framework;

namespace IxneLia.SharedCodeCS.UpdateAgentLib
{
	/// <summary>
	/// The update server stand-in (stubs/UpdateServer, started by .ci/run) offers SampleApp up to 1.1.0.
	/// </summary>
	[TestFixture]
	public class UpdateAgentTest
	{
		[Test]
		public void UpdateAvailable_OnlyForANewerVersion()
		{
			string url = new IniFile(Path.Combine(TestContext.CurrentContext.TestDirectory, "IxneLia.ini")).getIniParameter("Cluster", "JezebelClusterURL");
			UpdateAgent older = new UpdateAgent("SampleApp", "1.0.1", url);
			UpdateAgent latest = new UpdateAgent("SampleApp", "1.1.0", url);
			ManualResetEvent olderRaised = new ManualResetEvent(false);
			bool latestRaised = false;
			older.UpdateAvailable += delegate(object sender, CancelEventArgs e) { olderRaised.Set(); };
			latest.UpdateAvailable += delegate(object sender, CancelEventArgs e) { latestRaised = true; };

			latest.Start();
			older.Start();
			Assert.IsTrue(olderRaised.WaitOne(10000));
			// The extra second gives the latest agent time to check as well, so an event it raised
			// would be seen before Stop.
			Thread.Sleep(1000);
			older.Stop();
			latest.Stop();

			Assert.IsFalse(latestRaised);
		}
	}
}
