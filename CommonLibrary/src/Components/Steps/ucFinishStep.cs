/*
 * Last wizard page, offering three actions: open the result folder, start a new task, or send
 * feedback. The constructor translates the designer texts and wires the buttons. ShowStep
 * re-enables the buttons and disables the wizard's Back button. The new-task button disables them
 * again and raises ReInitApp so the host can restart the flow.
 */
using System;
using System.Windows.Forms;
using CommonLibrary.Helpers;
using CommonLibrary.Translator;

namespace CommonLibrary.Components.Steps
{
    public partial class ucFinishStep : ucStep
    {
        /// <summary>
        /// Folder passed to Windows Explorer by the open-result button; when null or empty, that
        /// button does nothing.
        /// </summary>
        public string TargetFolder { get; set; }

        /// <summary>
        /// Reads and writes the text of the wrapping label at the top of the page.
        /// </summary>
        public string TopText { get { return lblFinishInformation.Text; } set { lblFinishInformation.Text = value; } }

        public ucFinishStep()
            : base()
        {
            InitializeComponent();
            // The setter pushes the empty bottom text to the wizard, if one is already an
            // ancestor.
            this.StepBottomText = "";
            btnOpenResult.Text = Language.Translate(btnOpenResult.Text);
            btnOpenResult.Click += new EventHandler(btnOpenResult_Click);
            btnNewAction.Text = Language.Translate(btnNewAction.Text);
            btnNewAction.Click += new EventHandler(btnNewAction_Click);
            btnFeedback.Text = Language.Translate(btnFeedback.Text);
            btnFeedback.Click += new EventHandler(btnFeedback_Click);
            lblFeedbackDescription.Text = Language.Translate(lblFeedbackDescription.Text);
            lblNewTaskDescription.Text = Language.Translate(lblNewTaskDescription.Text);
            lblRsultDescription.Text = Language.Translate(lblRsultDescription.Text);
        }

        private string defaultTitle = "Step 5 of 5: Task completed";
        /// <summary>
        /// A null or empty base title falls back to the translated default, so any non-empty value
        /// set by the host wins.
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return String.IsNullOrEmpty(base.StepTitle) ? Language.Translate(defaultTitle) : base.StepTitle;
            }
            set
            {
                base.StepTitle = value;
            }
        }

        private void btnFeedback_Click(object sender, EventArgs e)
        {
            UrlWithCulture.OpenUrl(UrlWithCulture.UrlType.Feedback);
        }

        /// <summary>
        /// Protected and virtual so derived pages can replace what opening the result does. Here
        /// the folder is the argument of the explorer process.
        /// </summary>
        protected virtual void btnOpenResult_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(TargetFolder) == false) {
                System.Diagnostics.Process.Start("explorer", TargetFolder);
            }
        }

        /// <summary>
        /// Without a ReInitApp subscriber the click does nothing. Otherwise all three buttons are
        /// disabled before the event is raised, so repeated clicks cannot raise it again before
        /// ShowStep re-enables them. Sender and args are passed as null.
        /// </summary>
        private void btnNewAction_Click(object sender, EventArgs e)
        {
            if (ReInitApp != null){
                btnFeedback.Enabled = false;
                btnNewAction.Enabled = false;
                btnOpenResult.Enabled = false;
                ReInitApp(null, null);
            }
        }

        /// <summary>
        /// Buttons and the wizard's Back state are set before base.ShowStep pushes this page's
        /// texts to the wizard.
        /// </summary>
        public override void ShowStep()
        {
            btnFeedback.Enabled = true;
            btnNewAction.Enabled = true;
            btnOpenResult.Enabled = true;
            GetWizard().wizardControl.btnBack.Enabled = false;
            base.ShowStep();
        }

        public event EventHandler ReInitApp;
    }
}
