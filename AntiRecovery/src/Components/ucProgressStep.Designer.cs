namespace AntiRecovery.Components
{
    partial class ucProgressStep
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucProgressStep));
            this.lvProgress = new CommonLibrary.Components.ucBuferedListView();
            this.clmName = new System.Windows.Forms.ColumnHeader();
            this.clmPath = new System.Windows.Forms.ColumnHeader();
            this.clmSize = new System.Windows.Forms.ColumnHeader();
            this.clmProgress = new System.Windows.Forms.ColumnHeader();
            this.clmStage = new System.Windows.Forms.ColumnHeader();
            this.clmStatus = new System.Windows.Forms.ColumnHeader();
            this.tempList = new System.Windows.Forms.ImageList(this.components);
            this.ucProgressPanel = new CommonLibrary.Components.ucBufferedPanel();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmrProgressRefresher = new System.Windows.Forms.Timer(this.components);
            this.ucProgressPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvProgress
            // 
            this.lvProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvProgress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmName,
            this.clmPath,
            this.clmSize,
            this.clmProgress,
            this.clmStage,
            this.clmStatus});
            this.lvProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProgress.FullRowSelect = true;
            this.lvProgress.GridLines = true;
            this.lvProgress.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvProgress.Location = new System.Drawing.Point(10, 10);
            this.lvProgress.Name = "lvProgress";
            this.lvProgress.Size = new System.Drawing.Size(792, 442);
            this.lvProgress.SmallImageList = this.tempList;
            this.lvProgress.TabIndex = 14;
            this.lvProgress.UseCompatibleStateImageBehavior = false;
            this.lvProgress.View = System.Windows.Forms.View.Details;
            // 
            // clmName
            // 
            this.clmName.Text = "Name";
            this.clmName.Width = 200;
            // 
            // clmPath
            // 
            this.clmPath.Text = "Path";
            this.clmPath.Width = 160;
            // 
            // clmSize
            // 
            this.clmSize.Text = "Size";
            this.clmSize.Width = 100;
            // 
            // clmProgress
            // 
            this.clmProgress.Text = "Progress";
            // 
            // clmStage
            // 
            this.clmStage.Text = "Stage";
            this.clmStage.Width = 41;
            // 
            // clmStatus
            // 
            this.clmStatus.Text = "Status";
            this.clmStatus.Width = 73;
            // 
            // tempList
            // 
            this.tempList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tempList.ImageStream")));
            this.tempList.TransparentColor = System.Drawing.Color.Transparent;
            this.tempList.Images.SetKeyName(0, "check.png");
            this.tempList.Images.SetKeyName(1, "forbidden.png");
            this.tempList.Images.SetKeyName(2, "clock.png");
            this.tempList.Images.SetKeyName(3, "clock_run.png");
            this.tempList.Images.SetKeyName(4, "Cancel_16x16.png");
            // 
            // ucProgressPanel
            // 
            this.ucProgressPanel.Controls.Add(this.pbProgress);
            this.ucProgressPanel.Controls.Add(this.lblProgress);
            this.ucProgressPanel.Controls.Add(this.btnCancel);
            this.ucProgressPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucProgressPanel.Location = new System.Drawing.Point(10, 452);
            this.ucProgressPanel.Name = "ucProgressPanel";
            this.ucProgressPanel.Size = new System.Drawing.Size(792, 35);
            this.ucProgressPanel.TabIndex = 13;
            // 
            // pbProgress
            // 
            this.pbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbProgress.Location = new System.Drawing.Point(0, 6);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(317, 23);
            this.pbProgress.TabIndex = 12;
            // 
            // lblProgress
            // 
            this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgress.Location = new System.Drawing.Point(323, 6);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(346, 23);
            this.lblProgress.TabIndex = 11;
            this.lblProgress.Text = "...";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Image = global::AntiRecovery.Properties.Resources.media_stop_red;
            this.btnCancel.Location = new System.Drawing.Point(675, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "S&top...";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tmrProgressRefresher
            // 
            this.tmrProgressRefresher.Enabled = true;
            this.tmrProgressRefresher.Tick += new System.EventHandler(this.tmrProgressRefresher_Tick);
            // 
            // ucProgressStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvProgress);
            this.Controls.Add(this.ucProgressPanel);
            this.Name = "ucProgressStep";
            this.Size = new System.Drawing.Size(812, 492);
            this.ucProgressPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CommonLibrary.Components.ucBuferedListView lvProgress;
        private System.Windows.Forms.ColumnHeader clmName;
        private System.Windows.Forms.ColumnHeader clmPath;
        private System.Windows.Forms.ColumnHeader clmSize;
        private System.Windows.Forms.ColumnHeader clmStatus;
        private System.Windows.Forms.ImageList tempList;
        private CommonLibrary.Components.ucBufferedPanel ucProgressPanel;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColumnHeader clmProgress;
        private System.Windows.Forms.ColumnHeader clmStage;
        private System.Windows.Forms.Timer tmrProgressRefresher;
    }
}
