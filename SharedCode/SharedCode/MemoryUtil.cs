using System;

namespace IxneLia.SharedCode
{
	public class MemoryUtil
	{
		/// <summary>
		/// Hands unused memory back: collects garbage, runs the pending finalizers and collects
		/// what they freed.
		/// </summary>
		public static void SaveMemory()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}
	}
}
