using System;
using System.Drawing;
using System.IO;
using CommonLibrary.Classes;
using Xunit;

public class SettingsTests : IDisposable
{
    private readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "CommonSettings.xml");

    public SettingsTests()
    {
        // Starting without the file keeps a file saved by another test from being loaded.
        File.Delete(file);
    }

    public void Dispose()
    {
        File.Delete(file);
    }

    [Fact]
    public void SaveWritesAndLoadReadsBackOverDefaults()
    {
        CommonSettings saved = new CommonSettings();
        Assert.True(saved.FormCloseConfirmation);
        Assert.True(saved.FormSavePositionSize);
        int changed = 0;
        saved.OnChanged += delegate { changed++; };
        saved.FormCloseConfirmation = false;
        saved.FormBounds = new Rectangle(1, 2, 3, 4);
        saved.Save();
        // Two properties were set before Save, yet the handler ran only once.
        Assert.Equal(1, changed);

        CommonSettings loaded = new CommonSettings();
        loaded.Load();
        Assert.False(loaded.FormCloseConfirmation);
        // This property was never changed, so it reads back at its default of true.
        Assert.True(loaded.FormSavePositionSize);
        Assert.Equal(new Rectangle(1, 2, 3, 4), loaded.FormBounds);
    }

    [Fact]
    public void UnreadableFileLeavesDefaults()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        // Truncated XML that cannot be parsed. Load must keep every default and must not apply the
        // partial false.
        File.WriteAllText(file, "<CommonSettings><FormCloseConfirmation>false");
        CommonSettings loaded = new CommonSettings();
        loaded.Load();
        Assert.True(loaded.FormCloseConfirmation);
    }
}
