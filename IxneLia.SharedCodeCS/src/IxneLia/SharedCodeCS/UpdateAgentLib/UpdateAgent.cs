using System;
using System.ComponentModel;
using System.Threading;
using IxneLia.SharedCode;

namespace IxneLia.SharedCodeCS.UpdateAgentLib
{
	/// <summary>
	/// Watches the update server while the program runs: from Start until Stop it asks the server,
	/// at once and then every hour, for the program's patch list, and raises UpdateAvailable
	/// (possibly on a worker thread) whenever the server offers a version newer than the running one.
	/// </summary>
	public class UpdateAgent
	{
		public delegate void UpdateAvailableEventHandler(object sender, CancelEventArgs e);
		public event UpdateAvailableEventHandler UpdateAvailable;

		private const int CheckIntervalMilliseconds = 60 * 60 * 1000;
		private string product;
		private string version;
		private string jezebelClusterURL;
		private Timer timer;

		public UpdateAgent(string product, string version, string jezebelClusterURL)
		{
			this.product = product;
			this.version = version;
			this.jezebelClusterURL = jezebelClusterURL;
		}

		public void Start()
		{
			Stop();
			timer = new Timer(new TimerCallback(checkForUpdate), null, 0, CheckIntervalMilliseconds);
		}

		public void Stop()
		{
			if (timer != null)
			{
				timer.Dispose();
				timer = null;
			}
		}

		private void checkForUpdate(object state)
		{
			try
			{
				if (getNewerVersion(product, version, jezebelClusterURL) != null && UpdateAvailable != null)
					UpdateAvailable(this, new CancelEventArgs());
			}
			catch (Exception ex)
			{
				Log.logEvent("Update check failed: " + ex.Message);
			}
		}

		/// <summary>
		/// The newest version of product that the update server at jezebelClusterURL offers beyond
		/// version, or null when it offers none.
		/// </summary>
		internal static string getNewerVersion(string product, string version, string jezebelClusterURL)
		{
			string newest = null;
			foreach (string patch in UpdateAgentUtil.getPatchList(ref product, jezebelClusterURL))
			{
				string patchVersion = patch;
				if (UpdateAgentUtil.isPatchNeeded(ref version, ref patchVersion))
					newest = patchVersion;
			}
			return newest;
		}
	}
}
