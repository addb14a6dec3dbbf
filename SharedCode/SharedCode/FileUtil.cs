namespace IxneLia.SharedCode
{
	/// <summary>
	/// The file helpers of IxneLia.SharedCode (v1): those of IxneLia.SharedCode2.FileUtil.
	/// </summary>
	public class FileUtil : IxneLia.SharedCode2.FileUtil
	{
	}
}
