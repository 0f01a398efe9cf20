using System.ComponentModel;
using System.Drawing;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.Classes
{
    public class CommonSettings : BaseSettings<CommonSettings>
    {
        [DefaultValue(true)]
        public bool FormCloseConfirmation { get; set; }

        [DefaultValue(true)]
        public bool FormSavePositionSize { get; set; }

        /// <summary>
        /// The main window's last position and size; empty until it is first saved.
        /// </summary>
        public Rectangle FormBounds { get; set; }

        public CommonSettings()
            : base("")
        { }
    }
}
