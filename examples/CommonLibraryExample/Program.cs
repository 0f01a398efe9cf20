using System;
using System.Windows.Forms;
using CommonLibrary.Classes;

namespace CommonLibraryExample
{
    static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment; common dialogs such as folder browsing fail
        /// without it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // No vendor key: every registration key is refused, as in the program.
            new RSA(string.Empty);
            ProgrammResourse._ProgrammResourse.ProgrammType = ProgrammTypes.FreeVersion;
            Application.Run(new ExampleForm());
        }
    }
}
