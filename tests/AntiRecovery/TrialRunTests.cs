using System.IO;
using AntiRecovery.Components;
using Xunit;

/// <summary>
/// Never registers: the trial ends the run on its own.
/// </summary>
public class TrialRunTests : System.IDisposable
{
    private readonly WipeRun run = new WipeRun();

    public void Dispose()
    {
        run.Dispose();
    }

    [Fact]
    public void RunStopsAfterTheLastFileTheTrialAllows()
    {
        // Starting one short of the limit leaves room for exactly one file, so a.txt is wiped and
        // b.txt is the first refused.
        run.Trial.ProcessedFiles = run.Trial.lf - 1;
        run.AddFile(run.Folder, "a.txt", 10);
        run.AddFile(run.Folder, "b.txt", 10);
        run.AddFile(run.Folder, "c.txt", 10);
        ucProgressStep progress = run.Run();
        Assert.True(progress.Files[0].IsSuccess);
        Assert.False(progress.Files[1].IsSuccess);
        Assert.Equal("Wait", progress.Files[1].Status);
        // b.txt and c.txt are still on disk.
        Assert.Equal(2, Directory.GetFiles(run.Folder).Length);
        Assert.Equal(run.Trial.lf, run.Trial.ProcessedFiles);
        Assert.Equal("Removing is cancelled. Click Next to continue...", run.Wizard.StepBottomText);
    }
}
