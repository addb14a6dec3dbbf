namespace IxneLia.SharedCode2
{
	/// <summary>
	/// SaveMemory, as the first generation's MemoryUtil has it.
	/// </summary>
	public class MemoryUtil : IxneLia.SharedCode.MemoryUtil
	{
	}
}
