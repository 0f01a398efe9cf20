/*
 * Turns each kind of input (text, title and level, an exception, or any object) into a LogMessage
 * and passes it to a LogWriter when the settings allow it. The shorter Write overloads fill
 * missing parts with empty strings and Information level. They chain down to the five-argument
 * overload, which builds the message.
 */
using System;
using System.Collections.Generic;

namespace LogLibrary
{
    public class LogInstance
    {
        private LogSettings settings { get; set; }
        private LogWriter writer { get; set; }

        public LogInstance()
        {
            ReInit();
        }

        public LogInstance Init()
        {
            return ReInit();
        }
        /// <summary>
        /// Builds fresh default settings and a new writer with an empty queue, and returns this so
        /// calls can be chained. Messages already queued in the previous writer stay with that
        /// writer.
        /// </summary>
        public LogInstance ReInit()
        {
            settings = new LogSettings();
            writer = new LogWriter(this);
            return this;
        }
        public LogSettings GetSettings()
        {
            return settings;
        }

        /// <summary>
        /// IsEnable is read on each call, so turning it off drops messages from that point on but
        /// not ones already queued.
        /// </summary>
        public void Write(LogMessage message)
        {
            if (settings.IsEnable)
            {
                writer.Write(message);
            }
        }

        public void Write(string sMessage)
        {
            Write(string.Empty, sMessage);
        }

        /// <summary>
        /// Parse returns a string, so this call resolves to the string overload and logs an
        /// untitled Information message. A null argument throws inside Parse.
        /// </summary>
        public void Write(object oStruct)
        {
            Write(LogObjectParser.Parse(oStruct));
        }

        public void Write(string sMessage, Log.LogLevels level)
        {
            Write(string.Empty, sMessage, level);
        }

        public void Write(string sTitle, string sMessage)
        {
            Write(sTitle, sMessage, Log.LogLevels.Information);
        }

        public void Write(string sTitle, string sMessage, Log.LogLevels level)
        {
            Write(sTitle, sMessage, string.Empty, level);
        }

        public void Write(string sTitle, string sMessage, string sStackTrace, Log.LogLevels level)
        {
            Write(sTitle, sMessage, sStackTrace, new List<KeyValuePair<string, object>>(), level);
        }

        public void Write(string sTitle, string sMessage, string sStackTrace, List<KeyValuePair<string, object>> Properties, Log.LogLevels level)
        {
            LogMessage msg = new LogMessage();
            msg.Level = level;
            msg.sMessage = sMessage;
            msg.sTitle = sTitle;
            msg.sStackTrace = sStackTrace;
            msg.Properties = Properties;
            Write(msg);
        }

        public void Write(Exception exception)
        {
            Write(exception, Log.LogLevels.Error);
        }

        /// <summary>
        /// Copies the message, stack trace, source and the name of the throwing method, under the
        /// title "Exception". Each Data entry becomes a property keyed by its key's ToString, so
        /// key 42 becomes "42".
        /// </summary>
        public void Write(Exception exception, Log.LogLevels level)
        {
            LogMessage msg = new LogMessage();
            msg.Level = level;

            msg.sMessage = exception.Message;
            msg.sStackTrace = exception.StackTrace;
            msg.sTitle = "Exception";
            msg.sSource = exception.Source;
            msg.sTarget = exception.TargetSite != null ? exception.TargetSite.Name : string.Empty;
            foreach (var item in exception.Data.Keys)
            {
                msg.Properties.Add(new KeyValuePair<string, object>(item.ToString(), exception.Data[item]));
            }
            Write(msg);
        }
    }
}
