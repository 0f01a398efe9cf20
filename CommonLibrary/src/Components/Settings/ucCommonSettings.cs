/*
 * Settings page for two window options: Load copies the two flags from CommonSettings into check
 * boxes, and Save writes them back and persists them.
 */
using System.Windows.Forms;
using CommonLibrary.Properties;
using CommonLibrary.Classes;
using CommonLibrary.Helpers;

namespace CommonLibrary.Components.Settings
{
    public partial class ucCommonSettings : BaseSettingsControl, IBaseSettingsControl 
    {
        public ucCommonSettings()
        {
            InitializeComponent();
                        
            FormTitle = Language.Translate("Common Settings");
            Title = FormTitle;
            Ico = Resources.settings;
        }

        public override void Load()
        {
            // The designer captions act as translation keys, so they must still hold the
            // untranslated text when this runs.
            cbConfirmAppShutdown.Text = Language.Translate(cbConfirmAppShutdown.Text);
            cbSavePositionSize.Text = Language.Translate(cbSavePositionSize.Text);

            cbConfirmAppShutdown.Checked = BaseClasses.BaseSettings<CommonSettings>.GetSettings().FormCloseConfirmation;
            cbSavePositionSize.Checked = BaseClasses.BaseSettings<CommonSettings>.GetSettings().FormSavePositionSize;

            base.Load();
        }
        public override void Save()
        {
            BaseClasses.BaseSettings<CommonSettings>.GetSettings().FormCloseConfirmation = cbConfirmAppShutdown.Checked;
            BaseClasses.BaseSettings<CommonSettings>.GetSettings().FormSavePositionSize = cbSavePositionSize.Checked;
            // Saves only after both flags are assigned, so both changes are stored together.
            BaseClasses.BaseSettings<CommonSettings>.GetSettings().Save();
            
            base.Save();
        }

    }
}
