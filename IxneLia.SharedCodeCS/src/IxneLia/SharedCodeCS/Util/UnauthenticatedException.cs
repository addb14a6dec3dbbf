/*
 * Subclasses ServiceException without new members; the second constructor passes message and inner
 * exception straight through.
 */
using System;

namespace IxneLia.SharedCodeCS.Util
{
	public class UnauthenticatedException : ServiceException
	{
		public UnauthenticatedException()
		{
		}

        public UnauthenticatedException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
