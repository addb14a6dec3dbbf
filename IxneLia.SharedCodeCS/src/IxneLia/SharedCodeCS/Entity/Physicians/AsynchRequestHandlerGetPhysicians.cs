/*
 * Fills Result with a distinct list of physicians. The physicians come either from the local list
 * or from the dictating physicians fetched for the account. The fetched list is stored in
 * Physicians.remoteList and is fetched again only when IsRemoteListInitialized is false.
 */
using System;
using System.Collections;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Entity.TransAccounts;

namespace IxneLia.SharedCodeCS.Entity.Physicians
{
    public class AsynchRequestHandlerGetPhysicians : AsynchRequestHandler
    {
        public KeyedList Result = null;
        public Physicians Physicians = null;
        public override void DoCall()
        {
            // The local path returns early and makes no service call.
            if (!Physicians.UseRemoteList)
            {
                Result = SuperPhysicianUtil.BuildDistinctList(Physicians.localPhysicians.GetArrayList());
                return;
            }

            if (!Physicians.IsRemoteListInitialized)
            {
                // The row limit is never below 1000, and the account setting can only raise it. A
                // setting of 0, the default, gives 1000, and a setting of 2500 gives 2500.
                int maxRows = 1000;
                PhysicianSearchCriteria criteria = new PhysicianSearchCriteria();
                criteria.transAccounts = new String[1];
                criteria.transAccounts[0] = Physicians.TransAccount.TransAccount.name;
                SuperTransAccount superTransAccount = Managers.TransAccountManager.GetTransAccount(Physicians.TransAccount.TransAccount.name);
                int settingsMaxRows = superTransAccount.Settings.GetSetting("DataSet.MaxResults.DictatingPhysicians", 0);
                if (settingsMaxRows > maxRows)
                    maxRows = settingsMaxRows;
                criteria.maxRows = maxRows;
                criteria.physicianType = TransWrapper.PHYSICIAN_DICTATING;

                ArrayList arr = TransWrapper.SearchPhysicians(criteria);
                // The cached list is replaced, not added to, and is keyed by physician id.
                Physicians.remoteList = new KeyedList();
                foreach (Physician iphy in arr)
                    Physicians.remoteList.Add(iphy.id, (new SuperPhysician(iphy)));
            }

            // Both paths pass the physicians through BuildDistinctList before they are returned.
            ArrayList arr1 = Physicians.remoteList.GetArrayList();
            Result = SuperPhysicianUtil.BuildDistinctList(arr1);
        }

    }
}
