using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity.TransAccounts
{
	/// <summary>
	/// An account's report templates: fetched from the server into TemplateDirectory when first
	/// needed (AsynchRequestHandlerGetTemplates), with the user's default and last used one.
	/// </summary>
	public class Templates : LazyLoadedList
	{
		public SuperTransAccount TransAccount;
		private string templateDirectory;
		public string DefaultTemplateFilename;
		public string lastUsedTemplateFilename;

		/// <summary>
		/// The callers build the folder with Windows backslashes; it keeps the local separator, so
		/// the templates are listed in the folder that FileUtil.WriteFile downloads them to.
		/// </summary>
		public string TemplateDirectory
		{
			get { return templateDirectory; }
			set { templateDirectory = value == null ? null : value.Replace('\\', System.IO.Path.DirectorySeparatorChar); }
		}

		public override AsynchRequestHandler GetList()
		{
			return new AsynchRequestHandlerGetTemplates { TransWrapper = Managers.TransAccountManager.transWrapper, Templates = this };
		}
	}

	/// <summary>
	/// An account's settings on the server, by name.
	/// </summary>
	public class TransAccountSettings : LazyLoadedList
	{
		public SuperTransAccount TransAccount;

		/// <summary>
		/// The setting as a number, or defaultValue when it is not set or not a number.
		/// </summary>
		public int GetSetting(string name, int defaultValue)
		{
			if (remoteList == null || !remoteList.Contains(name))
				return defaultValue;
			int value;
			return int.TryParse(System.Convert.ToString(remoteList[name]), out value) ? value : defaultValue;
		}

		public override AsynchRequestHandler GetList()
		{
			return new AsynchRequestHandlerGetTransAccountSettings { TransWrapper = Managers.TransAccountManager.transWrapper, TransAccountSettings = this, transAccount = TransAccount.TransAccount.name };
		}
	}

	/// <summary>
	/// An account's report worktypes on the server, with the user's default.
	/// </summary>
	public class ReportWorktypes : LazyLoadedList
	{
		public SuperTransAccount TransAccount;
		public ReportWorktype DefaultWorktype;
		public KeyedList LocalWorktypes = new KeyedList();

		public override AsynchRequestHandler GetList()
		{
			return new AsynchRequestHandlerGetReportWorktypes { TransWrapper = Managers.TransAccountManager.transWrapper, ReportWorktypes = this };
		}
	}

	/// <summary>
	/// Fills an account's report worktype list from the server, keyed by name.
	/// </summary>
	public class AsynchRequestHandlerGetReportWorktypes : AsynchRequestHandler
	{
		public ReportWorktypes ReportWorktypes;

		public override void DoCall()
		{
			if (!ReportWorktypes.IsRemoteListInitialized)
			{
				ReportWorktypeSearchCriteria criteria = new ReportWorktypeSearchCriteria();
				criteria.transAccounts = new string[] { ReportWorktypes.TransAccount.TransAccount.name };
				KeyedList list = new KeyedList();
				foreach (ReportWorktype rw in TransWrapper.SearchReportWorktypes(criteria))
					list[rw.name] = rw;
				ReportWorktypes.remoteList = list;
			}
		}
	}

	/// <summary>
	/// One template of a download (AsynchRequestHandlerGetTemplates.Update): which of how many,
	/// its file, and whether a local file that differs may be replaced (the listener answers in
	/// ConfirmReplaceResponse).
	/// </summary>
	public class TemplateEventArgs : System.EventArgs
	{
		public int currentTemplate;
		public int quantityOfTemplates;
		public string filename;
		public bool ConfirmReplace;
		public bool ConfirmReplaceResponse;
	}
}
