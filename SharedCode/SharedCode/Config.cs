namespace IxneLia.SharedCode
{
	/// <summary>
	/// The settings of IxneLia.SharedCode (v1): those of IxneLia.SharedCode2.Config.
	/// </summary>
	public class Config : IxneLia.SharedCode2.Config
	{
	}
}
