/*
 * Settings page that lets the user pick the interface language from the list the translator
 * reports. The constructor caches that list once and sets the page's title and icon. Load fills
 * the combo box in the same order as the cached list and preselects the stored language. Save maps
 * the selected index back to that list. A changed choice is written to the language settings,
 * followed by a message asking for a restart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.Translator;

namespace CommonLibrary.Components.Settings
{
    public partial class ucLanguageSettings : BaseSettingsControl, IBaseSettingsControl
    {
        /// <summary>
        /// Culture names in the order they are added to cbLanguages; Save relies on combo item i
        /// matching languages[i].
        /// </summary>
        private List<string> languages;
        public ucLanguageSettings()
        {
            InitializeComponent();

            languages = Language.GetInstance().GetLanguages();

            // Title and settings menu meta info
            this.FormTitle = Language.Translate("Interface language");
            this.Title = this.FormTitle;
            this.Ico = Properties.Resources.earth;
            this.Index = 99998;
        }

        public override void Load()
        {
            
            // Clearing first stops repeated Load calls from appending the list twice, which would
            // also break the index-to-culture mapping that Save uses.
            cbLanguages.Items.Clear();
            // The flag and label show the thread's current UI culture, which is separate from
            // whatever is selected in the combo box.
            this.pSystemFlag.Image = Language.GetFlag(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            this.lblSystemLanguage.Text = string.Format(Language.Translate("Current language is {0}"), Language.GetCurrentLanguage());
            this.lbUiLanguage.Text = Language.Translate(this.lbUiLanguage.Text);

            foreach (var culture in languages) {
                int i = this.cbLanguages.Items.Add(Language.GetLanguageNativeName(culture));
                string uiLanguage = LanguageSettings.GetSettings().InterfaceLanguage.ToLower();

                // Case-insensitive match against the stored setting, so a stored "DE" selects the
                // entry for culture "de". If nothing matches, no item is selected.
                if (culture.ToLower() == uiLanguage) {
                    this.cbLanguages.SelectedIndex = i;
                }
            }
            base.Load();
        }

        public override void Save()
        {
            if (this.cbLanguages.SelectedItem != null) {
                string culture = this.cbLanguages.SelectedItem.ToString();
                if (String.IsNullOrEmpty(culture) == false) {
                    int index = cbLanguages.SelectedIndex;

                    // Guards the lookup in the cached culture list; the displayed native name
                    // itself is never stored.
                    if (index >= 0 && index < languages.Count) {
                        culture = languages[index];
                        string lastLang = LanguageSettings.GetSettings().InterfaceLanguage;

                        // Only a real change is saved and announced, so reselecting the current
                        // language in any letter case does nothing.
                        if (culture.Equals(lastLang, StringComparison.OrdinalIgnoreCase) == false) {
                            LanguageSettings.GetSettings().InterfaceLanguage = culture;
                            LanguageSettings.GetSettings().Save();
                            MessageBox.Show(Language.Translate("For change language please restart the programm!"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            base.Save();
        }
    }
}
