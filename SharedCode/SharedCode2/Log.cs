using System;
using System.IO;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// The application log: logfile.txt in the program's folder.
	/// </summary>
	public class Log
	{
		private static LogFile logFile = new LogFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logfile.txt"));

		public static void logEvent(string text)
		{
			logFile.logEvent(text);
		}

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
