/*
 * Writes log messages to text files off the caller's thread. Write drops a message whose title and
 * text match the previous one, then queues it under a lock. A single worker thread, started on
 * demand, takes messages one at a time, formats them, appends them to a per-day file and exits
 * when the queue is empty. The file location is cached in static fields, so all LogWriter
 * instances share it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace
    LogLibrary
{
    public class LogWriter
    {
        private LogInstance logInstance { get; set; }

        public LogWriter(LogInstance _logInstance)
        {
            logInstance = _logInstance;
            Queue = new Queue<LogMessage>();
        }
        private bool _workerFree = true;

        private Queue<LogMessage> Queue { get; set; }
        private Thread LogThread { get; set; }
        private LogMessage old_msg { get; set; }
        /// <summary>
        /// Returns true only when msg has the same text and title as the last message seen, so only
        /// consecutive duplicates are dropped. Level, stack trace and other fields are not
        /// compared, and a differing message becomes the new reference. For example, A, A, B, A
        /// writes A, B, A.
        /// </summary>
        private bool ComparerMessage(LogMessage msg)
        {
            bool result = true;
            if (old_msg == null)
            {
                old_msg = msg;
                result = false;
            }
            else
            {
                if (old_msg.sMessage != msg.sMessage || old_msg.sTitle != msg.sTitle)
                {
                    old_msg = msg;
                    result = false;
                }
            }
            return result;
        }
        public void Write(LogMessage message)
        {
            if (!ComparerMessage(message))
            {
                bool start;
                Monitor.Enter(Queue);
                try
                {
                    Queue.Enqueue(message);
                    // The flag ensures only one worker is started while the queue is being drained;
                    // the worker sets it back to true, under the same lock, when it finds the queue
                    // empty, so no message is left behind.
                    start = _workerFree;
                    _workerFree = false;
                }
                finally
                {
                    Monitor.Exit(Queue);
                }
                if (start)
                {
                    ThreadStarter();
                }
            }
        }

        private void ThreadStarter()
        {
            // A worker that set _workerFree has left its loop, even while it still shows Running,
            // so a new worker is always started.
            LogThread = new Thread(WorkWithQueue);
            // A thread created this way is a foreground thread, so the process does not end until
            // the worker has drained the queue.
            LogThread.Priority = ThreadPriority.Lowest;
            LogThread.Start();
        }

        private void WorkWithQueue()
        {
            while (true)
            {
                LogMessage msg = null;
                Monitor.Enter(Queue);
                try
                {
                    if (Queue.Count == 0)
                    {
                        _workerFree = true;
                        return;
                    }
                    // The lock is released before writing, so callers can keep enqueueing while
                    // the file is being appended.
                    msg = Queue.Dequeue();
                }
                finally
                {
                    Monitor.Exit(Queue);
                }
                try
                {
                    // Any exception from WriteFile, such as a failure to create the folder, is
                    // discarded. The worker keeps draining the queue and still resets the flag
                    // when it finishes.
                    WriteFile(msg);
                }
                catch { }
            }
        }

        /// <summary>
        /// These fields are static, so every LogWriter in the process shares one cached path.
        /// sTempDate and sLogPath record the date and LogPath that sFilePath and sFileName were
        /// built from.
        /// </summary>
        private static string sFileName { get; set; }
        private static string sFilePath { get; set; }
        private static string sTempDate { get; set; }
        private static string sLogPath { get; set; }

        private void WriteFile(LogMessage message)
        {
            // Recomputes the folder and name only when the date or LogPath changes, for example
            // Logs\2024\03\05_03_2024.log.
            if (sTempDate != DateTime.Now.ToShortDateString() || sLogPath != logInstance.GetSettings().LogPath)
            {
                sLogPath = logInstance.GetSettings().LogPath;
                sFilePath = string.Format(
                    @"{0}\{1}\{2}\",
                    logInstance.GetSettings().LogPath,
                    DateTime.Now.Year,
                    DateTime.Now.Month.ToString("D2"));
                sFileName = string.Format(
                    "{0}_{1}_{2}.log",
                    DateTime.Now.Day.ToString("D2"),
                    DateTime.Now.Month.ToString("D2"),
                    DateTime.Now.Year);
                if (!Directory.Exists(sFilePath))
                {
                    Directory.CreateDirectory(sFilePath);
                }
                sTempDate = DateTime.Now.ToShortDateString();

            }

            // Each entry starts with the creation time and level. It then adds a tab-indented line
            // for each non-empty text field, the properties as "key (value), " pairs on one line,
            // and a closing dashes line followed by a blank line.
            string finalMessage =
                string.Format(
                    "{0}\r\n\tMESSAGE_LEVEL: {1}",
                    message.Time.ToString(),
                    message.Level.ToString()
                );



            if (!string.IsNullOrEmpty(message.sTitle))
            {
                finalMessage += string.Format(
                    "\r\n\tMESSAGE_TYPE: {0}",
                    message.sTitle
                );
            }

            if (!string.IsNullOrEmpty(message.sMessage))
            {
                finalMessage += string.Format(
                    "\r\n\tMessage: {0}",
                    message.sMessage
                );
            }
            if (!string.IsNullOrEmpty(message.sStackTrace))
            {
                finalMessage += string.Format(
                    "\r\n\tStackTrace: {0}",
                    message.sStackTrace
                );
            }
            if (!string.IsNullOrEmpty(message.sSource))
            {
                finalMessage += string.Format(
                    "\r\n\tSource: {0}",
                    message.sSource
                );
            }
            if (!string.IsNullOrEmpty(message.sTarget))
            {
                finalMessage += string.Format(
                    "\r\n\tTarget: {0}",
                    message.sTarget
                );
            }
            if (message.Properties.Count > 0)
            {
                finalMessage += string.Format(
                    "\r\n\tProperties: ");
                foreach (KeyValuePair<string, object> item in message.Properties)
                {
                    // Every pair, including the last, ends with a comma and space. A null value
                    // prints as empty text.
                    finalMessage += string.Format("{0} ({1}), ", item.Key, item.Value);
                }
            }
            finalMessage += "\r\n\t-----";
            finalMessage += "\r\n\r\n";
            try
            {
                // The header with operating system details is written only when the day's file
                // does not exist yet, so each file begins with it. Write errors here are ignored.
                if (!File.Exists(sFilePath + sFileName))
                {
                    WriteHeader(sFilePath + sFileName);
                }
                File.AppendAllText(sFilePath + sFileName, finalMessage);
            }
            catch
            {

            }
        }
        private void WriteHeader(string logFile)
        {
            OperatingSystem os = System.Environment.OSVersion;
            StringBuilder sbHeader = new StringBuilder();
            sbHeader.AppendLine("/* Start log */");
            sbHeader.AppendLine("Platform: " + os.Platform);
            sbHeader.AppendLine("ServicePack: " + os.ServicePack);
            sbHeader.AppendLine("Version: " + os.Version);
            sbHeader.AppendLine("-");
            sbHeader.AppendLine("-");
            sbHeader.AppendLine("-");
            File.AppendAllText(logFile, sbHeader.ToString());
        }
    }
}
