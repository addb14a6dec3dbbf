using IxneLia.SharedCodeCS.WebService;
using IxneLia.SharedCodeCS.Util;
using IxneLia.SharedCodeCS.Entity.TransAccounts;
namespace IxneLia.SharedCodeCS.Entity.Physicians
{
	public class Physicians : IxneLia.SharedCodeCS.Util.LazyLoadedList
	{
		internal SuperTransAccount transAccount;
		public SuperTransAccount TransAccount
		{
			get
			{
				return this.transAccount;
			}
			set
			{
				this.transAccount = value;
			}
		}

		internal Physician defaultDictatingPhysician;
		public Physician DefaultDictatingPhysician
		{
			get
			{
				return this.defaultDictatingPhysician;
			}
			set
			{
				this.defaultDictatingPhysician = value;
			}
		}
		internal KeyedList localPhysicians = new KeyedList();
		public KeyedList LocalPhysicians
		{
			get
			{
				return this.localPhysicians;
			}
			set
			{
				this.localPhysicians = value;
			}
		}

		/// <summary>
		/// called by LazyDictionary.Remote - this is a reset request
		/// </summary>
		public override void ResetRemoteList()
		{
			// Only the remote list is cleared. Local physicians and the default dictating
			// physician are kept.
			this.remoteList = null;
		}
		/// <summary>
		/// called by the LazyDictionary.Remote - this sets the list to a new thread call
		/// We use new AsynchHandlers here to get client specific syntax, this class is inherited by both clients
		/// - the inheriting class knows if it is from user or entity though so that is why we start at the inheriting class level,
		/// instead of the wrapper where it would have to be generic again.
		/// </summary>
		/// <returns></returns>
		public override AsynchRequestHandler GetList()
		{
			// Each call builds a new, not yet started handler bound to this list and the trans
			// account manager's wrapper.
			return new AsynchRequestHandlerGetPhysicians{TransWrapper = Managers.TransAccountManager.transWrapper, Physicians = this};
		}
	}
}
