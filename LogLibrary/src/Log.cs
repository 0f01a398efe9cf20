/*
 * Static front for one shared LogInstance that is created when the class is first used. Every
 * Write overload forwards its arguments unchanged to that instance, which builds a LogMessage and
 * hands it to its writer. LogLevels gives each message its severity.
 */
using LogLibrary;
using System;

public class Log
{
    public enum LogLevels
    {
        Information = 0,
        Debug = 1,
        Success = 2,
        Warning = 3,
        Error = 4,
        FatalError = 5
    }
    /// <summary>
    /// The Write methods use this field directly, so they share the instance returned by
    /// GetInstance. Calling Init or ReInit on that instance swaps the settings and writer for all
    /// callers.
    /// </summary>
    private static LogInstance logInstance = new LogInstance();

    public static LogInstance GetInstance()
    {
        if (logInstance == null)
        {
            logInstance = new LogInstance();
        }
        return logInstance;
    }
    public static void Write(Exception ex)
    {
        logInstance.Write(ex);
    }

    public static void Write(LogMessage msg)
    {
        logInstance.Write(msg);
    }

    public static void Write(string txt)
    {
        logInstance.Write(txt);
    }

    public static void Write(object oStruct)
    {
        logInstance.Write(oStruct);
    }

    public static void Write(Exception ex, LogLevels level)
    {
        logInstance.Write(ex, level);
    }

    public static void Write(string txt, LogLevels level)
    {
        logInstance.Write(txt, level);
    }

    public static void Write(string title, string txt)
    {
        logInstance.Write(title, txt);
    }

    public static void Write(string title, string txt, LogLevels level)
    {
        logInstance.Write(title, txt, level);
    }

    public static void Write(string title, string txt, string stackTrace, LogLevels level)
    {
        logInstance.Write(title, txt, stackTrace, level);
    }
}
