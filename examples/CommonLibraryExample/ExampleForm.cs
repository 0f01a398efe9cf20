using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Components;
using CommonLibrary.Components.Steps;
using SkyExplorer = CommonLibrary.Components.SkyExplorer;

namespace CommonLibraryExample
{
    /// <summary>
    /// One tab per CommonLibrary control.
    /// </summary>
    public class ExampleForm : Form
    {
        private TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public ExampleForm()
        {
            Text = ProgrammInfo.Instance.Title;
            Size = new Size(820, 620);
            Controls.Add(tabs);

            // Wizard: the target-folder step, then a step that shows the folder chosen.
            ucWizard wizard = new ucWizard();
            // NextStep is given as a type, not an instance; DoneStep is the step added on the next
            // line.
            wizard.AddStep(new ucTargetFolderStep(false) { NextStep = typeof(DoneStep), StepTitle = "Step 1 of 2: Where will files be saved?" });
            wizard.AddStep(new DoneStep());
            AddTab("Target folder", wizard);

            // Explorer: folders are read when expanded; files shown match the mask ('|' separates masks).
            ucExplorer explorer = new ucExplorer { FileMask = "*.cs|*.md" };
            TextBox mask = new TextBox { Dock = DockStyle.Top, Text = explorer.FileMask };
            // Each keystroke sets FileMask. As the label below says, the new mask applies only to
            // folders expanded after the change.
            mask.TextChanged += delegate { explorer.FileMask = mask.Text; };
            AddTab("Explorer", explorer, mask, new Label { Dock = DockStyle.Top, Text = "File mask (for folders expanded next; right-click for Refresh / Uncheck all):", AutoSize = true });

            AddTab("Drives", new SkyExplorer.ucExplorer());

            // Tree list: the current folder's tree; a folder's files are listed when it is selected.
            ucTreeListExplorer<FolderItem> treeList = new ucTreeListExplorer<FolderItem>();
            treeList.Columns.Add("Name", 300);
            treeList.Columns.Add("Size", 100, HorizontalAlignment.Right);
            List<FolderItem> items = new List<FolderItem>();
            // The whole tree under the current directory is read here, before the tab is shown.
            // The top folder is the only item with a null parent id.
            FolderItem.AddTree(items, Environment.CurrentDirectory);
            treeList.InitNodes(items);
            AddTab("Tree list", treeList);

            // Key pair: only the public half is shown.
            TextBox publicKey = new TextBox { Multiline = true, ReadOnly = true };
            Button generate = new Button { Dock = DockStyle.Top, Text = "Generate key pair" };
            // Each click makes a new pair, and only element 1 of the result reaches the text box.
            generate.Click += delegate { publicKey.Text = new PPKeyGenerator().GenerateKeys(ProgrammInfo.Instance.Product)[1]; };
            AddTab("Key pair", publicKey, generate);
        }

        /// <summary>
        /// At least one control is required, since controls[0] is indexed. Docking lays out the
        /// last-added control first, so trailing Top controls stack from the top edge down and the
        /// first control fills what is left.
        /// </summary>
        private void AddTab(string text, params Control[] controls)
        {
            TabPage page = new TabPage(text);
            controls[0].Dock = DockStyle.Fill;
            page.Controls.AddRange(controls);
            tabs.TabPages.Add(page);
        }
    }

    /// <summary>
    /// The step after the target folder: shows the saved choice.
    /// </summary>
    public class DoneStep : ucStep
    {
        private Label label = new Label { Dock = DockStyle.Fill };

        public DoneStep()
        {
            StepTitle = "Done";
            Controls.Add(label);
        }

        public override void ShowStep()
        {
            // The setting is read each time the step is shown, so it reflects the latest choice. A
            // null folder makes Directory.Exists return false rather than throw.
            string folder = TargetFolderSettings.GetSettings().TargetFolder;
            label.Text = string.Format("Target folder: {0} (exists: {1})", folder, Directory.Exists(folder));
            base.ShowStep();
        }
    }
}
