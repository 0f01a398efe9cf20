/*
 * About page: the constructor translates the static captions and points the home link at the
 * culture-specific home URL. On load it shows the program's title, version and description, then
 * either marks the program as free or shows the registration status and wires the registration
 * button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Components.Settings;
using CommonLibrary.Forms;
using CommonLibrary.Helpers;
using CommonLibrary.Properties;

namespace CommonLibrary.Components.Settings
{
    public partial class ucAboutSettings : BaseSettingsControl, IBaseSettingsControl
    {
        public ucAboutSettings()
        {
            InitializeComponent();

            FormTitle = Language.Translate("About");
            Title = FormTitle;
            Ico = Resources.about;
            Index = 99999;

            // The same URL is used for both the visible text and the link target.
            lHomePage.Text = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Home);
            lHomePage.Url = UrlWithCulture.GetUrl(UrlWithCulture.UrlType.Home);
            
            lblCopiright.Text = Language.Translate(lblCopiright.Text);
            lblLicensedTo.Text = Language.Translate(lblLicensedTo.Text);
            lblCopies.Text = Language.Translate(lblCopies.Text);
            lblExpired.Text = Language.Translate(lblExpired.Text);

            btnRegistration.Text = Language.Translate(btnRegistration.Text);
        }

        private void UpdateRegistrationStatus()
        {
            lblRegName.Text = RSA.UserName;
            lblCopiesCount.Text = RSA.Copies;
            lblExpiredDate.Text = RSA.Expired;
        }

        /// <summary>
        /// This is the WinForms load notification, not the Load hook from the base class, and it
        /// replaces the Title set in the constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Title = ProgrammInfo.Instance.Title;
            lblProductVersion.Text = ProgrammInfo.Instance.VersionAsStr;
            lblProductDescription.Text = Language.Translate(ProgrammInfo.Instance.Description);            

            // In the free version the registration button and every licence field are hidden, and
            // the "Licensed to" label is reused for the free-software message.
            if (ProgrammResourse._ProgrammResourse.ProgrammType == ProgrammTypes.FreeVersion)
            {
                btnRegistration.Visible = lblRegName.Visible =
                lblCopiesCount.Visible = lblExpiredDate.Visible = false;

                lblExpired.Visible = lblCopies.Visible = false;

                lblLicensedTo.Text = Language.Translate("This is free software.");
            }
            else
            {
                // The click handler is attached only here, so the button has no action in the free
                // branch.
                btnRegistration.Click += new EventHandler(btnRegistration_Click);
                UpdateRegistrationStatus();
            }
            base.OnLoad(e);
        }

        void btnRegistration_Click(object sender, EventArgs e)
        {
            RegistrationForm form = new RegistrationForm();
            form.ShowDialog(this);

            // Refreshed after the dialog closes, so changes made in the registration form show at
            // once.
            UpdateRegistrationStatus();
        }

        private void lblProductVersion_Click(object sender, EventArgs e)
        {
        }
    }
}
