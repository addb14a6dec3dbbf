using System;
using System.Collections;

using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Reports
{
	/// <summary>
	/// Picks a report worktype of a trans account: from the server's list, or from the user's
	/// personal list when the account is set to use it.
	/// </summary>
	public class FormSelectWorktype : FormSelectFromList
	{
		private string _transAccount;

		public FormSelectWorktype()
		{
			this.Text = "Select Report Worktype";
		}

		public string TransAccount
		{
			get { return _transAccount; }
			set { _transAccount = value; }
		}

		public SuperReportWorktype SelectedReportWorktype
		{
			get { return (SuperReportWorktype)SelectedItem; }
		}

		protected override ICollection LoadItems()
		{
			SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount(_transAccount);
			if (!sta.ReportWorktypes.UseRemoteList)
				return sta.ReportWorktypes.LocalWorktypes.GetArrayList();
			return FormManagePersonalWorktypes.ServerWorktypes(sta);
		}
	}

	/// <summary>
	/// The user's personal report worktype list of a trans account.
	/// </summary>
	public class FormManagePersonalWorktypes : FormManagePersonalList
	{
		public SuperTransAccount superTransAccount;

		public FormManagePersonalWorktypes()
		{
			this.Text = "Personal Report Worktypes";
		}

		internal static ArrayList ServerWorktypes(SuperTransAccount sta)
		{
			ArrayList worktypes = new ArrayList();
			foreach (ReportWorktype rw in Managers.TransAccountManager.GetReportWorktypes(new TransAccount[] { sta.TransAccount }))
				worktypes.Add(new SuperReportWorktype(rw));
			return worktypes;
		}

		protected override ICollection LoadAvailable()
		{
			return ServerWorktypes(superTransAccount);
		}

		protected override IxneLia.SharedCodeCS.Util.KeyedList PersonalList
		{
			get { return superTransAccount.ReportWorktypes.LocalWorktypes; }
		}

		protected override object KeyOf(object item)
		{
			return ((SuperReportWorktype)item).ReportWorktype.name;
		}
	}
}
