using System;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// Gives memory the program no longer uses back; called from a timer of the main form.
	/// </summary>
	public class MemoryUtil
	{
		public static void SaveMemory()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}
	}
}
