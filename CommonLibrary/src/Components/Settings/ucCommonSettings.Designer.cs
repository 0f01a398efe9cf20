namespace CommonLibrary.Components.Settings
{
    partial class ucCommonSettings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox cbConfirmAppShutdown;
        private System.Windows.Forms.CheckBox cbSavePositionSize;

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
            this.cbConfirmAppShutdown = new System.Windows.Forms.CheckBox();
            this.cbSavePositionSize = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbConfirmAppShutdown
            // 
            this.cbConfirmAppShutdown.AutoSize = true;
            this.cbConfirmAppShutdown.Location = new System.Drawing.Point(103, 85);
            this.cbConfirmAppShutdown.Name = "cbConfirmAppShutdown";
            this.cbConfirmAppShutdown.Size = new System.Drawing.Size(164, 17);
            this.cbConfirmAppShutdown.TabIndex = 3;
            this.cbConfirmAppShutdown.Text = "Confirm application shutdown";
            this.cbConfirmAppShutdown.UseVisualStyleBackColor = true;
            // 
            // cbSavePositionSize
            // 
            this.cbSavePositionSize.AutoSize = true;
            this.cbSavePositionSize.Location = new System.Drawing.Point(103, 108);
            this.cbSavePositionSize.Name = "cbSavePositionSize";
            this.cbSavePositionSize.Size = new System.Drawing.Size(171, 17);
            this.cbSavePositionSize.TabIndex = 4;
            this.cbSavePositionSize.Text = "Save window position and size";
            this.cbSavePositionSize.UseVisualStyleBackColor = true;
            // 
            // ucCommonSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbSavePositionSize);
            this.Controls.Add(this.cbConfirmAppShutdown);
            this.Name = "ucCommonSettings";
            this.Controls.SetChildIndex(this.cbConfirmAppShutdown, 0);
            this.Controls.SetChildIndex(this.cbSavePositionSize, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
