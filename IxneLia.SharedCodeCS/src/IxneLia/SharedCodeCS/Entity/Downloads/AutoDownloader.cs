using System;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity.Downloads
{
	/// <summary>
	/// Asks for a download (DownloadStart) every DownloadInterval. When the user has done
	/// nothing with the server for HibernationInterval it hibernates and asks for none until the
	/// next activity. Server activity close to a download start is the download's own and does
	/// not count.
	/// </summary>
	public class AutoDownloader : LoopingThread
	{
		public delegate void DownloadStartEventHandler(object sender, EventArgs e);
		public event DownloadStartEventHandler DownloadStart;

		public DateTime lastDownload = DateTime.MinValue;
		private DateTime lastUserActivity = DateTime.Now;
		private bool isHibernating = false;
		private TimeSpan downloadInterval = new TimeSpan(0, 5, 0);
		private TimeSpan hibernationInterval = new TimeSpan(1, 0, 0);

		public AutoDownloader()
		{
			Name = "AutoDownloader";
		}

		public TimeSpan DownloadInterval
		{
			get { return downloadInterval; }
			set { downloadInterval = value; }
		}

		public TimeSpan HibernationInterval
		{
			get { return hibernationInterval; }
			set { hibernationInterval = value; }
		}

		public bool IsHibernating
		{
			get { return isHibernating; }
		}

		public DateTime LastDownload
		{
			get { return lastDownload; }
		}

		protected virtual void OnDownloadStart(EventArgs e)
		{
			if (DownloadStart != null)
				DownloadStart(this, e);
		}

		/// <summary>
		/// Starting counts as activity.
		/// </summary>
		public override void Start()
		{
			lastUserActivity = DateTime.Now;
			isHibernating = false;
			base.Start();
		}

		/// <summary>
		/// Makes the next download come after the given time.
		/// </summary>
		public void SetNextDownload(TimeSpan next)
		{
			lastDownload = DateTime.Now.Subtract(DownloadInterval.Subtract(next));
		}

		/// <summary>
		/// True when the two times are at most tolerance apart, in either order.
		/// </summary>
		public bool AreClose(DateTime dt0, DateTime dt1, TimeSpan tolerance)
		{
			TimeSpan delta = dt0 > dt1 ? dt0.Subtract(dt1) : dt1.Subtract(dt0);
			return delta <= tolerance;
		}

		public override bool DoLoop()
		{
			DateTime activity = TransWrapper.lastActivity;
			if (activity > lastUserActivity && !AreClose(activity, lastDownload, new TimeSpan(0, 0, 0, 0, SleepMilliseconds)))
				lastUserActivity = activity;

			bool hibernate = DateTime.Now.Subtract(lastUserActivity) > HibernationInterval;
			if (hibernate != isHibernating)
				Log.logEvent(hibernate ? "AutoDownloader: hibernating" : "AutoDownloader: woken up");
			isHibernating = hibernate;

			if (!isHibernating && DateTime.Now.Subtract(lastDownload) >= DownloadInterval)
			{
				lastDownload = DateTime.Now;
				OnDownloadStart(EventArgs.Empty);
			}
			return true;
		}
	}
}
