using System;
using System.IO;

namespace IxneLia.SharedCode2
{
	/// <summary>
	/// A text log file. Each event is one time-stamped line; when the file grows past MaxSize (KB)
	/// it is moved to a ".old" file beside it and a new one is started.
	/// </summary>
	public class LogFile
	{
		public enum LogLevel
		{
			Essential,
			Routine
		}

		private string path;
		private int maxSize = 1024;

		/// <summary>
		/// A Windows path's backslashes become this system's separator.
		/// </summary>
		public LogFile(string path)
		{
			this.path = path.Replace('\\', Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// The largest size of the file in KB before it is rolled over.
		/// </summary>
		public int MaxSize
		{
			get { return maxSize; }
			set { maxSize = value; }
		}

		public void logEvent(string text)
		{
			logEvent(text, LogLevel.Essential);
		}

		/// <summary>
		/// A log that cannot be written never stops the caller.
		/// </summary>
		public void logEvent(string text, LogLevel level)
		{
			lock (this)
			{
				try
				{
					string dir = Path.GetDirectoryName(path);
					if (dir != "" && !Directory.Exists(dir))
					{
						Directory.CreateDirectory(dir);
					}
					FileInfo info = new FileInfo(path);
					if (info.Exists && info.Length > (long)maxSize * 1024)
					{
						File.Copy(path, path + ".old", true);
						File.Delete(path);
					}
					File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + text + Environment.NewLine);
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
