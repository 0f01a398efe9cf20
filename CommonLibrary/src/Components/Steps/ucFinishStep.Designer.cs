namespace CommonLibrary.Components.Steps
{
    partial class ucFinishStep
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
            this.pnlBtnsSet = new System.Windows.Forms.Panel();
            this.lblFeedbackDescription = new System.Windows.Forms.Label();
            this.lblRsultDescription = new System.Windows.Forms.Label();
            this.btnFeedback = new System.Windows.Forms.Button();
            this.btnOpenResult = new System.Windows.Forms.Button();
            this.btnNewAction = new System.Windows.Forms.Button();
            this.lblFinishInformation = new CommonLibrary.Components.Steps.ucWrapLabel();
            this.lblNewTaskDescription = new System.Windows.Forms.Label();
            this.pnlBtnsSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBtnsSet
            // 
            this.pnlBtnsSet.Controls.Add(this.lblNewTaskDescription);
            this.pnlBtnsSet.Controls.Add(this.lblFeedbackDescription);
            this.pnlBtnsSet.Controls.Add(this.lblRsultDescription);
            this.pnlBtnsSet.Controls.Add(this.btnFeedback);
            this.pnlBtnsSet.Controls.Add(this.btnOpenResult);
            this.pnlBtnsSet.Controls.Add(this.btnNewAction);
            this.pnlBtnsSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBtnsSet.Location = new System.Drawing.Point(10, 20);
            this.pnlBtnsSet.Name = "pnlBtnsSet";
            this.pnlBtnsSet.Size = new System.Drawing.Size(630, 372);
            this.pnlBtnsSet.TabIndex = 3;
            // 
            // lblFeedbackDescription
            // 
            this.lblFeedbackDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFeedbackDescription.Location = new System.Drawing.Point(291, 125);
            this.lblFeedbackDescription.Name = "lblFeedbackDescription";
            this.lblFeedbackDescription.Size = new System.Drawing.Size(304, 78);
            this.lblFeedbackDescription.TabIndex = 4;
            this.lblFeedbackDescription.Text = "We put great effort in our work and we would really like to know you impressions" +
    " and advice. Please feel free to leave your comment!";
            // 
            // lblRsultDescription
            // 
            this.lblRsultDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRsultDescription.Location = new System.Drawing.Point(291, 45);
            this.lblRsultDescription.Name = "lblRsultDescription";
            this.lblRsultDescription.Size = new System.Drawing.Size(304, 41);
            this.lblRsultDescription.TabIndex = 3;
            this.lblRsultDescription.Text = "Open Windows Explorer to see the files.";
            // 
            // btnFeedback
            // 
            this.btnFeedback.Location = new System.Drawing.Point(40, 120);
            this.btnFeedback.Name = "btnFeedback";
            this.btnFeedback.Size = new System.Drawing.Size(245, 23);
            this.btnFeedback.TabIndex = 2;
            this.btnFeedback.Text = "Send your feedback to us!";
            this.btnFeedback.UseVisualStyleBackColor = true;
            // 
            // btnOpenResult
            // 
            this.btnOpenResult.Location = new System.Drawing.Point(40, 40);
            this.btnOpenResult.Name = "btnOpenResult";
            this.btnOpenResult.Size = new System.Drawing.Size(245, 23);
            this.btnOpenResult.TabIndex = 1;
            this.btnOpenResult.Text = "Open the folder with the result";
            this.btnOpenResult.UseVisualStyleBackColor = true;
            // 
            // btnNewAction
            // 
            this.btnNewAction.Location = new System.Drawing.Point(40, 81);
            this.btnNewAction.Name = "btnNewAction";
            this.btnNewAction.Size = new System.Drawing.Size(245, 23);
            this.btnNewAction.TabIndex = 0;
            this.btnNewAction.Text = "New task";
            this.btnNewAction.UseVisualStyleBackColor = true;
            // 
            // lblFinishInformation
            // 
            this.lblFinishInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFinishInformation.Location = new System.Drawing.Point(10, 10);
            this.lblFinishInformation.Name = "lblFinishInformation";
            this.lblFinishInformation.Size = new System.Drawing.Size(630, 10);
            this.lblFinishInformation.TabIndex = 2;
            // 
            // lblNewTaskDescription
            // 
            this.lblNewTaskDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNewTaskDescription.Location = new System.Drawing.Point(291, 86);
            this.lblNewTaskDescription.Name = "lblNewTaskDescription";
            this.lblNewTaskDescription.Size = new System.Drawing.Size(304, 39);
            this.lblNewTaskDescription.TabIndex = 5;
            this.lblNewTaskDescription.Text = "Go to first Step and run another task";
            // 
            // ucFinishStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBtnsSet);
            this.Controls.Add(this.lblFinishInformation);
            this.Name = "ucFinishStep";
            this.Size = new System.Drawing.Size(650, 397);
            this.pnlBtnsSet.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonLibrary.Components.Steps.ucWrapLabel lblFinishInformation;
        private System.Windows.Forms.Panel pnlBtnsSet;
        private System.Windows.Forms.Button btnNewAction;
        private System.Windows.Forms.Button btnFeedback;
        protected System.Windows.Forms.Button btnOpenResult;
        private System.Windows.Forms.Label lblFeedbackDescription;
        private System.Windows.Forms.Label lblRsultDescription;
        private System.Windows.Forms.Label lblNewTaskDescription;
    }
}
