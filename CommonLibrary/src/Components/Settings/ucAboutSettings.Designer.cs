
namespace CommonLibrary.Components.Settings
{
    partial class ucAboutSettings
    {
        private System.ComponentModel.IContainer components = null;
        private ucLabel lblProductVersion;
        private ucLabel lblProductDescription;
        private ucLabel lblExpiredDate;
        private ucLabel lblExpired;
        private ucLabel lblCopiesCount;
        private ucLabel lblCopies;
        private ucLabel lblRegName;
        private ucLabel lblLicensedTo;
        private System.Windows.Forms.Button btnRegistration;
        private ucLinkLabel lHomePage;
        private ucLabel lblCopiright;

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
            this.lblProductVersion = new ucLabel();
            this.lblProductDescription = new ucLabel();
            this.lblExpiredDate = new ucLabel();
            this.lblExpired = new ucLabel();
            this.lblCopiesCount = new ucLabel();
            this.lblCopies = new ucLabel();
            this.lblRegName = new ucLabel();
            this.lblLicensedTo = new ucLabel();
            this.btnRegistration = new System.Windows.Forms.Button();
            this.lHomePage = new ucLinkLabel();
            this.lblCopiright = new ucLabel();
            this.SuspendLayout();
            // 
            // lblProductVersion
            // 
            this.lblProductVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProductVersion.AutoSize = true;
            this.lblProductVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblProductVersion.Location = new System.Drawing.Point(100, 110);
            this.lblProductVersion.Name = "lblProductVersion";
            this.lblProductVersion.Size = new System.Drawing.Size(86, 13);
            this.lblProductVersion.TabIndex = 4;
            this.lblProductVersion.Text = "#ProductVersion";
            this.lblProductVersion.Click += new System.EventHandler(this.lblProductVersion_Click);
            // 
            // lblProductDescription
            // 
            this.lblProductDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProductDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblProductDescription.Location = new System.Drawing.Point(100, 48);
            this.lblProductDescription.Name = "lblProductDescription";
            this.lblProductDescription.Size = new System.Drawing.Size(552, 40);
            this.lblProductDescription.TabIndex = 5;
            this.lblProductDescription.Text = "#ProductDescription";
            // 
            // lblExpiredDate
            // 
            this.lblExpiredDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblExpiredDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpiredDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExpiredDate.Location = new System.Drawing.Point(224, 201);
            this.lblExpiredDate.Name = "lblExpiredDate";
            this.lblExpiredDate.Size = new System.Drawing.Size(179, 13);
            this.lblExpiredDate.TabIndex = 27;
            this.lblExpiredDate.Text = "0";
            // 
            // lblExpired
            // 
            this.lblExpired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblExpired.BackColor = System.Drawing.Color.Transparent;
            this.lblExpired.Location = new System.Drawing.Point(100, 201);
            this.lblExpired.Name = "lblExpired";
            this.lblExpired.Size = new System.Drawing.Size(115, 13);
            this.lblExpired.TabIndex = 26;
            this.lblExpired.Text = "Expired:";
            // 
            // lblCopiesCount
            // 
            this.lblCopiesCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopiesCount.BackColor = System.Drawing.Color.Transparent;
            this.lblCopiesCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCopiesCount.Location = new System.Drawing.Point(224, 188);
            this.lblCopiesCount.Name = "lblCopiesCount";
            this.lblCopiesCount.Size = new System.Drawing.Size(179, 13);
            this.lblCopiesCount.TabIndex = 23;
            this.lblCopiesCount.Text = "0";
            // 
            // lblCopies
            // 
            this.lblCopies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopies.BackColor = System.Drawing.Color.Transparent;
            this.lblCopies.Location = new System.Drawing.Point(100, 188);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new System.Drawing.Size(115, 13);
            this.lblCopies.TabIndex = 22;
            this.lblCopies.Text = "Copies licensed:";
            // 
            // lblRegName
            // 
            this.lblRegName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRegName.BackColor = System.Drawing.Color.Transparent;
            this.lblRegName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRegName.Location = new System.Drawing.Point(224, 175);
            this.lblRegName.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblRegName.Name = "lblRegName";
            this.lblRegName.Size = new System.Drawing.Size(179, 13);
            this.lblRegName.TabIndex = 15;
            this.lblRegName.Text = "Unregistered";
            // 
            // lblLicensedTo
            // 
            this.lblLicensedTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLicensedTo.BackColor = System.Drawing.Color.Transparent;
            this.lblLicensedTo.Location = new System.Drawing.Point(100, 175);
            this.lblLicensedTo.Name = "lblLicensedTo";
            this.lblLicensedTo.Size = new System.Drawing.Size(115, 13);
            this.lblLicensedTo.TabIndex = 14;
            this.lblLicensedTo.Text = "Licensed to:";
            // 
            // btnRegistration
            // 
            this.btnRegistration.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRegistration.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRegistration.Location = new System.Drawing.Point(245, 233);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new System.Drawing.Size(223, 23);
            this.btnRegistration.TabIndex = 33;
            this.btnRegistration.Text = "&Registration...";
            // 
            // lHomePage
            // 
            this.lHomePage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lHomePage.AutoSize = true;
            this.lHomePage.BackColor = System.Drawing.Color.Transparent;
            this.lHomePage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.lHomePage.Location = new System.Drawing.Point(100, 123);
            this.lHomePage.Name = "lHomePage";
            this.lHomePage.Size = new System.Drawing.Size(107, 13);
            this.lHomePage.TabIndex = 10;
            this.lHomePage.Text = "www.homepage.com";
            this.lHomePage.Url = null;
            // 
            // lblCopiright
            // 
            this.lblCopiright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopiright.AutoSize = true;
            this.lblCopiright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopiright.Location = new System.Drawing.Point(100, 88);
            this.lblCopiright.Name = "lblCopiright";
            this.lblCopiright.Size = new System.Drawing.Size(347, 13);
            this.lblCopiright.TabIndex = 34;
            this.lblCopiright.Text = "This program is protected by copyright law and international agreements.";
            // 
            // ucAboutSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCopiright);
            this.Controls.Add(this.lHomePage);
            this.Controls.Add(this.lblExpiredDate);
            this.Controls.Add(this.lblCopiesCount);
            this.Controls.Add(this.lblExpired);
            this.Controls.Add(this.lblRegName);
            this.Controls.Add(this.lblCopies);
            this.Controls.Add(this.lblLicensedTo);
            this.Controls.Add(this.btnRegistration);
            this.Controls.Add(this.lblProductDescription);
            this.Controls.Add(this.lblProductVersion);
            this.Name = "ucAboutSettings";
            this.Size = new System.Drawing.Size(671, 368);
            this.Controls.SetChildIndex(this.lblProductVersion, 0);
            this.Controls.SetChildIndex(this.lblProductDescription, 0);
            this.Controls.SetChildIndex(this.btnRegistration, 0);
            this.Controls.SetChildIndex(this.lblLicensedTo, 0);
            this.Controls.SetChildIndex(this.lblCopies, 0);
            this.Controls.SetChildIndex(this.lblRegName, 0);
            this.Controls.SetChildIndex(this.lblExpired, 0);
            this.Controls.SetChildIndex(this.lblCopiesCount, 0);
            this.Controls.SetChildIndex(this.lblExpiredDate, 0);
            this.Controls.SetChildIndex(this.lHomePage, 0);
            this.Controls.SetChildIndex(this.lblCopiright, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
