using System;
using System.Collections;
using System.Windows.Forms;
using Xceed.Grid;
using IxneLia.SharedCodeCS.Entity;
using IxneLia.SharedCodeCS.Entity.Physicians;
using IxneLia.SharedCodeCS.Entity.Reports;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeUI.Physicians.ReferringRequest
{
	/// <summary>
	/// The physician list of the referring-request wizard: its accounts column is filled by a
	/// lookup of the physicians of that name in each of the user's transcription accounts.
	/// </summary>
	public class UsrCtrlPhysicianGridEnhanced : UsrCtrlPhysicianGrid
	{
		private PhysicianSearchCriteria _transAccLookupSearchCriteria = null;

		public PhysicianSearchCriteria TransAccLookupSearchCriteria
		{
			get { return _transAccLookupSearchCriteria; }
			set { _transAccLookupSearchCriteria = value; }
		}

		/// <summary>
		/// The first selected physician, or null.
		/// </summary>
		public SuperPhysician SelectedPhysician
		{
			get
			{
				ArrayList selected = SelectedPhysicians;
				return selected.Count > 0 ? (SuperPhysician)selected[0] : null;
			}
		}

		/// <summary>
		/// One physician search per transcription account of the user, with the lookup criteria's
		/// names; each account is added to the rows of the same name as its answer comes in.
		/// </summary>
		public void BeginTransAccountLookup()
		{
			foreach (SuperTransAccount sta in Managers.TransAccountManager.GetTransAccounts(RoleFilter.TranscriptionistAndManager))
			{
				PhysicianSearchCriteria criteria = new PhysicianSearchCriteria();
				criteria.firstName = _transAccLookupSearchCriteria.firstName;
				criteria.middleName = _transAccLookupSearchCriteria.middleName;
				criteria.lastName = _transAccLookupSearchCriteria.lastName;
				criteria.transAccounts = new string[] { sta.TransAccount.name };
				AsynchRequestHandlerSearchPhysicians arh = Managers.ReportManager.SearchPhysicians(criteria);
				arh.Completed += new AsynchRequestHandler.CompletedEventHandler(arhLookup_Completed);
				arh.Begin();
			}
		}

		private void arhLookup_Completed(object sender, EventArgs e)
		{
			if (this.IsDisposed || !this.IsHandleCreated)
				return;
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new AsynchRequestHandler.CompletedEventHandler(arhLookup_Completed), new object[] { sender, e });
				return;
			}
			AsynchRequestHandlerSearchPhysicians arh = (AsynchRequestHandlerSearchPhysicians)sender;
			string account = arh.physicianSearchCriteria.transAccounts[0];
			foreach (DataRow row in grid.DataRows)
			{
				SuperPhysician sp = (SuperPhysician)row.Cells["Object"].Value;
				foreach (SuperPhysician found in arh.Result)
				{
					if (found.Physician.lastName == sp.Physician.lastName && found.Physician.firstName == sp.Physician.firstName && !sp.transAccounts.Contains(account))
					{
						sp.transAccounts.Add(account);
						FillRow(row, sp);
					}
				}
			}
		}
	}
}
