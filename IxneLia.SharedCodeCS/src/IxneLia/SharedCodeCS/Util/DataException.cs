using System;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// Base of the exceptions about data the server holds or was sent.
	/// </summary>
	public class DataException : ApplicationException
	{
		public DataException()
		{
		}

		public DataException(string message) : base(message)
		{
		}

		public DataException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
