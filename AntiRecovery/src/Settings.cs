using System.ComponentModel;
using AntiRecovery.Classes;
using CommonLibrary.BaseClasses;

namespace AntiRecovery
{
    public class Settings : BaseSettings<Settings>
    {
        [DefaultValue(true)]
        public bool RemoveDirectories { get; set; }

        [DefaultValue(false)]
        public bool RenameFiles { get; set; }

        [DefaultValue(true)]
        public bool ConfirmProgressCancel { get; set; }

        /// <summary>
        /// Used when no settings file exists or the stored file omits this value.
        /// </summary>
        [DefaultValue(Algorithm.EraseMethods.US_DOD_5220_22_M)]
        public Algorithm.EraseMethods EraseMethod { get; set; }

        /// <summary>
        /// No name is given, so the file is named after the class: Settings\Settings.xml.
        /// </summary>
        public Settings()
            : base("")
        { }
    }
}
