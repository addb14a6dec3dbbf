using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// A list that is fetched from the server only when it is first needed: GetList hands out the
	/// request that fills remoteList, and ResetRemoteList makes the next request fetch it again.
	/// </summary>
	public abstract class LazyLoadedList
	{
		/// <summary>
		/// The list from the server; null until a request has filled it.
		/// </summary>
		internal KeyedList remoteList = null;

		private bool useRemoteList = true;

		/// <summary>
		/// Whether the user picks from the server's list (true) or from the local one.
		/// </summary>
		public bool UseRemoteList
		{
			get { return useRemoteList; }
			set { useRemoteList = value; }
		}

		public bool IsRemoteListInitialized
		{
			get { return remoteList != null; }
		}

		/// <summary>
		/// Drops the fetched list, so the next request fetches it again.
		/// </summary>
		public virtual void ResetRemoteList()
		{
			remoteList = null;
		}

		/// <summary>
		/// A new request, not yet begun, that fills remoteList when needed.
		/// </summary>
		public abstract AsynchRequestHandler GetList();
	}
}
