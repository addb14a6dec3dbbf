/*
 * Orders SuperTranscriptionist objects case-insensitively by a "lastName firstName" key, and
 * SortDirection negates the result for descending order.
 */
using System;
using System.Collections;

namespace IxneLia.SharedCodeCS.Entity.Voices
{
	/// <summary>
	/// Summary description for SuperTranscriptionistComparer.
	/// </summary>
	public class SuperTranscriptionistComparer : IComparer
	{
		internal int PAD_COUNT = 100;

		public SortCriteria.SortDirections SortDirection = SortCriteria.SortDirections.Ascending;

		#region ICompare methods

		public int Compare(System.Object x, System.Object y)
		{
			int result = 0;
			string cs = null;
			string ds = null;

			// Arguments of any other type throw InvalidCastException here, and a null argument
			// fails on the field access below.
			SuperTranscriptionist st1 = (SuperTranscriptionist)x;
			SuperTranscriptionist st2 = (SuperTranscriptionist)y;

			// Keys shorter than PAD_COUNT are space-filled to that width, so a shorter name
			// compares as if followed by spaces; keys already longer are left unchanged.
			cs = (st1.Transcriptionist.lastName + " " + st1.Transcriptionist.firstName).PadRight(PAD_COUNT);
			ds = (st2.Transcriptionist.lastName + " " + st2.Transcriptionist.firstName).PadRight(PAD_COUNT);
			
			// Is this a acending or decending order request
			if (this.SortDirection == SortCriteria.SortDirections.Ascending)
				result = new CaseInsensitiveComparer().Compare(cs,ds);
			else
				result = -(new CaseInsensitiveComparer().Compare(cs,ds));

			return result;
		}

		#endregion
	}
	
}
