using System;
using System.Collections;
using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	/// <summary>
	/// Compare SuperReportWorktype objects
	/// </summary>
	public class SuperReportWorktypeComparer : IComparer
	{
		internal int PAD_COUNT = 100;
		public SortCriteria.SortDirections SortDirection = SortCriteria.SortDirections.Ascending;
		/// <summary>
		/// Constructor
		/// </summary>
		public SuperReportWorktypeComparer()
		{
		} // constructor

		/////////////////////// IComparer implementation ///////////////////

		/// <summary>
		/// Comparer class
		/// </summary>
		/// <param name="x">x object to compare</param>
		/// <param name="y">y object to compare</param>
		/// <returns>Compare value</returns>
		public int Compare(object x, object y)
		{
			int retVal = 0;
			string tx, ty;
			SuperReportWorktype xRepWorktype = (SuperReportWorktype)x;
			SuperReportWorktype yRepWorktype = (SuperReportWorktype)y;

			// get str elements to compare
			tx = String.Concat(new string[]{xRepWorktype.ReportWorktype.name}).PadRight(PAD_COUNT);
			ty = String.Concat(new string[]{yRepWorktype.ReportWorktype.name}).PadRight(PAD_COUNT);

			// compare
			if (SortDirection == SortCriteria.SortDirections.Ascending)
				retVal = (new System.Collections.CaseInsensitiveComparer()).Compare(tx, ty);
			else
				retVal = -(new System.Collections.CaseInsensitiveComparer()).Compare(tx, ty);

			return retVal;
		}// Compare()
	}
}
