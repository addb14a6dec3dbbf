using System;
using System.IO;

namespace IxneLia.SharedCode
{
	/// <summary>
	/// The event log of the programs that use IxneLia.SharedCode: one time-stamped line per event in
	/// Log.txt beside the program.
	/// </summary>
	public class Log
	{
		private static readonly object fileLock = new object();

		public static void logEvent(string message)
		{
			System.Diagnostics.Debug.WriteLine(message);
			try
			{
				lock (fileLock)
				{
					File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
				}
			}
			catch (IOException)
			{
				// Logging must never stop the program.
			}
		}
	}
}
