namespace IxneLia.SharedCodeCS.Entity.Voices
{
	/// <summary>
	/// The fields and directions lists are sorted by.
	/// </summary>
	public class SortCriteria
	{
		public enum SortFields
		{
			CreationDate,
			ReceivedDate,
			TransType,
			Rule,
			pMRN,
			dPhysician,
			Worktype,
			TransAccount,
			Threshold,
			VoiceDuration,
			None
		}

		public enum SortDirections
		{
			Ascending,
			Descending
		}
	}
}
