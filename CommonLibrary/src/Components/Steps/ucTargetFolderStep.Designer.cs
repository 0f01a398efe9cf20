namespace CommonLibrary.Components.Steps
{
    partial class ucTargetFolderStep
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
            this.ucBufferedPanel1 = new ucBufferedPanel();
            this.cbKeepTheFolderStructure = new System.Windows.Forms.CheckBox();
            this.ucBufferedPanel2 = new ucBufferedPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblHint = new ucLabel();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.tbFolderPath = new System.Windows.Forms.TextBox();
            this.rbSelectedFolder = new System.Windows.Forms.RadioButton();
            this.rbSourceFolder = new System.Windows.Forms.RadioButton();
            this.ucBufferedPanel1.SuspendLayout();
            this.ucBufferedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ucBufferedPanel1
            // 
            this.ucBufferedPanel1.Controls.Add(this.cbKeepTheFolderStructure);
            this.ucBufferedPanel1.Controls.Add(this.ucBufferedPanel2);
            this.ucBufferedPanel1.Controls.Add(this.btnBrowse);
            this.ucBufferedPanel1.Controls.Add(this.tbFolderPath);
            this.ucBufferedPanel1.Controls.Add(this.rbSelectedFolder);
            this.ucBufferedPanel1.Controls.Add(this.rbSourceFolder);
            this.ucBufferedPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucBufferedPanel1.Location = new System.Drawing.Point(10, 10);
            this.ucBufferedPanel1.Name = "ucBufferedPanel1";
            this.ucBufferedPanel1.Size = new System.Drawing.Size(655, 358);
            this.ucBufferedPanel1.TabIndex = 0;
            // 
            // cbKeepTheFolderStructure
            // 
            this.cbKeepTheFolderStructure.AutoSize = true;
            this.cbKeepTheFolderStructure.Location = new System.Drawing.Point(40, 252);
            this.cbKeepTheFolderStructure.Name = "cbKeepTheFolderStructure";
            this.cbKeepTheFolderStructure.Size = new System.Drawing.Size(142, 17);
            this.cbKeepTheFolderStructure.TabIndex = 7;
            this.cbKeepTheFolderStructure.Text = "Keep the folder structure";
            this.cbKeepTheFolderStructure.UseVisualStyleBackColor = true;
            // 
            // ucBufferedPanel2
            // 
            this.ucBufferedPanel2.BackColor = System.Drawing.Color.MintCream;
            this.ucBufferedPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucBufferedPanel2.Controls.Add(this.pictureBox1);
            this.ucBufferedPanel2.Controls.Add(this.lblHint);
            this.ucBufferedPanel2.Location = new System.Drawing.Point(67, 140);
            this.ucBufferedPanel2.Name = "ucBufferedPanel2";
            this.ucBufferedPanel2.Size = new System.Drawing.Size(479, 77);
            this.ucBufferedPanel2.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = CommonLibrary.Properties.Resources.lightbulb_on;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // lblHint
            // 
            this.lblHint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHint.ForeColor = System.Drawing.Color.Black;
            this.lblHint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHint.Location = new System.Drawing.Point(64, 10);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(401, 54);
            this.lblHint.TabIndex = 5;
            this.lblHint.Text = "Hint: Files with the same names will be automatically renamed. If the selected folder does not exist, it will be created automatically.";
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBrowse
            // 
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(471, 102);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            // 
            // tbFolderPath
            // 
            this.tbFolderPath.Location = new System.Drawing.Point(67, 104);
            this.tbFolderPath.Name = "tbFolderPath";
            this.tbFolderPath.Size = new System.Drawing.Size(398, 20);
            this.tbFolderPath.TabIndex = 2;
            // 
            // rbSelectedFolder
            // 
            this.rbSelectedFolder.AutoSize = true;
            this.rbSelectedFolder.Location = new System.Drawing.Point(40, 63);
            this.rbSelectedFolder.Name = "rbSelectedFolder";
            this.rbSelectedFolder.Size = new System.Drawing.Size(114, 17);
            this.rbSelectedFolder.TabIndex = 1;
            this.rbSelectedFolder.Text = "Save files in folder:";
            this.rbSelectedFolder.UseVisualStyleBackColor = true;
            // 
            // rbSourceFolder
            // 
            this.rbSourceFolder.AutoSize = true;
            this.rbSourceFolder.Checked = true;
            this.rbSourceFolder.Location = new System.Drawing.Point(40, 40);
            this.rbSourceFolder.Name = "rbSourceFolder";
            this.rbSourceFolder.Size = new System.Drawing.Size(246, 17);
            this.rbSourceFolder.TabIndex = 0;
            this.rbSourceFolder.TabStop = true;
            this.rbSourceFolder.Text = "Save new files in one folder with the source file";
            this.rbSourceFolder.UseVisualStyleBackColor = true;
            // 
            // ucTargetFolderStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucBufferedPanel1);
            this.Name = "ucTargetFolderStep";
            this.Size = new System.Drawing.Size(675, 368);
            this.ucBufferedPanel1.ResumeLayout(false);
            this.ucBufferedPanel1.PerformLayout();
            this.ucBufferedPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        public ucBufferedPanel ucBufferedPanel1;
        public System.Windows.Forms.Button btnBrowse;
        public System.Windows.Forms.TextBox tbFolderPath;
        public System.Windows.Forms.RadioButton rbSelectedFolder;
        public System.Windows.Forms.RadioButton rbSourceFolder;
        public ucLabel lblHint;
        public ucBufferedPanel ucBufferedPanel2;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox cbKeepTheFolderStructure;
    }
}
