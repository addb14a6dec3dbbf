using System;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// The application log: logEvent is the first generation's (one line per event in the log beside
	/// the program); createLogEntry adds timed entries.
	/// </summary>
	public class Log : IxneLia.SharedCode.Log
	{
		/// <summary>
		/// Logs the text now and starts a timer; LogEntry.Flush logs it again with the time taken.
		/// </summary>
		public static LogEntry createLogEntry(string text)
		{
			logEvent(text);
			return new LogEntry(text);
		}
	}

	/// <summary>
	/// A timed log entry made by Log.createLogEntry.
	/// </summary>
	public class LogEntry
	{
		private string text;
		private DateTime started = DateTime.Now;

		internal LogEntry(string text)
		{
			this.text = text;
		}

		public void Flush(string result)
		{
			Log.logEvent(text + " " + result + " (" + (int)(DateTime.Now - started).TotalMilliseconds + " ms)");
		}
	}
}
