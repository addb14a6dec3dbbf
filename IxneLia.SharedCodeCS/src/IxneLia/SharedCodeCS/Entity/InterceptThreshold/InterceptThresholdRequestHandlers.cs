using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity.InterceptThreshold
{
	/// <summary>
	/// The intercept thresholds the user manages.
	/// </summary>
	public class AsyncRequestHandlerGetInterceptThresholds : AsynchRequestHandler
	{
		public Intercept[] Result;

		public override void DoCall()
		{
			Result = TransWrapper.GetInterceptThresholds();
		}
	}

	/// <summary>
	/// Stores changed intercept thresholds.
	/// </summary>
	public class AsyncRequestHandlerSetInterceptThresholds : AsynchRequestHandler
	{
		public Intercept[] intercepts;

		public override void DoCall()
		{
			TransWrapper.SetInterceptThresholds(intercepts);
		}
	}

	/// <summary>
	/// The transcriptionists the user manages, for picking an intercept's transcriptionist.
	/// </summary>
	public class AsynchRequestHandlerGetManagedTranscriptionistsEx : AsynchRequestHandler
	{
		public Transcriptionist[] Result;

		public override void DoCall()
		{
			Result = TransWrapper.GetManagedTranscriptionists();
		}
	}
}
