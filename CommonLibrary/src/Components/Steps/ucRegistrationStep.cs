/*
 * Wizard step that shows the trial state and offers registration. It shows a progress bar of days,
 * the files-left text, the purchase link with the price, and a button that opens RegistrationForm.
 * IsEnable follows the RSA registration status, both when the step is built and on each
 * RegistrationStatusChange. On every ShowStep it refreshes the files-left text. It also enables
 * Next only if Limitation does not report the trial as expired.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Helpers;

namespace CommonLibrary.Components.Steps
{
    public partial class ucRegistrationStep : ucStep
    {
        private string bottomText = Language.Translate("Click Next to continue in trial mode...");
        private string strLeft = Language.Translate("The trial period: left {0} days or {1} files");
        private Limitation limitation;
        public ucRegistrationStep()
        {
            InitializeComponent();
            this.limitation = Limitation.GetInstance();
            // The step is enabled only while the program is unregistered; this handler keeps that
            // in sync after construction.
            RSA.RegistrationStatusChange += new EventHandler(RSA_RegistrationStatusChange);
            this.IsEnable = !RSA.isRegistered;
            this.lblTop.Text = CommonLibrary.Classes.Limitation.GetInstance().
                GetLimitationFull();
            lblOrderOnline.Text = string.Format(Language.Translate("Order online ({0}):"), ProgrammResourse._ProgrammResourse.ProgrammPrice);
            lnkOrder.Text = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Purshase);
            lnkOrder.Url = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Purshase);
            btnEnter.Text = Language.Translate(btnEnter.Text);
            btnEnter.Click += new EventHandler(btnEnter_Click);
            // Maximum is limitation.ld and Value is ld minus GetLastDay(), the value ShowStep
            // passes as leftDays. For example, ld 30 and GetLastDay 10 give a bar at 20 of 30.
            this.pbLastDays.Maximum = limitation.ld;
            this.pbLastDays.Value = limitation.ld - limitation.GetLastDay();
            StepTitle = Language.Translate("Registration");
            StepTitleDescription = Language.Translate("To remove all restrictions, please do the registration.");
            StepBottomText = Language.Translate("Register the program, or click Next to continue...");
        }

        /// <summary>
        /// The format string for the trial text; its {0} placeholder is for days and its {1}
        /// placeholder is for files.
        /// </summary>
        public string StepTrialPeriod
        {
            get
            {
                return strLeft;
            }
            set
            { strLeft = value; }
        }

        public override string StepTitle
        {
            get
            {
                return base.StepTitle;
            }
            set
            {
                base.StepTitle = value;
            }
        }

        public override string StepTitleDescription
        {
            get
            {
                return base.StepTitleDescription;
            }
            set
            {
                base.StepTitleDescription = value;
            }
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            CommonLibrary.Forms.RegistrationForm form = new CommonLibrary.Forms.RegistrationForm();
            // Shown modally over the owning form. The step's enabled state is changed by
            // RSA_RegistrationStatusChange, not here.
            form.ShowDialog(this.FindForm());
        }

        private void RSA_RegistrationStatusChange(object sender, EventArgs e)
        {
            IsEnable = !RSA.isRegistered;
        }

        public override void ShowStep()
        {
            // Rechecked on every show, so a trial that expires after the step was built still
            // disables Next.
            SetTrialPeriodProperties(limitation.GetLastDay(), limitation.GetLastFilesToProcessing());
            lblFilesLeft.Text = Limitation.GetInstance().GetLimitationStatus();
            base.ShowStep();
        }

        private void SetTrialPeriodProperties(int leftDays, int leftFiles)
        {
            Limitation limitation = CommonLibrary.Classes.Limitation.GetInstance();
            // When expired, the files-left text turns red, the trial label says so and Next is
            // disabled. Otherwise Next is enabled again, which undoes a disable left by an earlier
            // show.
            if (limitation.IsExpired())
            {
                this.lblFilesLeft.ForeColor = Color.Red;
                this.lblLeft.Text = Language.Translate("Trial period is expired.");
                GetWizard().wizardControl.btnNext.Enabled = false;
            }
            else
            {
                GetWizard().wizardControl.btnNext.Enabled = true;
            }
        }
    }
}
