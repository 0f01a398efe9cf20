namespace AntiRecovery.Components
{
    partial class ucAdvancedSettings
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
            this.chbRemoveDirectories = new System.Windows.Forms.CheckBox();
            this.chbRenameFiles = new System.Windows.Forms.CheckBox();
            this.lblEraseMethod = new System.Windows.Forms.Label();
            this.cbEraseMethod = new System.Windows.Forms.ComboBox();
            this.ucBufferedPanel1 = new CommonLibrary.Components.ucBufferedPanel();
            this.ucBufferedPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbRemoveDirectories
            // 
            this.chbRemoveDirectories.AutoSize = true;
            this.chbRemoveDirectories.Location = new System.Drawing.Point(3, 6);
            this.chbRemoveDirectories.Name = "chbRemoveDirectories";
            this.chbRemoveDirectories.Size = new System.Drawing.Size(148, 17);
            this.chbRemoveDirectories.TabIndex = 0;
            this.chbRemoveDirectories.Text = "Remove empty directories";
            this.chbRemoveDirectories.UseVisualStyleBackColor = true;
            // 
            // chbRenameFiles
            // 
            this.chbRenameFiles.AutoSize = true;
            this.chbRenameFiles.Location = new System.Drawing.Point(3, 29);
            this.chbRenameFiles.Name = "chbRenameFiles";
            this.chbRenameFiles.Size = new System.Drawing.Size(166, 17);
            this.chbRenameFiles.TabIndex = 1;
            this.chbRenameFiles.Text = "Rename files before removing";
            this.chbRenameFiles.UseVisualStyleBackColor = true;
            // 
            // lblEraseMethod
            // 
            this.lblEraseMethod.AutoSize = true;
            this.lblEraseMethod.Location = new System.Drawing.Point(3, 55);
            this.lblEraseMethod.Name = "lblEraseMethod";
            this.lblEraseMethod.Text = "Erase method";
            // 
            // cbEraseMethod
            // 
            this.cbEraseMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEraseMethod.Location = new System.Drawing.Point(100, 52);
            this.cbEraseMethod.Name = "cbEraseMethod";
            this.cbEraseMethod.Size = new System.Drawing.Size(250, 21);
            this.cbEraseMethod.TabIndex = 2;
            // 
            // ucBufferedPanel1
            // 
            this.ucBufferedPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucBufferedPanel1.Controls.Add(this.cbEraseMethod);
            this.ucBufferedPanel1.Controls.Add(this.lblEraseMethod);
            this.ucBufferedPanel1.Controls.Add(this.chbRenameFiles);
            this.ucBufferedPanel1.Controls.Add(this.chbRemoveDirectories);
            this.ucBufferedPanel1.Location = new System.Drawing.Point(100, 85);
            this.ucBufferedPanel1.Name = "ucBufferedPanel1";
            this.ucBufferedPanel1.Size = new System.Drawing.Size(675, 80);
            this.ucBufferedPanel1.TabIndex = 9;
            // 
            // ucAdvancedSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucBufferedPanel1);
            this.Name = "ucAdvancedSettings";
            this.Size = new System.Drawing.Size(817, 493);
            this.Controls.SetChildIndex(this.ucBufferedPanel1, 0);
            this.ucBufferedPanel1.ResumeLayout(false);
            this.ucBufferedPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.CheckBox chbRemoveDirectories;
        public System.Windows.Forms.CheckBox chbRenameFiles;
        private System.Windows.Forms.Label lblEraseMethod;
        public System.Windows.Forms.ComboBox cbEraseMethod;
        private CommonLibrary.Components.ucBufferedPanel ucBufferedPanel1;
    }
}
