namespace IxneLia.SharedCode
{
	/// <summary>
	/// The log of the programs that use IxneLia.SharedCode (v1): the same log as IxneLia.SharedCode2.Log.
	/// </summary>
	public class Log : IxneLia.SharedCode2.Log
	{
	}
}
