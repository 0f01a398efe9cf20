using CommonLibrary.Properties;
namespace CommonLibrary.Components.Settings
{
    partial class ucLanguageSettings
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSystemLanguage = new CommonLibrary.Components.ucLabel();
            this.pSystemFlag = new System.Windows.Forms.PictureBox();
            this.cbLanguages = new System.Windows.Forms.ComboBox();
            this.lbUiLanguage = new CommonLibrary.Components.ucLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pSystemFlag)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSystemLanguage
            // 
            this.lblSystemLanguage.AutoSize = true;
            this.lblSystemLanguage.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblSystemLanguage.Location = new System.Drawing.Point(125, 115);
            this.lblSystemLanguage.Name = "lblSystemLanguage";
            this.lblSystemLanguage.Size = new System.Drawing.Size(55, 13);
            this.lblSystemLanguage.TabIndex = 4;
            this.lblSystemLanguage.Text = "Language";
            // 
            // pSystemFlag
            // 
            this.pSystemFlag.Location = new System.Drawing.Point(103, 114);
            this.pSystemFlag.Name = "pSystemFlag";
            this.pSystemFlag.Size = new System.Drawing.Size(16, 16);
            this.pSystemFlag.TabIndex = 5;
            this.pSystemFlag.TabStop = false;
            // 
            // cbLanguages
            // 
            this.cbLanguages.FormattingEnabled = true;
            this.cbLanguages.Location = new System.Drawing.Point(103, 85);
            this.cbLanguages.Name = "cbLanguages";
            this.cbLanguages.Size = new System.Drawing.Size(313, 21);
            this.cbLanguages.TabIndex = 6;
            // 
            // lbUiLanguage
            // 
            this.lbUiLanguage.AutoSize = true;
            this.lbUiLanguage.Location = new System.Drawing.Point(100, 48);
            this.lbUiLanguage.Name = "lbUiLanguage";
            this.lbUiLanguage.Size = new System.Drawing.Size(201, 13);
            this.lbUiLanguage.TabIndex = 7;
            this.lbUiLanguage.Text = "Please selct your user interface language";
            // 
            // ucLanguageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbUiLanguage);
            this.Controls.Add(this.cbLanguages);
            this.Controls.Add(this.pSystemFlag);
            this.Controls.Add(this.lblSystemLanguage);
            this.Name = "ucLanguageSettings";
            this.Size = new System.Drawing.Size(691, 343);
            this.Controls.SetChildIndex(this.lblSystemLanguage, 0);
            this.Controls.SetChildIndex(this.pSystemFlag, 0);
            this.Controls.SetChildIndex(this.cbLanguages, 0);
            this.Controls.SetChildIndex(this.lbUiLanguage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pSystemFlag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ucLabel lblSystemLanguage;
        private System.Windows.Forms.PictureBox pSystemFlag;
        private System.Windows.Forms.ComboBox cbLanguages;
        private ucLabel lbUiLanguage;
    }
}
