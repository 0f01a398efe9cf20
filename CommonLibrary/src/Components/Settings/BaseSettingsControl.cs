/*
 * Base for settings pages: it draws a title label and a 48x48 icon, and Title and Ico read and
 * write those controls directly. Parent links pages into a tree whose depth GetLevel counts. Load
 * and Save are empty hooks that subclasses override to fill in and store their own values.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using CommonLibrary.Properties;
using System.Drawing.Imaging;


namespace CommonLibrary.Components.Settings
{
    public class BaseSettingsControl : UserControl, IBaseSettingsControl
    {
        private Label lblTitle;
        private System.Windows.Forms.PictureBox pIco;
        #region Properties

        public int Index { get; set; }
        public string FormTitle { get; set; }
        public string Title 
        { 
            get
            {
                return lblTitle.Text;
            }
            set
            {
                lblTitle.Text = value;
            }
        }
        /// <summary>
        /// This is its own settable property, separate from the container parent that WinForms
        /// assigns.
        /// </summary>
        public BaseSettingsControl Parent { get; set; }
        public Image Ico
        {
            get
            {
                return pIco.Image;
            }
            set
            {
                pIco.Image = value;
            }
        }
        
        #endregion
        #region Methods
        /// <summary>
        /// Counts Parent hops up to the root: a root returns 0, a grandchild returns 2. The chain
        /// must end in null, otherwise the loop never ends.
        /// </summary>
        public int GetLevel()
        {
            int level = 0;
            BaseSettingsControl currentNode = this;

            while (currentNode.Parent != null)
            {
                level++;  
                currentNode = currentNode.Parent;
            }
            return level;
        }
        #endregion

        public BaseSettingsControl()
        {
            InitializeComponent();
        }

        #region IBaseSettingsControl Members

        public virtual void Load()
        {
        }

        public virtual void Save()
        {
        }


        #endregion


        private void InitializeComponent()
        {
            this.pIco = new System.Windows.Forms.PictureBox();
            this.lblTitle = new ucLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pIco)).BeginInit();
            this.SuspendLayout();
            // 
            // pIco
            // 
            this.pIco.BackColor = System.Drawing.Color.Transparent;
            this.pIco.Location = new System.Drawing.Point(29, 28);
            this.pIco.Name = "pIco";
            this.pIco.Size = new System.Drawing.Size(48, 48);
            this.pIco.TabIndex = 1;
            this.pIco.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(99, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(45, 24);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Title";
            // 
            // BaseSettingsControl
            // 
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pIco);
            this.Name = "BaseSettingsControl";
            this.Size = new System.Drawing.Size(559, 150);
            ((System.ComponentModel.ISupportInitialize)(this.pIco)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }


    }
}
