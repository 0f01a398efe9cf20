/*
 * Plain carrier of one log entry, filled by LogInstance and formatted by LogWriter. The
 * constructor gives every text field an empty string and an empty property list, so the writer can
 * test them without null checks.
 */
using System;
using System.Collections.Generic;

namespace
    LogLibrary
{
    public class LogMessage
    {
        public LogMessage()
        {
            // Time is fixed here, so the file shows when the message was built rather than when
            // the worker writes it.
            Time = DateTime.Now;
            sTitle = string.Empty;
            sMessage = string.Empty;
            sStackTrace = string.Empty;
            Level = Log.LogLevels.Debug;
            sSource = string.Empty;
            sTarget = string.Empty;
            Properties = new List<KeyValuePair<string, object>>();
        }

        public DateTime Time { get; private set; }
        public string sTitle { get; set; }
        public string sMessage { get; set; }
        public string sStackTrace { get; set; }
        public string sSource { get; set; }
        public string sTarget { get; set; }
        public List<KeyValuePair<string, object>> Properties { get; set; }
        public Log.LogLevels Level { get; set; }
    }
}
