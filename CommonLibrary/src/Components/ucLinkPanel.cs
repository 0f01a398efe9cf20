/*
 * A Panel whose background is filled with a rounded rectangle that has a vertical gradient from
 * light blue to off-white and a corner radius of 10, drawn before the base paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonLibrary.Components
{
    public class ucLinkPanel : Panel
    {
	public ucLinkPanel() : base() 
	{
	
	}
        protected override void OnPaint(PaintEventArgs e)
        {
            Color color1 = Color.FromArgb(255, 172, 222, 232);
            Color color2 = Color.FromArgb(255, 245, 243, 239);
            // The gradient spans the clip rectangle, so a partial repaint stretches the full color
            // range across just the invalidated strip.
            LinearGradientBrush b = new LinearGradientBrush(e.ClipRectangle, color1, color2, LinearGradientMode.Vertical);

            // One pixel is taken off so the right and bottom edges fall inside the client area.
            // For example, width 200 gives 199, and a size of 0 stays 0.
            int w = this.Width <= 0 ? 0 : this.Width - 1;
            int h = this.Height <= 0 ? 0 : this.Height - 1;

            DrawRoundRect(e.Graphics, b, 0, 0, w, h, 10);
            b.Dispose();


            base.OnPaint(e);
        }

        /// <summary>
        /// Builds a closed path of four straight edges and four 90-degree arcs, clockwise from the
        /// top-left. Each arc fits a square of side 2 × radius, so radius 10 uses a 20×20 box per
        /// corner.
        /// </summary>
        public void DrawRoundRect(Graphics g, System.Drawing.Brush b,
      float x, float y, float width, float height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();

            gp.AddLine(x + radius, y, x + width - (radius * 2), y);
            gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            gp.AddArc(x + width - (radius * 2), y + height - (radius * 2),
              radius * 2, radius * 2, 0, 90);
            gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(x, y + height - (radius * 2), x, y + radius);
            gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();

            g.FillPath(b, gp);
            gp.Dispose();
        }

    }
}
