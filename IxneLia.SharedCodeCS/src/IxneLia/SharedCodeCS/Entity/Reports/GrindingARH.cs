using IxneLia.SharedCodeCS.WebService;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
	/// <summary>
	/// A handler whose call ends by grinding server lists into the managers' views; such calls run
	/// one at a time so their grinds don't interleave.
	/// </summary>
	public abstract class GrindingARH : AsynchRequestHandler
	{
		private static object grindLock = new object();

		public abstract void GrindingDoCall();

		public override void DoCall()
		{
			lock (grindLock)
			{
				GrindingDoCall();
			}
		}
	}
}
