using System.Drawing;
using System.Windows.Forms;
using AntiRecovery.Classes;
using AntiRecovery.Components;
using CommonLibrary.Classes;
using CommonLibrary.Components;
using CommonLibrary.Components.Steps;
using ucFinishStep = AntiRecovery.Components.ucFinishStep;

namespace AntiRecovery
{
    /// <summary>
    /// Hosts the wizard: welcome, registration, explorer, progress and finish steps.
    /// </summary>
    public class MainForm : Form
    {
        private ucWizard wizard;

        public MainForm()
        {
            Text = ProgrammInfo.Instance.Title;
            Icon = Properties.Resources.app;
            Size = new Size(820, 620);
            MinimumSize = new Size(640, 480);
            CommonSettings settings = CommonSettings.GetSettings();
            // An empty FormBounds means no size has been saved yet, so the default placement
            // stays.
            if (settings.FormSavePositionSize && !settings.FormBounds.IsEmpty)
            {
                // Without Manual, Windows picks the start location and the saved position is not
                // used.
                StartPosition = FormStartPosition.Manual;
                Bounds = settings.FormBounds;
            }
            InitWizard();
        }

        /// <summary>
        /// Builds the wizard with fresh steps and joins what the steps hand on to each other.
        /// </summary>
        public void InitWizard()
        {
            // InitWizard runs again after the finish step, so the previous wizard is cleared,
            // removed and disposed first.
            if (wizard != null)
            {
                wizard.Clear();
                Controls.Remove(wizard);
                wizard.Dispose();
            }
            wizard = new ucWizard();
            Controls.Add(wizard);

            ucExplorerStep<FileItem> explorer = new ucExplorerStep<FileItem>(true, true, "*.*");
            ucProgressStep progress = new ucProgressStep();
            ucFinishStep finish = new ucFinishStep();
            // Only on Next does the progress step get the explorer's own lists, plus a new
            // Algorithm with the erase method stored at that moment.
            explorer.AfterStepChange += delegate(ucStep step, bool next)
            {
                if (next)
                {
                    progress.Files = explorer.Files;
                    progress.Directories = explorer.Directories;
                    progress.Algorithm = new Algorithm { EraseMethod = Settings.GetSettings().EraseMethod };
                }
            };
            // Runs on both Back and Next.
            progress.AfterStepChange += delegate(ucStep step, bool next)
            {
                finish.Files = progress.Files;
                finish.Directories = progress.ListDirectories;
            };
            // BeginInvoke delays the rebuild until this event has returned, because InitWizard
            // disposes the wizard that holds the step raising it.
            finish.ReInitApp += delegate { BeginInvoke(new MethodInvoker(InitWizard)); };

            wizard.AddStep(new ucWelcomeStep { NextStep = typeof(ucRegistrationStep) });
            wizard.AddStep(new ucRegistrationStep { NextStep = explorer.GetType() });
            explorer.NextStep = typeof(ucProgressStep);
            wizard.AddStep(explorer);
            progress.NextStep = typeof(ucFinishStep);
            wizard.AddStep(progress);
            wizard.AddStep(finish);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            CommonSettings settings = CommonSettings.GetSettings();
            if (settings.FormCloseConfirmation && MessageBox.Show(this, Language.Translate("Are you sure you want to exit?"),
                Language.Translate("Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
            else if (settings.FormSavePositionSize)
            {
                // When the form is maximized or minimized, RestoreBounds holds the normal size,
                // and that is what gets saved.
                settings.FormBounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
                settings.Save();
            }
            base.OnFormClosing(e);
        }
    }
}
