using IxneLia.WordController2;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	/// <summary>
	/// This class is to be used in the implementation of QA managment reports
	/// </summary>
	public class ReportQAManagementView : ReportView
	{
		#region Constructors
		
		/// <summary>
		/// Constructor
		/// </summary>
		public ReportQAManagementView()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ReportQAManagementView(int userId, KeyedList managerAccounts)
		{
			// Each managed account's name is used as both key and value of the account filter, so
			// the filter holds account names only.
			foreach (SuperTransAccount superTransAccount in managerAccounts)
			{
				Filter.AccountFilter.Add(superTransAccount.TransAccount.name, superTransAccount.TransAccount.name);
			}

			// With no managed accounts the filter is empty, so the flag is cleared to mark that
			// this manager has no reviewer account to report on.
			if (Filter.AccountFilter.Count == 0)
				Filter.ReviewerAccountFoundFlag = false;
		}
		#endregion
	}
}
