/*
 * Subclasses ServiceException without adding members, so catch blocks can tell this case apart by
 * type alone.
 */
using System;

namespace IxneLia.SharedCodeCS.Util
{
	public class ServerDisabledException : ServiceException
	{
		public ServerDisabledException()
		{
		}

        public ServerDisabledException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
