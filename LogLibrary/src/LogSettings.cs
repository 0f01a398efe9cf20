/*
 * Holds the switches that LogInstance and LogWriter read: whether logging is on, and the folder
 * the writer builds file paths from.
 */
using System;
namespace
    LogLibrary
{
    public class LogSettings
    {

        public LogSettings()
        {
            ResetToDefault();
        }

        public void ResetToDefault()
        {
            IsEnable = true;
            WriteLevel = (Log.LogLevels)7;
            LogPath = "Logs";
        }
        private string logPath = string.Empty;

        public bool IsEnable { get; set; }
        public Log.LogLevels WriteLevel { get; set; }
        public string LogPath
        {
            get { return logPath; }
            set
            {
                // The stored value is the application base directory with the given text appended.
                // Assigning back what the getter returned therefore prefixes the base directory
                // twice.
                logPath = string.Format(
                    @"{0}{1}",
                        AppDomain.CurrentDomain.BaseDirectory,
                        value);
            }
        }

    }
}
