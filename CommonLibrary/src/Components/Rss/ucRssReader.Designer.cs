
namespace CommonLibrary.Components.Rss
{
    partial class ucRssReader
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pbRSS;
        private ucLabel lblRss;
        private ucBufferedPanel pnlRssContainer;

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
            this.pbRSS = new System.Windows.Forms.PictureBox();
            this.pnlRssContainer = new ucBufferedPanel();
            this.lblRss = new ucLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbRSS)).BeginInit();
            this.SuspendLayout();
            // 
            // pbRSS
            // 
            this.pbRSS.Image = global::CommonLibrary.Properties.Resources.rss;
            this.pbRSS.Location = new System.Drawing.Point(0, 0);
            this.pbRSS.Name = "pbRSS";
            this.pbRSS.Size = new System.Drawing.Size(16, 16);
            this.pbRSS.TabIndex = 0;
            this.pbRSS.TabStop = false;
            // 
            // pnlRssContainer
            // 
            this.pnlRssContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRssContainer.AutoScroll = true;
            this.pnlRssContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.pnlRssContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRssContainer.Location = new System.Drawing.Point(0, 19);
            this.pnlRssContainer.Name = "pnlRssContainer";
            this.pnlRssContainer.Size = new System.Drawing.Size(737, 392);
            this.pnlRssContainer.TabIndex = 2;
            // 
            // lblRss
            // 
            this.lblRss.AutoSize = true;
            this.lblRss.Location = new System.Drawing.Point(22, 3);
            this.lblRss.Name = "lblRss";
            this.lblRss.Size = new System.Drawing.Size(59, 13);
            this.lblRss.TabIndex = 1;
            this.lblRss.Text = "RSS News";
            // 
            // ucRssReader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlRssContainer);
            this.Controls.Add(this.lblRss);
            this.Controls.Add(this.pbRSS);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucRssReader";
            this.Size = new System.Drawing.Size(737, 411);
            ((System.ComponentModel.ISupportInitialize)(this.pbRSS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
