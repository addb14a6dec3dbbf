using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Thrown inside a request when the user has cancelled it.
	/// </summary>
	public class RequestCancelledException : ApplicationException
	{
		public RequestCancelledException() : base("The request was cancelled.")
		{
		}
	}
}
