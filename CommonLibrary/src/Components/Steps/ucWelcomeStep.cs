/*
 * Builds the opening page of a step wizard: a translated program description, the version, home
 * and support links, and an RSS reader docked on the right. The constructor runs the designer
 * setup first and then replaces texts, because the designer texts of the homepage and support
 * labels are the keys passed to Language.Translate. The step title is the title set by a caller;
 * if none is set, a translated default is used. Either way, the program title is inserted at the
 * {0} placeholder.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using CommonLibrary.Classes;
using CommonLibrary.Components.Rss;
using CommonLibrary.Helpers;

#endregion

namespace CommonLibrary.Components.Steps
{
    public class ucWelcomeStep : ucStep
    {
        private System.ComponentModel.IContainer components;

        public ucWelcomeStep()
        {
            InitializeComponent();
            // The top label and the step description both show the same translated program
            // description; the description also gets a trailing CRLF.
            lblTop.Text = Language.Translate(ProgrammInfo.Instance.Description);
            StepTitleDescription = string.Format("{0}\r\n", Language.Translate(ProgrammInfo.Instance.Description));
            StepBottomText = Language.Translate("Click Next to continue...");
            lblVersion.Text = ProgrammInfo.Instance.VersionAsStr;
            // The label's designer text ("Homepage:") is the translation key, so this must run
            // after InitializeComponent.
            lblHomePage.Text = Language.Translate(lblHomePage.Text);
            lblSupport.Text = Language.Translate(lblSupport.Text);
            // Text and Url both get the same culture-specific URL string, so the link shows the
            // address it opens.
            lnkHome.Text = lnkHome.Url = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Home);
            lnkSuport.Text = lnkSuport.Url = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Support);
        }

        /// <summary>
        /// Body text shown in the area that fills the space between the top label and the version
        /// and links footer.
        /// </summary>
        public string FullDescription
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

	/// <summary>
	/// The getter prefers a title stored through the setter and otherwise formats the translated
	/// default on each read. The setter formats before storing, so the stored value is already
	/// final. For example, with program title "Tool", setting "Setup of {0}" stores "Setup of
	/// Tool".
	/// </summary>
	public override string StepTitle
	{
	    get 
	    {
		if (!string.IsNullOrEmpty(base.StepTitle))
		{
		    return base.StepTitle;	
		}
		return FormatTitle(Language.Translate(defaultTitle));
	    }
	    set 
	    { 
		base.StepTitle = FormatTitle(value);
	    }
	}

	public override string StepTitleDescription
	{
	    get
	    {
		return base.StepTitleDescription;
	    }
	    set { base.StepTitleDescription = value; }
	}

	/// <summary>
	/// A null or empty text is returned unchanged; otherwise {0} becomes the program title. Any
	/// other brace in the text is also read as a format item, so a literal brace must be doubled.
	/// </summary>
	private string FormatTitle(string text)
	{ 
	    var result = text;
	    if (!string.IsNullOrEmpty(text))
	    {
		result = string.Format(text, ProgrammInfo.Instance.Title);
	    }
	    return result;
	}
        
	/// <summary>
	/// Serves both as the translation key and as the format string, so a translation must keep the
	/// {0} placeholder.
	/// </summary>
	private string defaultTitle = "Welcome to {0}";

        public override void ShowStep()
        {
            base.ShowStep();
        }

        private CommonLibrary.Components.Rss.ucRssReader rssReader;
        private Label lblTop;
        private Label lblDescription;
        private ucBufferedPanel pnlLeft;
        private Label lblVersion;
        private Label lblSupport;
        private Label lblHomePage;
        private ucLinkLabel lnkSuport;
        private ucLinkLabel lnkHome;
        private ucBufferedPanel ucBufferedPanel1;
        private ucRssReader rssControl;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, if one was created, before the base
            // control releases its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTop = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pnlLeft = new CommonLibrary.Components.ucBufferedPanel();
            this.ucBufferedPanel1 = new CommonLibrary.Components.ucBufferedPanel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lnkSuport = new CommonLibrary.Components.ucLinkLabel();
            this.lblHomePage = new System.Windows.Forms.Label();
            this.lnkHome = new CommonLibrary.Components.ucLinkLabel();
            this.lblSupport = new System.Windows.Forms.Label();
            this.rssControl = new CommonLibrary.Components.Rss.ucRssReader();
            this.pnlLeft.SuspendLayout();
            this.ucBufferedPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoEllipsis = true;
            this.lblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTop.Location = new System.Drawing.Point(0, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(415, 52);
            this.lblTop.TabIndex = 1;
            this.lblTop.Text = "Welcome";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.lblDescription.Location = new System.Drawing.Point(0, 52);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(415, 361);
            this.lblDescription.TabIndex = 2;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.lblDescription);
            this.pnlLeft.Controls.Add(this.ucBufferedPanel1);
            this.pnlLeft.Controls.Add(this.lblTop);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(10, 10);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(415, 490);
            this.pnlLeft.TabIndex = 3;
            // 
            // ucBufferedPanel1
            // 
            this.ucBufferedPanel1.Controls.Add(this.lblVersion);
            this.ucBufferedPanel1.Controls.Add(this.lnkSuport);
            this.ucBufferedPanel1.Controls.Add(this.lblHomePage);
            this.ucBufferedPanel1.Controls.Add(this.lnkHome);
            this.ucBufferedPanel1.Controls.Add(this.lblSupport);
            this.ucBufferedPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucBufferedPanel1.Location = new System.Drawing.Point(0, 413);
            this.ucBufferedPanel1.Name = "ucBufferedPanel1";
            this.ucBufferedPanel1.Size = new System.Drawing.Size(415, 77);
            this.ucBufferedPanel1.TabIndex = 8;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(-3, 16);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "Version";
            // 
            // lnkSuport
            // 
            this.lnkSuport.AutoSize = true;
            this.lnkSuport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.lnkSuport.Location = new System.Drawing.Point(91, 42);
            this.lnkSuport.Name = "lnkSuport";
            this.lnkSuport.Size = new System.Drawing.Size(71, 13);
            this.lnkSuport.TabIndex = 7;
            this.lnkSuport.Text = "ucLinkLabel2";
            this.lnkSuport.Url = null;
            // 
            // lblHomePage
            // 
            this.lblHomePage.AutoSize = true;
            this.lblHomePage.Location = new System.Drawing.Point(-3, 29);
            this.lblHomePage.Name = "lblHomePage";
            this.lblHomePage.Size = new System.Drawing.Size(62, 13);
            this.lblHomePage.TabIndex = 4;
            this.lblHomePage.Text = "Homepage:";
            // 
            // lnkHome
            // 
            this.lnkHome.AutoSize = true;
            this.lnkHome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.lnkHome.Location = new System.Drawing.Point(91, 29);
            this.lnkHome.Name = "lnkHome";
            this.lnkHome.Size = new System.Drawing.Size(71, 13);
            this.lnkHome.TabIndex = 6;
            this.lnkHome.Text = "ucLinkLabel1";
            this.lnkHome.Url = null;
            // 
            // lblSupport
            // 
            this.lblSupport.AutoSize = true;
            this.lblSupport.Location = new System.Drawing.Point(-3, 42);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(47, 13);
            this.lblSupport.TabIndex = 5;
            this.lblSupport.Text = "Support:";
            // 
            // rssControl
            // 
            this.rssControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.rssControl.Location = new System.Drawing.Point(425, 10);
            this.rssControl.Margin = new System.Windows.Forms.Padding(0);
            this.rssControl.Name = "rssControl";
            this.rssControl.Size = new System.Drawing.Size(326, 490);
            this.rssControl.TabIndex = 4;
            // 
            // ucWelcomeStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.rssControl);
            this.Name = "ucWelcomeStep";
            this.Size = new System.Drawing.Size(761, 505);
            this.pnlLeft.ResumeLayout(false);
            this.ucBufferedPanel1.ResumeLayout(false);
            this.ucBufferedPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
