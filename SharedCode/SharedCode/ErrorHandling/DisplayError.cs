namespace IxneLia.SharedCode.ErrorHandling
{
	/// <summary>
	/// The error display of IxneLia.SharedCode (v1): that of IxneLia.SharedCode2.ErrorHandling.DisplayError.
	/// </summary>
	public class DisplayError : IxneLia.SharedCode2.ErrorHandling.DisplayError
	{
	}
}
