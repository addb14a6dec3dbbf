using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Base of the exceptions about what the user may do.
	/// </summary>
	public class SecurityException : ApplicationException
	{
		public SecurityException()
		{
		}

		public SecurityException(string message) : base(message)
		{
		}

		public SecurityException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
