using System;
using System.Collections.Generic;
using System.Linq;
using CommonLibrary.Components.Settings;

namespace CommonLibrary.Classes
{
    /// <summary>
    /// The settings pages: the common ones plus those the program registers. The same instances
    /// serve every menu and every opening of the settings form.
    /// </summary>
    public static class SettingsControls
    {
        private static List<BaseSettingsControl> pages;

        private static List<BaseSettingsControl> Pages
        {
            get
            {
                if (pages == null)
                {
                    pages = new List<BaseSettingsControl> { new ucCommonSettings(), new ucLanguageSettings(), new ucAboutSettings() };
                }
                return pages;
            }
        }

        /// <summary>
        /// Adds a program page; call it before the wizard is built, since the menu is filled then.
        /// </summary>
        public static void Register(BaseSettingsControl page)
        {
            Pages.Add(page);
        }

        /// <summary>
        /// Pages keyed by type in Index order; equal indexes keep the order they were added in.
        /// </summary>
        public static Dictionary<Type, BaseSettingsControl> GetSettingsControls()
        {
            Dictionary<Type, BaseSettingsControl> result = new Dictionary<Type, BaseSettingsControl>();
            foreach (BaseSettingsControl page in Pages.OrderBy(p => p.Index))
            {
                result[page.GetType()] = page;
            }
            return result;
        }
    }
}
