/*
 * Wizard step where the user chooses whether output goes beside each source file or into a chosen
 * folder, and whether the folder structure is kept. The choices are loaded from
 * TargetFolderSettings in ShowStep and are saved in BeforeStepChange on every step change, in
 * either direction. Only a forward move with the chosen-folder option is checked: an empty path is
 * refused, and a missing folder is created after the user confirms. Constructor flags can hide the
 * source-folder option and can show the keep-structure checkbox. Hiding the source-folder option
 * forces chosen-folder mode and moves the controls up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonLibrary;
using CommonLibrary.BaseClasses;
using CommonLibrary.Classes;

namespace CommonLibrary.Components.Steps
{
    public partial class ucTargetFolderStep : ucStep
    {
        /// <summary>
        /// Loaded once when the step is created and shared by ShowStep and the step-change handler.
        /// </summary>
        private TargetFolderSettings settings = TargetFolderSettings.GetSettings();
        private bool keepfolderstructureenable = false;
        private bool sourcefolderenable = true;

        private string defaultTitle = "Step 2 of 5: Where will save files?";

        public ucTargetFolderStep(bool sourceFolderEnable = true, bool keepFolderStructureEnable = false)
        {
            InitializeComponent();

            // Runtime wiring is skipped in the designer, so the designer keeps the field defaults:
            // the source-folder option allowed and the structure checkbox hidden.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {                                          
                keepfolderstructureenable = keepFolderStructureEnable;
                sourcefolderenable = sourceFolderEnable;
                rbSelectedFolder.CheckedChanged += new EventHandler(rbSelectedFolder_CheckedChanged);
                // Makes the path end with a separator before the product name is added; "C:\Out"
                // becomes "C:\Out\Product\". ShowStep replaces this text whenever the step is
                // shown.
                if (this.tbFolderPath.Text.Length > 0
                    && this.tbFolderPath.Text[this.tbFolderPath.Text.Length - 1] != Path.DirectorySeparatorChar)
                {
                    this.tbFolderPath.Text += Path.DirectorySeparatorChar;
                }

                this.tbFolderPath.Text += ProgrammInfo.Instance.Product + Path.DirectorySeparatorChar;
                this.BeforeStepChange += new ucStep.BeforeStepChangeEventHandler(ucTargetFolderStep_BeforeStepChange);
                this.btnBrowse.Click += new EventHandler(btnBrowse_Click);


                // The designer captions are passed to Language.Translate as the keys.
                this.rbSelectedFolder.Text = Language.Translate(this.rbSelectedFolder.Text);
                this.rbSourceFolder.Text = Language.Translate(this.rbSourceFolder.Text);
                this.lblHint.Text = Language.Translate(this.lblHint.Text);
                this.btnBrowse.Text = Language.Translate(this.btnBrowse.Text);
                this.cbKeepTheFolderStructure.Text = Language.Translate(this.cbKeepTheFolderStructure.Text);

                StepBottomText = Language.Translate("Click Next to continue...");
            }
        }


        public override string StepTitle
        {
            get
            {
                if (!string.IsNullOrEmpty(base.StepTitle))
                {
                    return base.StepTitle;
                }
                // Falls back to the built-in step-two title when no title has been set.
                return Language.Translate(defaultTitle);
            }
            set
            {
                base.StepTitle = value;
            }
        }

        private void ucTargetFolderStep_BeforeStepChange(ucStep step, bool next, ref bool cancel)
        {

            // Saved before the direction or the path is checked. Back therefore also keeps the
            // choices, and a path that fails the checks below is still stored when the move is
            // cancelled.
            settings.TargetFolder = tbFolderPath.Text;
            settings.SaveInTarget = rbSelectedFolder.Checked;            
            settings.KeepTheFolderStructure = cbKeepTheFolderStructure.Checked;
            settings.Save();

            if (next && rbSelectedFolder.Checked)
            {
                // An empty path is refused only for a forward move with the chosen-folder option
                // checked.
                if (string.IsNullOrEmpty(this.tbFolderPath.Text))
                {
                    MessageBox.Show(this.FindForm(), Language.Translate("Invalid folder name."));
                    cancel = true;
                    return;
                }
                try
                {
                    
                    // CreateDirectory can throw for a malformed path or denied access; the catch
                    // shows the message and cancels the move.
                    if (!Directory.Exists(tbFolderPath.Text))
                    {
                        DialogResult res = MessageBox.Show(Language.Translate("The specified folder does not exist. Do you want to create it?"),
                            Language.Translate("Folder does not exist"), MessageBoxButtons.OKCancel);
                        // Cancel keeps the wizard on this step. OK creates the folder and lets the
                        // move go on.
                        if (res == DialogResult.Cancel)
                        {
                            cancel = true;
                            return;
                        }
                        else if (res == DialogResult.OK)
                        {
                            Directory.CreateDirectory(tbFolderPath.Text);

                        }                       
                        

                        
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(this.FindForm(), ex.Message);
                    cancel = true;
                }

               
            }

        }


        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            // The current path opens the dialog at that folder. The text box changes only when the
            // dialog returns OK.
            if (!string.IsNullOrEmpty(tbFolderPath.Text))
            {
                folderBrowserDialog.SelectedPath = tbFolderPath.Text;
            }
            if (folderBrowserDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                this.tbFolderPath.Text = folderBrowserDialog.SelectedPath;
            }
            folderBrowserDialog.Dispose();

        }

        private void rbSelectedFolder_CheckedChanged(object sender, EventArgs e)
        {

            // Browse and the path box follow the chosen-folder option. ShowStep calls this
            // directly, because setting Checked to its current value raises no CheckedChanged.
            btnBrowse.Enabled = rbSelectedFolder.Checked;
            tbFolderPath.Enabled = rbSelectedFolder.Checked;

        }

        public override void ShowStep()
        {
            // A saved folder is used first. Otherwise the path is the user's Personal folder plus
            // the product name and a trailing separator.
            if (!string.IsNullOrEmpty(settings.TargetFolder))
            {
                tbFolderPath.Text = settings.TargetFolder;
            }
            else
            {
                tbFolderPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + ProgrammInfo.Instance.Product + Path.DirectorySeparatorChar;
            }

            // Without the source-folder option, the chosen-folder option is forced on and takes
            // the hidden option's place. The path box, Browse, hint panel and checkbox each move
            // up 40 pixels, for example from 104 to 64. settings.SaveInTarget is ignored in this
            // case.
            if(!sourcefolderenable)
            {

                rbSourceFolder.Visible = false;
                rbSourceFolder.Enabled = false;
                rbSelectedFolder.Checked = true;
                rbSelectedFolder.Location = rbSourceFolder.Location;
                tbFolderPath.Location = new Point(67, 64);
                btnBrowse.Location = new Point(471, 62);
                ucBufferedPanel2.Location = new Point(67,100);
                cbKeepTheFolderStructure.Location = new Point(40, 212);
            }
            else
            {
                rbSelectedFolder.Checked = settings.SaveInTarget;
            }


            rbSelectedFolder_CheckedChanged(null, null);

            // The checkbox is visible only when the constructor enabled it. Its state is still
            // restored from settings here and saved back on each step change.
            cbKeepTheFolderStructure.Visible = keepfolderstructureenable;
            cbKeepTheFolderStructure.Checked = settings.KeepTheFolderStructure;
            base.ShowStep();
        }
    }
}
