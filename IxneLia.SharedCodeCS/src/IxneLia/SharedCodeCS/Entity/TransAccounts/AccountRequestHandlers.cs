using System.Collections;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity.TransAccounts
{
	/// <summary>
	/// Creates a (referring) account on the server; Result is the account as created.
	/// </summary>
	public class AsynchRequestHandlerCreateAccount : AsynchRequestHandler
	{
		public Account account;
		public Account Result;

		public override void DoCall()
		{
			Result = TransWrapper.CreateAccount(account);
		}
	}

	/// <summary>
	/// Routes the account's reports to the given trans accounts.
	/// </summary>
	public class AsynchRequestHandlerCreateReferringAccountAssociation : AsynchRequestHandler
	{
		public Account account;
		public AccountRouting[] accountRouting;

		public override void DoCall()
		{
			TransWrapper.CreateReferringAccountAssociation(account, accountRouting);
		}
	}

	/// <summary>
	/// Searches accounts by name; Result holds the Accounts found.
	/// </summary>
	public class AsynchRequestHandlerSearchAccounts : AsynchRequestHandler
	{
		public AccountSearchCriteria accountSearchCriteria;
		public ArrayList Result;

		public override void DoCall()
		{
			Account[] accounts = TransWrapper.SearchAccounts(accountSearchCriteria);
			Result = accounts == null ? new ArrayList() : new ArrayList(accounts);
		}
	}

	/// <summary>
	/// The dictating physicians of the accounts; Result holds the Physicians.
	/// </summary>
	public class AsynchRequestHandlerGetDictatingPhysicians : AsynchRequestHandler
	{
		public TransAccount[] transAccounts;
		public bool includeDuplicates;
		public ArrayList Result;

		public override void DoCall()
		{
			Physician[] physicians = TransWrapper.GetDictatingPhysicians(transAccounts, includeDuplicates);
			Result = physicians == null ? new ArrayList() : new ArrayList(physicians);
		}
	}
}
