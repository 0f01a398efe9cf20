using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommonLibrary;
using CommonLibrary.Translator;
using Xunit;

public class LanguageTests
{
    [Fact]
    public void MissingKeyIsWrittenWithDefaultAndEditedValueIsReadBack()
    {
        // GetInstance runs first so the language is set up before its file is read.
        Language.GetInstance();
        string file = Path.Combine(Application.StartupPath, "Languages", LanguageSettings.GetSettings().InterfaceLanguage + ".lng");
        string original = File.ReadAllText(file, Encoding.Unicode);
        string text = "Text " + Guid.NewGuid();
        // Entries are lines of the form hash=text, keyed by the MD5 hash of the source text.
        string key = StringHash.GetMD5Hash(text) + "=";
        try
        {
            Assert.Equal(text, Language.Translate(text));
            string written = File.ReadAllText(file, Encoding.Unicode);
            Assert.Contains(key + text + "\r\n", written);
            File.WriteAllText(file, written.Replace(key + text, key + "Edited"), Encoding.Unicode);
            // A value edited in the file is read back in place of the default.
            Assert.Equal("Edited", Language.Translate(text));
        }
        finally
        {
            // Translate appended this test's entry, so the file's earlier contents are put back.
            File.WriteAllText(file, original, Encoding.Unicode);
        }
    }
}
