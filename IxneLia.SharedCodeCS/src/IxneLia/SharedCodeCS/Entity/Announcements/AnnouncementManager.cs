/*
 * Each Grind replaces the held list with the batch's announcements and raises NewAnnouncements at
 * most once, and only when some received announcement was not in the list held before. The event
 * is raised after the list is replaced, so listeners read the new list through Announcements.
 */
using System;
using System.Collections;
using IxneLia.SharedCodeCS.Entity.Downloads;

namespace IxneLia.SharedCodeCS.Entity.Announcements
{
	/// <summary>
	/// Keeps the announcements of the last download and tells its listeners when one is new or
	/// changed since the download before.
	/// </summary>
	public class AnnouncementManager : Manager
	{
		public delegate void NewAnnouncementsEventHandler(object sender, EventArgs e);
		public event NewAnnouncementsEventHandler NewAnnouncements;

		private ArrayList announcements = new ArrayList();
		public ArrayList Announcements
		{
			get { return announcements; }
		}

		protected virtual void OnNewAnnouncements(EventArgs e)
		{
			if (NewAnnouncements != null)
				NewAnnouncements(this, e);
		}

		public void Grind(DownloadBatch downloadBatch)
		{
			// The key joins title and lastModifiedDate with a newline, so an announcement counts
			// as known only when both match; the same title with a new date counts as new.
			Hashtable known = new Hashtable();
			foreach (Announcement a in announcements)
				known[a.title + "\n" + a.lastModifiedDate] = a;

			bool isNew = false;
			ArrayList received = new ArrayList();
			// A batch with null announcements empties the list and raises nothing.
			if (downloadBatch.announcements != null)
			{
				foreach (Announcement a in downloadBatch.announcements)
				{
					received.Add(a);
					if (!known.ContainsKey(a.title + "\n" + a.lastModifiedDate))
						isNew = true;
				}
			}
			announcements = received;
			if (isNew)
				OnNewAnnouncements(EventArgs.Empty);
		}
	}
}
