using System;
using System.IO;
using CommonLibrary.Classes;
using Xunit;

/// <summary>
/// Never registers: the trial must run out on its own.
/// </summary>
public class TrialTests : IDisposable
{
    private readonly Limitation limitation;

    public TrialTests()
    {
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "Limitation.xml"));
        limitation = Limitation.GetInstance();
        limitation.FirstRun = DateTime.Today.Ticks;
        // Two files short of the limit: the first wipe leaves one file, and the second uses it up.
        limitation.ProcessedFiles = limitation.lf - 2;
    }

    public void Dispose()
    {
        limitation.FirstRun = 0;
        limitation.ProcessedFiles = 0;
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "Limitation.xml"));
    }

    [Fact]
    public void EachWipedFileCountsUntilTheFilesRunOut()
    {
        // Each TrialExpired call counts one file, so lf-2 becomes lf-1 here.
        Assert.False(limitation.TrialExpired(null, 0));
        Assert.Equal(1, limitation.GetLastFilesToProcessing());
        Assert.False(limitation.IsExpired());
        // This call reaches lf and ends the trial.
        Assert.True(limitation.TrialExpired(null, 0));
        Assert.True(limitation.IsExpired());
        // A fresh instance loaded from the file shows that the count was saved.
        Limitation saved = new Limitation();
        saved.Load();
        Assert.Equal(limitation.lf, saved.ProcessedFiles);
    }

    [Fact]
    public void TrialExpiresWhenTheDaysRunOut()
    {
        // A first run ld days ago is already past the day limit.
        limitation.FirstRun = DateTime.Today.AddDays(-limitation.ld).Ticks;
        Assert.True(limitation.IsExpired());
        Assert.True(limitation.TrialExpired(null, 0));
    }
}
