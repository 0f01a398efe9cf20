using System;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using AntiRecovery.Components;
using CommonLibrary.Classes;

namespace AntiRecovery
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // An error in a handler is logged and shown, and the program goes on.
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
            {
                Log.Write(e.Exception);
                MessageBox.Show(e.Exception.Message, ProgrammInfo.Instance.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            // The vendor's public key comes from the configuration; an empty one refuses every key.
            new RSA(ConfigurationManager.AppSettings["PublicKey"] ?? string.Empty);
            ProgrammResourse._ProgrammResourse.ProgrammType = ProgrammTypes.Shareware;
            ProgrammResourse._ProgrammResourse.ProgrammPrice = ConfigurationManager.AppSettings["Price"];
            // Registered before the main form opens.
            SettingsControls.Register(new ucAdvancedSettings());
            Application.Run(new MainForm());
        }
    }
}
