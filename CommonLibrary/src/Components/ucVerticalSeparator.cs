/*
 * Makes a label act as a 2-pixel sunken vertical line. Its AutoSize, BorderStyle and Text
 * overrides ignore assigned values and always report false, Fixed3D and an empty string.
 */
using System.Windows.Forms;

namespace CommonLibrary.Components
{
    public class ucVerticalSeparator : Label
    {
        public ucVerticalSeparator()
        {
            // Only the width is fixed; the height comes from the caller or from docking.
            this.Width = 2;
        }

        public override bool AutoSize
        {
            get
            {
                return false;
            }

            set
            {
                base.AutoSize = false;
            }
        }

        public override BorderStyle BorderStyle
        {
            get
            {
                return BorderStyle.Fixed3D;
            }

            set
            {
                base.BorderStyle = BorderStyle.Fixed3D;
            }
        }

        public override string Text
        {
            get
            {
                return string.Empty;
            }

            set
            {
                base.Text = string.Empty;
            }
        }
    }
}
