/*
 * A settings page that shows and edits three options stored in the shared BaseSettings<Settings>
 * object: removing empty directories, renaming before removal, and the erase method. The
 * constructor translates the captions, lists every Algorithm.EraseMethods value in the drop-down
 * and copies the stored values into the controls. Save writes the control values back and persists
 * them.
 */
using System;
using System.Windows.Forms;
using AntiRecovery.Classes;
using CommonLibrary.Classes;
using CommonLibrary.Components.Settings;
using CommonLibrary.Forms;
using CommonLibrary.BaseClasses;

namespace AntiRecovery.Components
{
    public partial class ucAdvancedSettings : BaseSettingsControl
    {
        public ucAdvancedSettings()
        {
            InitializeComponent();
            FormTitle = Language.Translate("Advanced Settings");
            Title = FormTitle;
            Ico = Properties.Resources.gear;
            chbRemoveDirectories.Text = Language.Translate(chbRemoveDirectories.Text);
            chbRenameFiles.Text = Language.Translate(chbRenameFiles.Text);
            lblEraseMethod.Text = Language.Translate(lblEraseMethod.Text);
            foreach (Algorithm.EraseMethods method in Enum.GetValues(typeof(Algorithm.EraseMethods)))
            {
                cbEraseMethod.Items.Add(method);
            }
            chbRemoveDirectories.Checked = BaseSettings<Settings>.GetSettings().RemoveDirectories;
            chbRenameFiles.Checked = BaseSettings<Settings>.GetSettings().RenameFiles;
            cbEraseMethod.SelectedItem = BaseSettings<Settings>.GetSettings().EraseMethod;
        }

        public override void Save()
        {
            BaseSettings<Settings>.GetSettings().RemoveDirectories = chbRemoveDirectories.Checked;
            BaseSettings<Settings>.GetSettings().RenameFiles = chbRenameFiles.Checked;
            // The cast assumes an item is selected; SelectedItem stays null when the stored value
            // matches no enum member.
            BaseSettings<Settings>.GetSettings().EraseMethod = (Algorithm.EraseMethods)cbEraseMethod.SelectedItem;
            BaseSettings<Settings>.GetSettings().Save();
            base.Save();
        }
    }
}
