/*
 * NUnit tests of AutoDownloader's timing that use the real clock and Thread.Sleep. SetUp creates a
 * new AutoDownloader for each test, and TearDown stops it. The DownloadStart handler counts events
 * and sets TransWrapper.lastActivity. DoLoop also sets lastActivity to bring the downloader out of
 * hibernation.
 */
using System;
using System.Threading;

using NUnit.Framework;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.WebService;


namespace IxneLia.SharedCodeCS.Entity.Downloads.Tests
{
	/// <summary>
	/// Summary description for AutoDownloaderTest.
	/// </summary>
	[TestFixture]
	public class AutoDownloaderTest
	{
		private Downloads.AutoDownloader al = null;
		private int downloadEventCount = 0;

		/// <summary>
		/// Setting lastActivity here makes each download count as fresh activity.
		/// </summary>
		public void al_DownloadStart(object o, EventArgs e)
		{
			downloadEventCount++;
			TransWrapper.lastActivity = DateTime.Now;
		}

		[Test]
		public void SetNextDownload()
		{
			al.DownloadInterval = new TimeSpan(0,0,60);
			al.lastDownload = DateTime.Now.Subtract(new TimeSpan(0,0,50));
			// With a 60 s interval and the last download 50 s ago, asking for the next download in
			// 40 s should move lastDownload to about now minus 20 s, because -20 + 60 = +40.
			al.SetNextDownload(new TimeSpan(0,0,40));
			// Both sides read DateTime.Now at different moments, so the two are compared within a
			// second.
			Assert.IsTrue(al.AreClose(DateTime.Now.Subtract(new TimeSpan(0,0,20)),al.lastDownload,new TimeSpan(0,0,1)));
		}

		[Test]
		public void StartStop()
		{
			al.SleepMilliseconds = 100;
			al.HibernationInterval = new TimeSpan(0,0,3);
			al.DownloadInterval = new TimeSpan(0,0,1);
			downloadEventCount = 0;

			al.DownloadStart += new AutoDownloader.DownloadStartEventHandler(al_DownloadStart);

			al.Start();
			Thread.Sleep(250);
			DateTime mark = al.LastDownload;
			// Stopping and restarting must keep LastDownload as it was after the first 250 ms run.
			al.Stop(true);
			al.Start();

			Assert.AreEqual(mark,al.LastDownload);

			al.Stop();
		}


		[Test]
		public void DoLoop()
		{
			al.SleepMilliseconds = 500;
			al.HibernationInterval = new TimeSpan(0,0,3);
			al.DownloadInterval = new TimeSpan(0,0,1);
			downloadEventCount = 0;

			al.DownloadStart += new AutoDownloader.DownloadStartEventHandler(al_DownloadStart);

			al.Start();
			// Four seconds is longer than the 3 s HibernationInterval, so by now the downloader
			// should have fired at least once and be hibernating.
			Thread.Sleep(4000);
			Assert.IsTrue(downloadEventCount>0,"At least one event should have been fired");
			Assert.IsTrue(al.IsHibernating,"Hibernating for first time");
			downloadEventCount = 0;

			Log.logEvent("Trying to wake it");
			int attempts = 0;
			// Makes up to 10 tries, one second apart, refreshing lastActivity each time until
			// IsHibernating turns false.
			while((attempts++<10 && (al.IsHibernating)))
			{
				TransWrapper.lastActivity = DateTime.Now;
				Thread.Sleep(1000);
			}
			Assert.IsFalse(al.IsHibernating,"Not Hibernating, should have been woken up");
			Assert.IsTrue(downloadEventCount>0,"At least one event should have been fired");

		}

		[Test]
		public void AreClose()
		{
			TimeSpan delta1 = new TimeSpan(0, 0, 0, 1, 500);
			DateTime dt0 = DateTime.Now;
			DateTime dt1 = dt0.Add(delta1);

			// AreClose includes the bound and ignores argument order: a 1.5 s gap is close with a
			// 1.5 s tolerance but not with 1.499 s, in either order.
			Assert.IsFalse(al.AreClose(dt0, dt1, new TimeSpan(0, 0, 0, 1, 499)));
			Assert.IsTrue(al.AreClose(dt0, dt1, new TimeSpan(0, 0, 0, 1, 500)));
			Assert.IsTrue(al.AreClose(dt0, dt1, new TimeSpan(0, 0, 0, 1, 501)));
			Assert.IsFalse(al.AreClose(dt1, dt0, new TimeSpan(0, 0, 0, 1, 499)));
			Assert.IsTrue(al.AreClose(dt1, dt0, new TimeSpan(0, 0, 0, 1, 500)));
			Assert.IsTrue(al.AreClose(dt1, dt0, new TimeSpan(0, 0, 0, 1, 501)));
		}


		[SetUp]
		public void SetUp()
		{
			al = new AutoDownloader();
		}
      
      
		[TearDown]
		public void TearDown()
		{
			// Any exception from Stop is ignored, so al is always cleared.
			try
			{
				al.Stop(true);
			}
			catch{}
			al = null;
		}

	}
}
