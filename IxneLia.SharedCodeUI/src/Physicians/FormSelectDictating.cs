using System;
using System.Collections;

using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeUI.Util;

namespace IxneLia.SharedCodeUI.Physicians
{
	/// <summary>
	/// Picks a dictating physician of the given trans accounts, from each account's dictating
	/// list (the server's or the user's personal one, as the account is set).
	/// </summary>
	public class FormSelectDictating : FormSelectFromList
	{
		private ArrayList _transAccounts = new ArrayList();

		public FormSelectDictating()
		{
			this.Text = "Select Dictating Physician";
		}

		/// <summary>
		/// The trans account names to look in.
		/// </summary>
		public ArrayList TransAccounts
		{
			get { return _transAccounts; }
			set { _transAccounts = value; }
		}

		public SuperPhysician SelectedPhysician
		{
			get { return (SuperPhysician)SelectedItem; }
		}

		protected override ICollection LoadItems()
		{
			KeyedList physicians = new KeyedList();
			foreach (string transAccount in _transAccounts)
			{
				SuperTransAccount sta = Managers.TransAccountManager.GetTransAccount(transAccount);
				AsynchRequestHandlerGetPhysicians arh = (AsynchRequestHandlerGetPhysicians)sta.DictatingPhysicians.GetList();
				arh.DoCall();
				foreach (SuperPhysician sp in arh.Result)
					if (!physicians.Contains(sp.Physician.id))
						physicians.Add(sp.Physician.id, sp);
			}
			return physicians.GetArrayList();
		}
	}

	/// <summary>
	/// The user's personal dictating physician list of a trans account.
	/// </summary>
	public class FormManagePersonalDictatings : FormManagePersonalList
	{
		public SuperTransAccount superTransAccount;

		public FormManagePersonalDictatings()
		{
			this.Text = "Personal Dictating Physicians";
		}

		protected override ICollection LoadAvailable()
		{
			AsynchRequestHandlerGetDictatingPhysicians arh = Managers.TransAccountManager.GetDictatingPhysicians(new TransAccount[] { superTransAccount.TransAccount }, false);
			arh.DoCall();
			ArrayList physicians = new ArrayList();
			foreach (Physician physician in arh.Result)
				physicians.Add(new SuperPhysician(physician));
			return physicians;
		}

		protected override KeyedList PersonalList
		{
			get { return superTransAccount.DictatingPhysicians.LocalPhysicians; }
		}

		protected override object KeyOf(object item)
		{
			return ((SuperPhysician)item).Physician.id;
		}
	}
}
