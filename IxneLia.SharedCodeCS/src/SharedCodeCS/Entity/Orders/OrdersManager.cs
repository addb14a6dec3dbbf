using System.Collections.Generic;

namespace SharedCodeCS.Entity.Orders
{
	/// <summary>
	/// The orders to cancel, as read from the user's file, and the results of matching them
	/// against the server (AsynchProcessCancelOrder), one list per outcome.
	/// </summary>
	public class OrdersManager
	{
		public List<CancelOrderData> ListCustomCancelOrderData = new List<CancelOrderData>();
		public List<CancelOrderData> listSuccessOrderData = new List<CancelOrderData>();
		public List<CancelOrderData> listOrderInUseOrderData = new List<CancelOrderData>();
		public List<CancelOrderData> listDuplicateOrderData = new List<CancelOrderData>();
		public List<CancelOrderData> listNotFoundOrderData = new List<CancelOrderData>();
		public List<CancelOrderData> listErrorOrderData = new List<CancelOrderData>();
		public int countOfDuplicateData = 0;
	}

	/// <summary>
	/// One order to cancel: the line of the file it came from, what was read from it, and what
	/// the server matched.
	/// </summary>
	public class CancelOrderData
	{
		public string FirstName;
		public string LastName;
		public string MRN;
		public string OrderDOS;
		public string LineData;
		public string OrderId;
		public string TransId;
		public string Error;
		public string PatientNameinFile;
		public string PhysicianNameinFile;
		public string RestOfFieldsinFile;
	}
}
