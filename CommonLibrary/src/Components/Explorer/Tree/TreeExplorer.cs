using System;
using CommonLibrary.Components.Explorer.Tree.NodeControls;

namespace CommonLibrary.Components.Explorer.Tree
{
    /// <summary>
    /// Drives, folders and (optionally) files with a check box per node, read from an ExplorerModel.
    /// </summary>
    public class TreeExplorer : TreeViewAdv
    {
        public TreeColumn clmName = new TreeColumn("Name", 450);
        public TreeColumn clmAdditional = new TreeColumn("Additional", 280);
        private NodeCheckBox checkBox;

        public event EventHandler CheckChanged;

        public TreeExplorer()
        {
            Columns.Add(clmName);
            Columns.Add(clmAdditional);
        }

        /// <summary>
        /// The check box is made once; each call builds a new model, which takes over its events.
        /// </summary>
        public void InitExplorer(bool showFiles, bool showIcons, bool showDriveLabel, string fileMask)
        {
            if (checkBox == null)
            {
                checkBox = new NodeCheckBox();
                NodeControls.Add(checkBox);
            }
            ExplorerModel model = new ExplorerModel(checkBox, showFiles, showIcons, showDriveLabel, fileMask);
            model.CheckChanged += delegate(object sender, EventArgs e)
            {
                if (CheckChanged != null) CheckChanged(this, e);
            };
            Model = model;
        }
    }
}
