using System;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Downloads
{
	/// <summary>
	/// Hands out the download requests (one runs at a time) and owns the AutoDownloader that
	/// says when the next one is due.
	/// </summary>
	public class DownloadManager : Manager
	{
		internal AsynchRequestHandlerDownload executingDownload = null;
		private AutoDownloader autoDownloader = new AutoDownloader();

		public AutoDownloader AutoDownloader
		{
			get { return autoDownloader; }
		}

		/// <summary>
		/// The download that runs now, or null.
		/// </summary>
		public AsynchRequestHandlerDownload ExecutingDownload
		{
			get { return executingDownload; }
		}

		public bool IsDownloadExecuting
		{
			get { return executingDownload != null; }
		}

		/// <summary>
		/// A full download: every voice the user may see.
		/// </summary>
		public AsynchRequestHandlerDownload DownloadAsynch(bool refreshUserRelationships, VoiceWorktype[] currentWorktypes)
		{
			return DownloadAsynch(refreshUserRelationships, DateTime.MinValue, DateTime.MinValue, currentWorktypes);
		}

		/// <summary>
		/// A delta download: the voices revoked and changed since the given times, and those of
		/// worktypes granted since currentWorktypes.
		/// </summary>
		public AsynchRequestHandlerDownload DownloadAsynch(bool refreshUserRelationships, DateTime revokedLastModified, DateTime modifiedLastModified, VoiceWorktype[] currentWorktypes)
		{
			AsynchRequestHandlerDownload arh = new AsynchRequestHandlerDownload();
			arh.TransWrapper = TransWrapper;
			arh.DownloadManager = this;
			arh.RefreshUserRelationships = refreshUserRelationships;
			arh.RevokedLastModified = revokedLastModified;
			arh.ModifiedLastModified = modifiedLastModified;
			arh.CurrentWorktypes = currentWorktypes;
			return arh;
		}

		public override void Start()
		{
			autoDownloader.Start();
		}

		public override void Destroy()
		{
			base.Destroy();
			autoDownloader.Stop(true);
		}

		public void Grind(DownloadBatch downloadBatch)
		{
			Log.logEvent("DownloadManager: ground a download of " + downloadBatch.ModifiedVoices.Count + " voices");
		}
	}
}
