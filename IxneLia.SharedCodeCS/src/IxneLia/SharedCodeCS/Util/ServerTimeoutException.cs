/*
 * Adds nothing to ServiceException; the empty constructor leaves message and cause to base
 * defaults.
 */
using System;

namespace IxneLia.SharedCodeCS.Util
{
	public class ServerTimeoutException : ServiceException
	{
		public ServerTimeoutException()
		{
		}

        public ServerTimeoutException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
