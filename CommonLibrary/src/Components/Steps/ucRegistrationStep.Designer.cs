namespace CommonLibrary.Components.Steps
{
    partial class ucRegistrationStep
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRegistrationStep));
            this.lblLeft = new ucLabel();
            this.pbLastDays = new System.Windows.Forms.ProgressBar();
            this.btnEnter = new System.Windows.Forms.Button();
            this.lnkOrder = new ucLinkLabel();
            this.lblOrderOnline = new ucLabel();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblFilesLeft = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLeft
            // 
            this.lblLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLeft.AutoSize = true;
            this.lblLeft.BackColor = System.Drawing.Color.Transparent;
            this.lblLeft.Location = new System.Drawing.Point(82, 108);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(59, 13);
            this.lblLeft.TabIndex = 2;
            this.lblLeft.Text = "Trial period";
            // 
            // pbLastDays
            // 
            this.pbLastDays.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pbLastDays.Location = new System.Drawing.Point(85, 124);
            this.pbLastDays.Name = "pbLastDays";
            this.pbLastDays.Size = new System.Drawing.Size(303, 23);
            this.pbLastDays.TabIndex = 3;
            this.pbLastDays.Value = 100;
            // 
            // btnEnter
            // 
            this.btnEnter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnEnter.Location = new System.Drawing.Point(394, 124);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(144, 23);
            this.btnEnter.TabIndex = 4;
            this.btnEnter.Text = "&Enter Registration key...";
            this.btnEnter.UseVisualStyleBackColor = true;
            // 
            // lnkOrder
            // 
            this.lnkOrder.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lnkOrder.AutoSize = true;
            this.lnkOrder.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.lnkOrder.Location = new System.Drawing.Point(209, 205);
            this.lnkOrder.Name = "lnkOrder";
            this.lnkOrder.Size = new System.Drawing.Size(31, 13);
            this.lnkOrder.TabIndex = 12;
            this.lnkOrder.Text = "order";
            this.lnkOrder.Url = null;
            // 
            // lblOrderOnline
            // 
            this.lblOrderOnline.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblOrderOnline.AutoSize = true;
            this.lblOrderOnline.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderOnline.Location = new System.Drawing.Point(82, 205);
            this.lblOrderOnline.Name = "lblOrderOnline";
            this.lblOrderOnline.Size = new System.Drawing.Size(67, 13);
            this.lblOrderOnline.TabIndex = 11;
            this.lblOrderOnline.Text = "Order online:";
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(40, 40);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(543, 34);
            this.lblTop.TabIndex = 10;
            this.lblTop.Text = resources.GetString("lblTop.Text");
            // 
            // lblFilesLeft
            // 
            this.lblFilesLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFilesLeft.AutoSize = true;
            this.lblFilesLeft.Location = new System.Drawing.Point(82, 153);
            this.lblFilesLeft.Name = "lblFilesLeft";
            this.lblFilesLeft.Size = new System.Drawing.Size(76, 13);
            this.lblFilesLeft.TabIndex = 13;
            this.lblFilesLeft.Text = "100 File(s) Left";
            // 
            // ucRegistrationStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFilesLeft);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.lnkOrder);
            this.Controls.Add(this.lblOrderOnline);
            this.Controls.Add(this.lblLeft);
            this.Controls.Add(this.pbLastDays);
            this.Name = "ucRegistrationStep";
            this.Size = new System.Drawing.Size(620, 520);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ucLabel lblLeft;
        private System.Windows.Forms.ProgressBar pbLastDays;
        private System.Windows.Forms.Button btnEnter;
        private ucLinkLabel lnkOrder;
        private ucLabel lblOrderOnline;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label lblFilesLeft;
    }
}
