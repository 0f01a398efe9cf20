using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Components.Settings;
using CommonLibrary.Forms;
using CommonLibrary.Helpers;
using CommonLibrary.Properties;
using CommonLibrary.Classes.Remote;

namespace CommonLibrary.Components.Settings
{
    public partial class ucAboutSettings : BaseSettingsControl, IBaseSettingsControl
    {
        public ucAboutSettings()
        {
            InitializeComponent();

            FormTitle = StringTranslator.Translate("About");
            Title = FormTitle;
            Ico = Resources.about;
            Index = 99999;

            lHomePage.Text = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Home);
            lHomePage.Url = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Home);
            
            lblCopiright.Text = StringTranslator.Translate(lblCopiright.Text);
            lblLicensedTo.Text = StringTranslator.Translate(lblLicensedTo.Text);
            lblCopies.Text = StringTranslator.Translate(lblCopies.Text);
            lblExpired.Text = StringTranslator.Translate(lblExpired.Text);

            btnRegistration.Text = StringTranslator.Translate(btnRegistration.Text);
        }

        /// <summary>
        /// The labels show RSA values; this runs on load and again after the registration dialog
        /// closes.
        /// </summary>
        private void UpdateRegistrationStatus()
        {
            lblRegName.Text = RSA.UserName;
            lblCopiesCount.Text = RSA.Copies;
            lblExpiredDate.Text = RSA.Expired;
        }

        protected override void OnLoad(EventArgs e)
        {
            // On load Title becomes the programme title, replacing the "About" caption; FormTitle
            // keeps "About".
            Title = ProgrammInfo.Instance.Title;
            lblProductVersion.Text = ProgrammInfo.Instance.VersionAsStr;
            lblProductDescription.Text = StringTranslator.Translate(ProgrammInfo.Instance.Description);            

            // The free version hides the button and every licence field. The click handler is
            // attached only in the else branch.
            if (ProgrammResourse._ProgrammResourse.ProgrammType == ProgrammTypes.FreeVersion)
            {
                btnRegistration.Visible = lblRegName.Visible =
                lblCopiesCount.Visible = lblExpiredDate.Visible = false;

                lblExpired.Visible = lblCopies.Visible = false;

                lblLicensedTo.Text = StringTranslator.Translate("This is free software.");
            }
            else
            {
                btnRegistration.Click += new EventHandler(btnRegistration_Click);
                UpdateRegistrationStatus();
            }
            base.OnLoad(e);
        }

        void btnRegistration_Click(object sender, EventArgs e)
        {
            RegistrationForm form = new RegistrationForm();
            // ShowDialog blocks, so the status is refreshed only after the dialog closes.
            form.ShowDialog(this);

            UpdateRegistrationStatus();
        }

        private void lblProductVersion_Click(object sender, EventArgs e)
        {
        }
    }
}
