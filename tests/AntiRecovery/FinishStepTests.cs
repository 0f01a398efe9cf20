using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;
using ucFinishStep = AntiRecovery.Components.ucFinishStep;

public class FinishStepTests : System.IDisposable
{
    private readonly WipeRun run = new WipeRun();

    public void Dispose()
    {
        run.Dispose();
    }

    [Fact]
    public void ReportCountsTheFilesAndGivesEachFileAndFolderARowWithItsResult()
    {
        string sub = run.AddFolder(Path.Combine(run.Folder, "sub")).FullName;
        string done = run.AddFile(run.Folder, "a.txt", 100);
        // A length of -1 queues a file that is not on disk, giving the "File not found" row.
        string missing = run.AddFile(run.Folder, "missing.txt", -1);
        // This file is not queued, so the root folder stays non-empty and gets the "Directory not
        // empty" row.
        File.WriteAllText(Path.Combine(run.Folder, "kept.txt"), "not queued");
        run.Run();
        run.Wizard.Next();
        ucFinishStep finish = run.Wizard.GetStep<ucFinishStep>();
        Assert.Same(finish, run.Wizard.GetCurrentStep());
        // GetHtmlResult is non-public and reached by name. Renaming it breaks this test at run
        // time, not at compile time.
        string html = (string)typeof(ucFinishStep).GetMethod("GetHtmlResult", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(finish, null);
        // Only queued files are counted; kept.txt is not.
        Assert.Contains("<p>Total files: <b>2</b></p>", html);
        Assert.Contains("<p class='text-success'>Successful removed: <b>1</b></p>", html);
        Assert.Contains("<p class='text-error'>Not removed: <b>1</b></p>", html);
        // One row for each queued file and folder: two files and two folders.
        Assert.Equal(4, Regex.Matches(html, "<tr class=").Count);
        Assert.Contains("<tr class='success'><td>" + done + "</td><td>100</td><td>Success</td></tr>", html);
        Assert.Contains("<tr class='error'><td>" + missing + "</td><td>0</td><td>File not found</td></tr>", html);
        Assert.Contains("<tr class='error'><td>" + run.Folder + "</td><td>Directory</td><td>Directory not empty</td></tr>", html);
        Assert.Contains("<tr class='success'><td>" + sub + "</td><td>Directory</td><td>Success</td></tr>", html);
    }
}
