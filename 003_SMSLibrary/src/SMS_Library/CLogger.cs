using System;

namespace SMS_Library
{
    /// <summary>
    /// Logger of the library: writes each entry whose level is at or above the chosen Level
    /// (LOG_ERROR is the most severe) to the standard error stream with the time.
    /// </summary>
    public class CLogger
    {
        public enum LogLevel
        {
            LOG_ERROR,
            LOG_WARNING,
            LOG_INFO,
            LOG_SPLINFO
        }

        private LogLevel level = LogLevel.LOG_ERROR;

        public LogLevel Level
        {
            get { return level; }
            set { level = value; }
        }

        public void Log(LogLevel logLevel, string text)
        {
            if (logLevel <= level)
            {
                lock (this)
                {
                    Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + logLevel + " " + text);
                }
            }
        }
    }
}
