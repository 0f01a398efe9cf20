using System;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All tests share today's log file and Log's settings, which is why the assembly runs its tests
/// one at a time.
/// </summary>
public class LogTests
{
    private static string LogFile()
    {
        DateTime now = DateTime.Now;
        // The file is LogPath/year/two-digit month/day_month_year.log. Day 5 of month 3, for
        // example, gives 05_03_ followed by the year. A test that runs across midnight reads the
        // next day's file.
        return Path.Combine(Log.GetInstance().GetSettings().LogPath, now.Year.ToString(), now.Month.ToString("D2"),
            string.Format("{0:D2}_{1:D2}_{2}.log", now.Day, now.Month, now.Year));
    }

    /// <summary>
    /// Writes a marker and waits for the background writer to put it in the file.
    /// </summary>
    private static string WaitFor(string marker)
    {
        Log.Write("Marker", marker);
        return WaitUntil(marker, 1);
    }

    /// <summary>
    /// Waits, writing nothing, until the file holds the part the given number of times.
    /// </summary>
    private static string WaitUntil(string part, int times)
    {
        // Up to 100 polls 50 ms apart, about 5 seconds in all.
        for (int i = 0; i < 100; i++)
        {
            Thread.Sleep(50);
            if (File.Exists(LogFile()))
            {
                // Shared for writing, so the background writer is not locked out while we read.
                using (StreamReader reader = new StreamReader(new FileStream(LogFile(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    string text = reader.ReadToEnd();
                    if (Count(text, part) >= times)
                    {
                        return text;
                    }
                }
            }
        }
        throw new TimeoutException("The log never got " + part);
    }

    private static int Count(string text, string part)
    {
        // Splitting on the part gives one more piece than there are occurrences.
        return text.Split(new[] { part }, StringSplitOptions.None).Length - 1;
    }

    [Fact]
    public void WriteAppendsEntryToTodaysFileWithHeader()
    {
        string message = Guid.NewGuid().ToString();
        Log.Write(new InvalidOperationException(message), Log.LogLevels.Warning);
        // The marker is written after the entry, so its arrival is taken to mean the entry was
        // written too.
        string text = WaitFor(Guid.NewGuid().ToString());
        Assert.StartsWith("/* Start log */", text);
        Assert.Contains("MESSAGE_LEVEL: Warning\r\n\tMESSAGE_TYPE: Exception\r\n\tMessage: " + message, text);
    }

    [Fact]
    public void ImmediateRepeatIsSkippedAndDisabledLogWritesNothing()
    {
        string repeated = Guid.NewGuid().ToString();
        Log.Write("Title", repeated);
        // The identical second write follows at once and is dropped.
        Log.Write("Title", repeated);
        string hidden = Guid.NewGuid().ToString();
        Log.GetInstance().GetSettings().IsEnable = false;
        try
        {
            Log.Write("Title", hidden);
        }
        finally
        {
            // Restored in finally so the later tests still log.
            Log.GetInstance().GetSettings().IsEnable = true;
        }
        string text = WaitFor(Guid.NewGuid().ToString());
        Assert.Equal(1, Count(text, repeated));
        Assert.DoesNotContain(hidden, text);
    }

    [Fact]
    public void WritesFromSeveralThreadsAllReachTheFile()
    {
        string id = Guid.NewGuid().ToString();
        Thread[] threads = new Thread[4];
        for (int t = 0; t < threads.Length; t++)
        {
            int n = t;
            // The for variable is shared by all iterations, so each thread captures its own copy
            // n.
            threads[t] = new Thread(() =>
            {
                // 4 threads × 250 writes give 1000 lines carrying the id. Thread and index make
                // every line differ, so none is dropped as a repeat.
                for (int i = 0; i < 250; i++)
                {
                    Log.Write("Thread", string.Format("{0} {1} {2}", id, n, i));
                }
            });
            threads[t].Start();
        }
        foreach (Thread thread in threads)
        {
            thread.Join();
        }
        // The last messages are written without any later write to start a worker.
        Assert.Equal(1000, Count(WaitUntil(id, 1000), id));
    }

    [Fact]
    public void ObjectWithAnIndexerIsLoggedWithItsOtherProperties()
    {
        Log.Write((object)new System.Collections.Generic.List<string> { "a", "b" });
        string text = WaitFor(Guid.NewGuid().ToString());
        // The indexer is left out. Capacity 4 is what an empty List<string> grows to when its
        // first item is added, and it still holds the two items.
        Assert.Contains(string.Format("Loged object :: List`1{0}\t\tCapacity :: 4{0}\t\tCount :: 2{0}", Environment.NewLine), text);
    }
}
