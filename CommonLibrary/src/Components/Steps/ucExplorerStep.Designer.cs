namespace CommonLibrary.Components.Steps
{
    partial class ucExplorerStep<T>
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeExplorer = new CommonLibrary.Components.Explorer.Tree.TreeExplorer();
            this.SuspendLayout();
            // 
            // treeExplorer
            // 
            this.treeExplorer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeExplorer.AsyncExpanding = true;
            this.treeExplorer.BackColor = System.Drawing.SystemColors.Window;
            this.treeExplorer.DefaultToolTipProvider = null;
            this.treeExplorer.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeExplorer.FullRowSelect = true;
            this.treeExplorer.GridLineStyle = CommonLibrary.Components.Explorer.Tree.GridLineStyle.HorizontalAndVertical;
            this.treeExplorer.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeExplorer.LoadOnDemand = true;
            this.treeExplorer.Location = new System.Drawing.Point(13, 13);
            this.treeExplorer.Model = null;
            this.treeExplorer.Name = "treeExplorer";
            this.treeExplorer.RowHeight = 20;
            this.treeExplorer.SelectedNode = null;
            this.treeExplorer.ShowNodeToolTips = true;
            this.treeExplorer.Size = new System.Drawing.Size(761, 477);
            this.treeExplorer.TabIndex = 2;
            this.treeExplorer.Text = "TreeExplorer";
            this.treeExplorer.UseColumns = true;
            // 
            // ucExplorerStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeExplorer);
            this.Name = "ucExplorerStep";
            this.Size = new System.Drawing.Size(787, 498);
            this.ResumeLayout(false);
        }

        private CommonLibrary.Components.Explorer.Tree.TreeExplorer treeExplorer;
    }
}
