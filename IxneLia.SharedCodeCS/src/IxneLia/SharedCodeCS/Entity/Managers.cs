using System;
using IxneLia.SharedCode2;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Entity.Announcements;
using IxneLia.SharedCodeCS.Entity.Downloads;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.SearchResults;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Entity.Voices;
using SharedCodeCS.Entity.Orders;

namespace IxneLia.SharedCodeCS.Entity
{
	/// <summary>
	/// The one place the program reaches its managers: the program sets the Enabled flags,
	/// Initialize creates and joins the enabled managers, Authenticate signs the user in,
	/// Grind hands a download to each of them and Destroy ends them.
	/// </summary>
	public class Managers
	{
		public static bool TransAccountManagerEnabled = false;
		public static bool ReportManagerEnabled = false;
		public static bool VoiceManagerEnabled = false;
		public static bool AnnouncementManagerEnabled = false;
		public static bool DownloadManagerEnabled = false;
		public static bool SearchResultManagerEnabled = false;
		public static bool BillingManagerEnabled = false;
		public static bool InterceptManagerEnabled = false;

		private static int edition = 0;
		public static int Edition
		{
			set { edition = value; }
		}

		private static TransAccountManager transAccountManager = null;
		public static TransAccountManager TransAccountManager
		{
			get { return transAccountManager; }
		}

		private static ReportManager reportManager = null;
		public static ReportManager ReportManager
		{
			get { return reportManager; }
		}

		private static VoiceManager voiceManager = null;
		public static VoiceManager VoiceManager
		{
			get { return voiceManager; }
		}

		private static DownloadManager downloadManager = null;
		public static DownloadManager DownloadManager
		{
			get { return downloadManager; }
		}

		private static AnnouncementManager announcementManager = null;
		public static AnnouncementManager AnnouncementManager
		{
			get { return announcementManager; }
		}

		private static SearchResultManager searchResultManager = null;
		public static SearchResultManager SearchResultManager
		{
			get { return searchResultManager; }
		}

		private static OrdersManager ordersManager = new OrdersManager();
		public static OrdersManager OrdersManager
		{
			get { return ordersManager; }
		}

		private static int userId = -1;
		/// <summary>
		/// The signed-in user's id; -1 while nobody is signed in.
		/// </summary>
		public static int UserId
		{
			get { return userId; }
		}

		private static string username = null;
		public static string Username
		{
			get { return username; }
		}

		private static Account userAccount = null;
		public static Account UserAccount
		{
			get { return userAccount; }
		}

		/// <summary>
		/// Creates and initializes each enabled manager, then joins the report and voice managers
		/// to the account manager.
		/// </summary>
		public static void Initialize()
		{
			Log.logEvent("Initializing Managers");
			transAccountManager = TransAccountManagerEnabled ? new TransAccountManager() : null;
			reportManager = ReportManagerEnabled ? new ReportManager() : null;
			voiceManager = VoiceManagerEnabled ? new VoiceManager() : null;
			downloadManager = DownloadManagerEnabled ? new DownloadManager() : null;
			announcementManager = AnnouncementManagerEnabled ? new AnnouncementManager() : null;
			searchResultManager = SearchResultManagerEnabled ? new SearchResultManager() : null;

			foreach (Manager manager in new Manager[] {transAccountManager, reportManager, voiceManager, downloadManager, announcementManager})
			{
				if (manager != null)
					manager.Initialize();
			}
			if (reportManager != null)
				reportManager.transAccountManager = transAccountManager;
			if (voiceManager != null)
				voiceManager.transAccountManager = transAccountManager;
		}

		/// <summary>
		/// Destroys the managers in the reverse order of their start.
		/// </summary>
		public static void Destroy()
		{
			Log.logEvent("Destroying Managers");
			foreach (Manager manager in new Manager[] {announcementManager, downloadManager, voiceManager, reportManager, transAccountManager})
			{
				if (manager != null)
					manager.Destroy();
			}
		}

		/// <summary>
		/// Hands a download to the managers: the accounts and relationships first, since the
		/// voice and report views are built from them.
		/// </summary>
		public static void Grind(DownloadBatch downloadBatch)
		{
			if (transAccountManager != null)
				transAccountManager.Grind(downloadBatch);
			if (voiceManager != null)
				voiceManager.Grind(downloadBatch);
			if (reportManager != null)
				reportManager.Grind(downloadBatch);
			if (announcementManager != null)
				announcementManager.Grind(downloadBatch);
			if (downloadManager != null)
				downloadManager.Grind(downloadBatch);
		}

		/// <summary>
		/// Signs the user in; on success UserId, Username and UserAccount are set.
		/// </summary>
		public static bool Authenticate(string user, string password)
		{
			return Authenticate(new TransWrapper(), user, password, null) > 0;
		}

		public static AsynchRequestHandlerAuthenticate AuthenticateAsynch(string user, string password)
		{
			return new AsynchRequestHandlerAuthenticate() { TransWrapper = new TransWrapper(), username = user, password = password };
		}

		/// <summary>
		/// The server's answer: the user's id, -101 when the password must be changed first,
		/// -1 for a wrong user name or password.
		/// </summary>
		internal static int Authenticate(TransWrapper transWrapper, string user, string password, string newPassword)
		{
			int result = transWrapper.Authenticate(user, password, newPassword);
			if (result > 0)
			{
				userId = result;
				username = user;
				userAccount = transWrapper.GetUserAccount();
			}
			return result;
		}
	}

	/// <summary>
	/// Signs the user in through Managers; Result is true on success, AuthenticationResult is
	/// the server's answer (-101: the password must be changed).
	/// </summary>
	public class AsynchRequestHandlerAuthenticate : AsynchRequestHandler
	{
		public string username;
		public string password;
		public string newPassword = null;
		public bool Result;
		public int AuthenticationResult;

		public override void DoCall()
		{
			AuthenticationResult = Managers.Authenticate(TransWrapper, username, password, newPassword);
			Result = AuthenticationResult > 0;
		}
	}
}
