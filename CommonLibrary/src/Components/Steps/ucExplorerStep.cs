/*
 * Wizard step that shows a checkable file tree and keeps the wizard's Next button enabled only
 * while at least one node is checked. On a forward move it runs a PopulateForm over the folders
 * taken from the tree, to collect files that match FileMask. The collected files, their
 * directories and their total size go into Files, Directories and FilesSize. An empty result or a
 * dialog closed without OK keeps the wizard on this step. FileMask and showSystemIcons must be set
 * before InitExplorer, because the tree is built with them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary.Forms;
using CommonLibrary.Components.Explorer;
using System.IO;
using CommonLibrary.Components.Explorer.Tree;

namespace CommonLibrary.Components.Steps
{
    /// <summary>
    /// Файлы для просмотра(выбора)
    /// </summary>
    public partial class ucExplorerStep<T> : ucStep
    {


        public long FilesSize { get; set; }
		
        public string FileMask { get; set; }
        public List<T> Files { get; set; }
        public List<DirectoryInfo> Directories { get; set; }

        private string defaultTitle = Language.Translate("Step 1 of 5: Select Data Source");
        private bool showSystemIcons = true;
		
        public ucExplorerStep(bool _showFiles, bool _showSystemIcons, string fileMask)
        {
            InitializeComponent();

           
            // A null or empty mask becomes "*.*", so both the tree and the file search always get
            // a mask.
            this.FileMask = string.IsNullOrEmpty(fileMask) ? "*.*" : fileMask; 

            this.treeExplorer.clmName.Header = Language.Translate("Name");
            this.treeExplorer.clmAdditional.Header = Language.Translate("Additional");
            this.showSystemIcons = _showSystemIcons;
			
            // Runs only after showSystemIcons and FileMask are assigned, since InitExplorer passes
            // both to the tree.
            this.InitExplorer();

            StepTitleDescription = Language.Translate("Mark the files or folders (disk)");
            StepBottomText = Language.Translate("Select the files and click Next to continue...");

            this.treeExplorer.CheckChanged += new EventHandler(this.ucExplorerStep_CheckChanged);
            this.BeforeStepChange += new ucStep.BeforeStepChangeEventHandler(this.ucExplorerStep_BeforeStepChange);
        }

        public override string StepTitle
        {
            get
            {
                if (!string.IsNullOrEmpty(base.StepTitle))
                {
                    return base.StepTitle;
                }
                // Falls back to the built-in step-one title when no title has been set.
                return Language.Translate(defaultTitle);
            }
            set
            {
                base.StepTitle = value;
            }
        }

      
        public void InitExplorer()
        {
           
            this.treeExplorer.InitExplorer(true, showSystemIcons, true, FileMask);
        }

        private void ucExplorerStep_BeforeStepChange(ucStep step, bool next, ref bool cancel)
        {
            if (next)
            {
                // Asks the ExplorerModel for the folders to search, passing the tree. The dialog
                // is disposed when the using block ends.
                using (PopulateForm<T> frm = new PopulateForm<T>((this.treeExplorer.Model as ExplorerModel).GetFoldersForSearch(this.treeExplorer), FileMask))
                {
                    if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        this.FilesSize = frm.FilesSize;
                        // The dialog's Files and Directories dictionaries are read into new lists
                        // of their values before the dialog is disposed.
                        this.Files = new List<T>(frm.Files.Values);
                        this.Directories = new List<DirectoryInfo>(frm.Directories.Values);


                        // By precedence this reads as (not null and empty) or null, so an empty
                        // list and a missing list both block the move.
                        if (this.Files != null && this.Files.Count == 0 || this.Files == null)
                        {
                            MessageBox.Show(this.FindForm(), Language.Translate("Could not find the file specified"), Language.Translate("Attention"));
                            cancel = true;
                        }
                    }
                    else
                    {
                        // Closing the dialog with anything other than OK also keeps the wizard on
                        // this step.
                        cancel = true;
                    }
                }
            }
        }

        private void ucExplorerStep_CheckChanged(object sender, EventArgs e)
        {
            ucWizard wizard = this.GetWizard();
           
            if (wizard != null)
            {
                // Next is enabled only while the model reports at least one checked node. Nothing
                // happens when the step is not inside a wizard.
                wizard.wizardControl.btnNext.Enabled = (this.treeExplorer.Model as ExplorerModel).CheckedNodes.Count > 0;
            }
        }
		
        public override void ShowStep()
        {
            // Sets Next from the checks already present when the step appears, rather than waiting
            // for the next CheckChanged.
            this.ucExplorerStep_CheckChanged(null, null);
            base.ShowStep();
        }
    }
}
