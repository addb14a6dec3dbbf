using System;
using System.IO;

namespace IxneLia.UpdateAgent
{
	/// <summary>
	/// A text log: each event is appended as one time-stamped line with its level.
	/// </summary>
	public class LogFile
	{
		private string path;

		public LogFile(string path)
		{
			this.path = path;
		}

		public void logEvent(string text, Enumerations.LogLevel level)
		{
			lock (this)
			{
				File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + level + "] " + text + Environment.NewLine);
			}
		}
	}
}
