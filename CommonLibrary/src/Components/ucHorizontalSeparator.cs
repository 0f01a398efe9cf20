/*
 * A Label fixed at 2 pixels high with a 3D border, no auto-size and no text, so it draws as a
 * horizontal line.
 */
using System.Windows.Forms;

namespace CommonLibrary.Components
{
    public class ucHorizontalSeparator:Label
    {
        public ucHorizontalSeparator():base()
        {
            Height = 2;
        }

        /// <summary>
        /// These overrides ignore the value assigned and return fixed values, so neither the
        /// designer nor code can change the separator's look.
        /// </summary>
        public override bool AutoSize
        {
            get { return false; }
            set { base.AutoSize = false; }
        }

        public override BorderStyle BorderStyle
        {
            get { return System.Windows.Forms.BorderStyle.Fixed3D; }
            set { base.BorderStyle = BorderStyle.Fixed3D; ;}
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
