using IxneLia.SharedCodeCS.Util;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	/// <summary>
	/// Summary description for RejectedReports.
	/// </summary>
	public class RejectedReports
	{
		/// <summary>
		/// Rejected reports
		/// </summary>
		public KeyedList Reports
		{
			// Read-only reference; callers add and remove through the returned list itself.
			get { return this.reports; }
		} // Reports
		KeyedList reports = new KeyedList(); // object collection

		public RejectedReports()
		{
		} // constructor
	}//RejectedReports
}
