using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonLibrary.Components.Wizard
{
    /// <summary>
    /// The 60 px step header: background colour or tiled image, the step icon at StepIconPosition,
    /// the bold title with its description below, and a one-pixel bottom border.
    /// </summary>
    public class ucWizardHorizontalSplash : Control
    {
        private string title = "";
        private string titleDescription = "";
        private Image stepIcon;
        private Point stepIconPosition = new Point(10, 6);
        private Image backgroundimage;
        private Color textColor = SystemColors.ControlText;
        private Color borderBottomColor = ProfessionalColors.SeparatorDark;

        public string Title { get { return title; } set { title = value; Invalidate(); } }
        public string TitleDescription { get { return titleDescription; } set { titleDescription = value; Invalidate(); } }
        public Image StepIcon { get { return stepIcon; } set { stepIcon = value; Invalidate(); } }
        public Point StepIconPosition { get { return stepIconPosition; } set { stepIconPosition = value; Invalidate(); } }
        /// <summary>
        /// Stored in BackColor, which the base background painting fills. A background image drawn
        /// in OnPaint covers it.
        /// </summary>
        public Color BackgroundColor { get { return BackColor; } set { BackColor = value; } }
        public Image _BackgroundImage { get { return backgroundimage; } set { backgroundimage = value; Invalidate(); } }
        public Color TextColor { get { return textColor; } set { textColor = value; Invalidate(); } }
        public Color BorderBottomColor { get { return borderBottomColor; } set { borderBottomColor = value; Invalidate(); } }

        public ucWizardHorizontalSplash()
        {
            this.TabStop = false;
            this.DoubleBuffered = true;
            // Repaints on every resize, so the wrapped description and the full-width bottom
            // border follow the width.
            this.ResizeRedraw = true;
            this.BackColor = Color.White;
            this.Height = 60;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (backgroundimage != null)
            {
                using (TextureBrush bkImg = new TextureBrush(backgroundimage, WrapMode.Tile))
                {
                    e.Graphics.FillRectangle(bkImg, ClientRectangle);
                }
            }

            // The text starts right of the icon when the icon sits at the left edge.
            int textX = 15;
            if (stepIcon != null)
            {
                e.Graphics.DrawImage(stepIcon, stepIconPosition.X, stepIconPosition.Y, stepIcon.Width, stepIcon.Height);
                // Only an icon left of 15 moves the text. For example, the default X of 10 with a
                // 32 px icon gives textX = 52.
                if (stepIconPosition.X < textX)
                {
                    textX = stepIconPosition.X + stepIcon.Width + 10;
                }
            }

            using (Font titleFont = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, title, titleFont, new Point(textX, 10), textColor);
                // The description sits 10 px further in than the title and 5 px below it. In the
                // 60 px header, a 13 px bold font leaves it 27 px of height.
                TextRenderer.DrawText(e.Graphics, titleDescription, Font,
                    new Rectangle(textX + 10, 15 + titleFont.Height, Width - textX - 20, Height - 20 - titleFont.Height),
                    textColor, TextFormatFlags.WordBreak);
            }

            using (Pen borderPen = new Pen(borderBottomColor))
            {
                // Height - 1 is the last pixel row.
                e.Graphics.DrawLine(borderPen, 0, Height - 1, Width, Height - 1);
            }
            base.OnPaint(e);
        }
    }
}
