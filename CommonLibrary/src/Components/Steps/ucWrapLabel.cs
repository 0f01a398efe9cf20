using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLibrary.Components.Steps
{
    /// <summary>
    /// Label that wraps its text at its width and grows or shrinks in height to fit it.
    /// </summary>
    public class ucWrapLabel : Label
    {
        public ucWrapLabel()
        {
            // AutoSize is off so the width stays as laid out. FitHeight changes only Height.
            AutoSize = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitHeight();
        }

        private void FitHeight()
        {
            int width = ClientSize.Width - Padding.Horizontal;
            if (width > 0)
            {
                // Adds the border back. For example, text 39 px high, vertical padding 4 and a 2
                // px border give a Height of 45.
                Height = TextRenderer.MeasureText(Text, Font, new Size(width, int.MaxValue), TextFormatFlags.WordBreak).Height
                    + Padding.Vertical + Height - ClientSize.Height;
            }
        }
    }
}
