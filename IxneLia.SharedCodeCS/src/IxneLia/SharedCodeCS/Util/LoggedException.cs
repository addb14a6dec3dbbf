using System;
using IxneLia.SharedCode2;

namespace IxneLia.SharedCodeCS.Util
{
	/// <summary>
	/// An exception that writes its message to the log when it is made.
	/// </summary>
	public class LoggedException : ApplicationException
	{
		public LoggedException(string message) : base(message)
		{
			Log.logEvent("LoggedException: " + message);
		}
	}
}
