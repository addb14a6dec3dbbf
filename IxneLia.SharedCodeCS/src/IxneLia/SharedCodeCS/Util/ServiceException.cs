using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Base of the exceptions about the service itself: not reachable, disabled, timed out, not logged in.
	/// </summary>
	public class ServiceException : ApplicationException
	{
		public ServiceException()
		{
		}

		public ServiceException(string message) : base(message)
		{
		}

		public ServiceException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
