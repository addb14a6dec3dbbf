using System.Collections;
using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity.Voices.Statistics
{
	/// <summary>
	/// Statistics of all voices built off the caller's thread (AsynchRequestHandlerGetDelayedStats).
	/// </summary>
	public class VoiceStatisticsBuilderDelayed
	{
		public enum GroupBy
		{
			None = 0,
			Account = 1,
			Status = 2,
			Worktype = 3,
			DictatingPhysician = 4,
			Transcriptionist = 5
		}
	}

	/// <summary>
	/// Result: the VoiceStatistics of VoiceManager's voices in the groups asked for.
	/// </summary>
	public class AsynchRequestHandlerGetDelayedStats : AsynchRequestHandler
	{
		public VoiceStatisticsBuilderDelayed.GroupBy GroupBy;
		public ArrayList Result;

		public override void DoCall()
		{
			Result = new VoiceStatisticsBuilder().BuildStatistics(Managers.VoiceManager.AllView, (VoiceStatisticsBuilder.GroupBy)GroupBy);
		}
	}
}
