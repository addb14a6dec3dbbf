using System;
using System.Collections;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.SharedCodeUI.Physicians.ReferringRequest
{
	/// <summary>
	/// Wizard page: the transcription accounts whose reports are routed (and faxed) to the
	/// referring physician, one UsrCtrlTransAccRoutingEntry an account.
	/// </summary>
	public partial class UsrCtrlTransAccList
	{
		/// <summary>
		/// One entry for each SuperTransAccount, routed, and faxed when a fax number is given;
		/// the entries the designer holds are replaced.
		/// </summary>
		public void PopulateTransAccounts(IEnumerable superTransAccounts, string faxNumber)
		{
			panelTrasnAccountsContainer.Controls.Clear();
			foreach (SuperTransAccount sta in superTransAccounts)
			{
				UsrCtrlTransAccRoutingEntry entry = new UsrCtrlTransAccRoutingEntry();
				entry.Dock = System.Windows.Forms.DockStyle.Top;
				entry.TransAccName = sta.TransAccount.name;
				entry.RoutingEnabled = true;
				entry.FaxNumber = faxNumber == null ? "" : faxNumber;
				entry.FaxingEnabled = entry.FaxNumber != "";
				panelTrasnAccountsContainer.Controls.Add(entry);
				// Top-docked controls stack from the last one added; keep the accounts' order.
				entry.BringToFront();
			}
		}

		/// <summary>
		/// The routing of each checked account.
		/// </summary>
		public IxneLia.AccountRouting[] GetAccountRoutings()
		{
			ArrayList routings = new ArrayList();
			foreach (UsrCtrlTransAccRoutingEntry entry in panelTrasnAccountsContainer.Controls)
			{
				if (entry.RoutingEnabled)
				{
					IxneLia.AccountRouting routing = new IxneLia.AccountRouting();
					routing.transAccount = entry.TransAccName;
					routing.faxingEnabled = entry.FaxingEnabled;
					routing.faxNumber = entry.FaxingEnabled ? entry.FaxNumber : null;
					routings.Insert(0, routing);
				}
			}
			return (IxneLia.AccountRouting[])routings.ToArray(typeof(IxneLia.AccountRouting));
		}

		private void SetAllRouting(bool routingEnabled)
		{
			foreach (UsrCtrlTransAccRoutingEntry entry in panelTrasnAccountsContainer.Controls)
				entry.RoutingEnabled = routingEnabled;
		}

		private void bttnSelectAll_Click(object sender, EventArgs e)
		{
			SetAllRouting(true);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			SetAllRouting(false);
		}
	}
}
