/*
 * Fetches one trans account's settings from the web service and caches them in the given
 * TransAccountSettings object's remoteList, keyed by setting name. DoCall skips the remote call
 * when IsRemoteListInitialized is already true, and in both cases hands back that same settings
 * object in Result.
 */
using System.Collections;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.TransAccounts
{
	public class AsynchRequestHandlerGetTransAccountSettings : IxneLia.SharedCodeCS.WebService.AsynchRequestHandler
	{
		public TransAccountSettings TransAccountSettings;
		public string transAccount;
		public TransAccountSettings Result;
		
		public override void DoCall()
		{
			if (!TransAccountSettings.IsRemoteListInitialized)
			{
				ArrayList r = transWrapper.getTransAccountSettings(this.transAccount);
				TransAccountSettings.remoteList = new KeyedList();
				foreach (TransAccountSetting account in r)
					(TransAccountSettings.remoteList).Add(account.name, account.settingValue);
			}
			Result = TransAccountSettings;
		}
	}
}
