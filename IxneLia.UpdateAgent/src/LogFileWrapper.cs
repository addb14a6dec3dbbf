/*
 * Gives the whole program one shared log file, logfile.txt in the application's base directory.
 * Every event is written to it at Essential level.
 */
using System;

namespace IxneLia.UpdateAgent
{
    public class LogFileWrapper
    {
        /// <summary>
        /// The path is built once, when the type is first used, by appending to
        /// AppDomain.CurrentDomain.BaseDirectory.
        /// </summary>
        private static LogFile mylogfile = new LogFile(AppDomain.CurrentDomain.BaseDirectory + @"\logfile.txt");

        public LogFileWrapper()
        {
        }

        public static void logEvent(string text)
        {
            mylogfile.logEvent(text, Enumerations.LogLevel.Essential);
        }
    }
}
