using System.Collections;
using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Physicians
{
	/// <summary>
	/// Helpers for lists of SuperPhysician.
	/// </summary>
	public class SuperPhysicianUtil
	{
		/// <summary>
		/// The physicians by id, each once: a physician listed again (another account) adds
		/// its account and fax number to the first, whose main fax number stays first.
		/// </summary>
		public static KeyedList BuildDistinctList(ArrayList superPhysicians)
		{
			KeyedList result = new KeyedList();
			foreach (SuperPhysician sp in superPhysicians)
			{
				SuperPhysician first = (SuperPhysician)result[sp.Physician.id];
				if (first == null)
				{
					result.Add(sp.Physician.id, sp);
					continue;
				}
				if (first.faxNumbers.Count == 0)
					first.faxNumbers.Add(first.Physician.faxNumber);
				if (!first.faxNumbers.Contains(sp.Physician.faxNumber))
					first.faxNumbers.Add(sp.Physician.faxNumber);
				foreach (object account in sp.transAccounts)
					if (!first.transAccounts.Contains(account))
						first.transAccounts.Add(account);
			}
			return result;
		}
	}
}
