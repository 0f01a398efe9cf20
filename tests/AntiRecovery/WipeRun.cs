using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AntiRecovery;
using AntiRecovery.Classes;
using AntiRecovery.Components;
using CommonLibrary.Classes;
using CommonLibrary.Components;
using CommonLibrary.Components.Steps;

/// <summary>
/// A wipe of temporary files through MainForm's own wizard: the explorer step hands on its lists
/// and the progress step runs until the wizard's Next is enabled again.
/// </summary>
public class WipeRun : IDisposable
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    public readonly List<FileItem> Files = new List<FileItem>();
    public readonly List<DirectoryInfo> Directories = new List<DirectoryInfo>();
    public readonly Settings Settings = Settings.GetSettings();
    public readonly Limitation Trial;
    private readonly MainForm form = new MainForm();
    public readonly ucWizard Wizard;

    public WipeRun()
    {
        // The wizard is a private field of MainForm and is read by reflection, so renaming that
        // field breaks every run.
        Wizard = (ucWizard)typeof(MainForm).GetField("wizard", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        // The saved trial is removed and its counters are then set here, so an earlier run cannot
        // leave the trial used up.
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "Limitation.xml"));
        Trial = Limitation.GetInstance();
        Trial.ProcessedFiles = 0;
        // A trial started today cannot have run out of days.
        Trial.FirstRun = DateTime.Today.Ticks;
        AddFolder(Folder);
    }

    public ucProgressStep Progress
    {
        get { return Wizard.GetStep<ucProgressStep>(); }
    }

    public DirectoryInfo AddFolder(string path)
    {
        DirectoryInfo dir = Directory.CreateDirectory(path);
        Directories.Add(dir);
        return dir;
    }

    /// <summary>
    /// Queues a file of the given size in the folder; a negative size queues a file that does not exist.
    /// </summary>
    public string AddFile(string folder, string name, int size)
    {
        string path = Path.Combine(folder, name);
        if (size >= 0)
        {
            File.WriteAllBytes(path, new byte[size]);
        }
        // Length never goes below zero, so a file that does not exist is queued with length 0.
        Files.Add(new FileItem { Name = name, Path = folder, Length = Math.Max(size, 0) });
        return path;
    }

    public ucProgressStep Run()
    {
        ucExplorerStep<FileItem> explorer = Wizard.GetStep<ucExplorerStep<FileItem>>();
        explorer.Files = Files;
        explorer.Directories = Directories;
        // What Next does once the explorer step's search is accepted.
        explorer.OnAfterStepChange(true);
        Wizard.ChangeStep(Progress);
        // DoEvents lets the progress step and its UI updates proceed on this thread. The run
        // counts as finished once Next is enabled again, with 30 seconds as the limit.
        for (DateTime end = DateTime.Now.AddSeconds(30); !Wizard.wizardControl.btnNext.Enabled; Application.DoEvents())
        {
            if (DateTime.Now > end)
            {
                throw new TimeoutException("The wipe did not finish");
            }
        }
        return Progress;
    }

    public void Dispose()
    {
        form.Dispose();
        // Settings comes from GetSettings and outlives this run, so the options a test may change
        // are put back to a fresh instance's values.
        Settings defaults = new Settings();
        Settings.RemoveDirectories = defaults.RemoveDirectories;
        Settings.RenameFiles = defaults.RenameFiles;
        Settings.EraseMethod = defaults.EraseMethod;
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "Settings.xml"));
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "Limitation.xml"));
        // The trial instance also outlives the run, so its counters are zeroed as well as its file
        // deleted.
        Trial.ProcessedFiles = 0;
        Trial.FirstRun = 0;
        // The wipe may already have removed the folder.
        if (Directory.Exists(Folder))
        {
            Directory.Delete(Folder, true);
        }
    }
}
