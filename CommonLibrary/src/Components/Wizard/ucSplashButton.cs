/*
 * Draws a 16x16 transparent icon button with a hand cursor. A black one-pixel border is added
 * while the pointer is over it. Setting the icon, or the pointer entering or leaving, invalidates
 * the control so OnPaint redraws it. The Title text has no field of its own and lives in the
 * control's tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLibrary.Components.Wizard
{
    public class ucSplashButton : Panel
    {
        /// <summary>
        /// Set by OnMouseEnter and cleared by OnMouseLeave; OnPaint reads it to decide whether to
        /// draw the hover border.
        /// </summary>
        private bool IsMouseEnter;
        private Image btnIco;
        private ToolTip toolTip;

        public Image BtnIcon
        {
            get
            {
                return btnIco;
            }

            set
            {
                btnIco = value;
                this.Invalidate();
            }
        }

        public string Title
        {
            get
            {
                // Title reads back whatever the tooltip holds for this control, so setting Title
                // directly changes the hover text.
                return toolTip.GetToolTip(this);
            }
            set
            {
                toolTip.SetToolTip(this, value);
            }
        }

        public ucSplashButton()
        {
            this.DoubleBuffered = true;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Size = new System.Drawing.Size(16, 16);
            this.BackColor = Color.Transparent;

            toolTip = new ToolTip();
            toolTip.SetToolTip(this, Title);

            this.Cursor = Cursors.Hand;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (BtnIcon != null)
            {
                // The icon is scaled to 16x16 whatever its source size. With no icon nothing is
                // drawn, not even the hover border.
                e.Graphics.DrawImage(BtnIcon, 0, 0, 16, 16);
                if (IsMouseEnter)
                {
                    ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, 0, 16, 16), Color.Black, ButtonBorderStyle.Solid);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.IsMouseEnter = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.IsMouseEnter = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }
    }
}
