using System.IO;
using AntiRecovery.Classes;
using AntiRecovery.Components;
using Xunit;

public class ProgressStepTests : System.IDisposable
{
    private readonly WipeRun run = new WipeRun();

    public void Dispose()
    {
        run.Dispose();
    }

    private static void AssertSuccess(FileItem file)
    {
        Assert.True(file.IsSuccess);
        Assert.Equal("Success", file.Status);
        Assert.Equal(0, file.ImgIndex);
        Assert.False(File.Exists(file.GetFullPath()));
    }

    [Fact]
    public void RunWipesAndDeletesEachFileWithTheChosenMethodAndRemovesEmptyFolders()
    {
        run.Settings.EraseMethod = Algorithm.EraseMethods.Russian_GOST_P50739;
        string sub = run.AddFolder(Path.Combine(run.Folder, "sub")).FullName;
        run.AddFile(run.Folder, "a.txt", Algorithm.fileBlock + 3);
        run.AddFile(sub, "b.bin", 10);
        ucProgressStep progress = run.Run();
        foreach (FileItem file in progress.Files)
        {
            AssertSuccess(file);
            // This method makes two passes per file.
            Assert.Equal(2, file.CurrentStage);
        }
        // Worked total: (fileBlock + 3) + 10 bytes, written twice, gives (fileBlock + 13) * 2.
        Assert.Equal((Algorithm.fileBlock + 13) * 2L, progress.Algorithm.TotalProcessedBytes);
        // The root can go because its subfolder and all its files were removed first.
        Assert.False(Directory.Exists(run.Folder));
        Assert.All(progress.ListDirectories, d => Assert.True(d.IsSuccess));
        Assert.Equal("Removing is complete. Click Next to continue...", run.Wizard.StepBottomText);
    }

    [Fact]
    public void RenamedFilesAreDeletedAndFoldersKeptWhenNotRemoving()
    {
        run.Settings.RenameFiles = true;
        run.Settings.RemoveDirectories = false;
        run.AddFile(run.Folder, "a.txt", 100);
        // A zero-length file must also succeed.
        run.AddFile(run.Folder, "b.txt", 0);
        ucProgressStep progress = run.Run();
        Assert.All(progress.Files, AssertSuccess);
        // Renamed files must be deleted too, leaving no entries under their new names.
        Assert.Empty(Directory.GetFileSystemEntries(run.Folder));
        // With removal off, folders stay at their initial "Wait" status.
        Assert.Equal("Wait", progress.ListDirectories[0].Status);
    }

    [Fact]
    public void UnopenableFileFailsWhileTheOthersSucceed()
    {
        run.AddFile(run.Folder, "a.txt", 100);
        run.AddFile(run.Folder, "missing.txt", -1);
        run.AddFile(run.Folder, "c.txt", 100);
        ucProgressStep progress = run.Run();
        // One failure does not stop the others, and Files keeps the order in which files were
        // queued.
        AssertSuccess(progress.Files[0]);
        AssertSuccess(progress.Files[2]);
        Assert.False(progress.Files[1].IsSuccess);
        Assert.Equal(1, progress.Files[1].ImgIndex);
        Assert.Equal("File not found", progress.Files[1].Status);
    }

    [Fact]
    public void FolderHoldingAnUnlistedSubfolderIsLeftAsNotEmpty()
    {
        // This subfolder and its file are never queued, so the root stays at index 0 with content
        // it may not delete.
        string keep = Path.Combine(Directory.CreateDirectory(Path.Combine(run.Folder, "keep")).FullName, "keep.txt");
        File.WriteAllText(keep, "kept");
        run.AddFile(run.Folder, "a.txt", 10);
        ucProgressStep progress = run.Run();
        AssertSuccess(progress.Files[0]);
        Assert.True(File.Exists(keep));
        Assert.False(progress.ListDirectories[0].IsSuccess);
        Assert.Equal("Directory not empty", progress.ListDirectories[0].Status);
    }

    [Fact]
    public void FileAndFolderThatCannotBeDeletedAreMarkedFailed()
    {
        // An append-only folder lets its file be overwritten but not deleted, nor its subfolder removed.
        string locked = run.AddFolder(Path.Combine(run.Folder, "locked")).FullName;
        string file = run.AddFile(locked, "a.txt", 10);
        run.AddFolder(Path.Combine(locked, "inner"));
        // chattr works only on Linux file systems that support the flag, and needs
        // CAP_LINUX_IMMUTABLE, usually root. A nonzero exit fails the test.
        Chattr("+a", locked);
        try
        {
            ucProgressStep progress = run.Run();
            Assert.False(progress.Files[0].IsSuccess);
            Assert.Equal(1, progress.Files[0].ImgIndex);
            Assert.StartsWith("Could not delete", progress.Files[0].Status);
            Assert.True(File.Exists(file));
            // Index 2 is the inner folder. Its removal fails because the append-only parent
            // forbids unlinking entries.
            Assert.False(progress.ListDirectories[2].IsSuccess);
            Assert.StartsWith("Could not remove", progress.ListDirectories[2].Status);
            Assert.True(Directory.Exists(Path.Combine(locked, "inner")));
        }
        finally
        {
            // The flag must be cleared even on failure, or Dispose cannot delete the folder.
            Chattr("-a", locked);
        }
    }

    private static void Chattr(string flag, string path)
    {
        using (System.Diagnostics.Process chattr = System.Diagnostics.Process.Start("chattr", flag + " " + path))
        {
            chattr.WaitForExit();
            Assert.Equal(0, chattr.ExitCode);
        }
    }
}
