/*
 * Owner-drawn settings menu entry: a row docked to the top that shows an icon and a title, styled
 * by hover and selection. Mouse enter and leave flip a hover flag and repaint. IsActive makes the
 * item exclusive among its sibling ucSettingsMenuItem controls in the same parent. SettingType is
 * only stored here.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CommonLibrary.Properties;

namespace CommonLibrary.Components.Settings
{
    public partial class ucSettingsMenuItem : UserControl
    {
        public string Title { get; set; }
        public Type SettingType { get; set; }
        public Image Icon { get; set; }

        private bool IsMouseIn = false;
        private bool _isactive = false;
        /// <summary>
        /// Setting true clears IsActive on every other ucSettingsMenuItem in the same parent. Those
        /// calls pass false, so they never cascade further. Setting false touches only this item,
        /// and either way the item repaints.
        /// </summary>
        public bool IsActive
        {
            get{
                return _isactive;
            }
            set{
                _isactive = value;
                if(_isactive && this.Parent != null)
                    foreach (var c in this.Parent.Controls) {
                       if(c is ucSettingsMenuItem && c != this)
                           ((ucSettingsMenuItem)c).IsActive = false;
                }
                this.Invalidate();
            }
        }

        public ucSettingsMenuItem()
        {
            InitializeComponent();
            // Double buffering avoids flicker from the Invalidate calls on each mouse enter and
            // leave.
            this.DoubleBuffered = true;
            this.Height = 24;
            this.Dock = DockStyle.Top;
            this.Cursor = Cursors.Hand;

            this.MouseEnter += new EventHandler(ucSettingsMenuItem_MouseEnter);
            this.MouseLeave += new EventHandler(ucSettingsMenuItem_MouseLeave);
        }

        void ucSettingsMenuItem_MouseLeave(object sender, EventArgs e)
        {
            this.IsMouseIn = false;
            this.Invalidate();
        }

        void ucSettingsMenuItem_MouseEnter(object sender, EventArgs e)
        {
            this.IsMouseIn = true;
            this.Invalidate();
        }

        /// <summary>
        /// An active item gets a dashed silver underline on the bottom pixel row, from x 5 to
        /// Width-5, and black text. An inactive item turns black only while hovered; otherwise it
        /// is gray (144,144,144). The title is drawn at (30,5), and the icon is scaled into 16x16
        /// at (5,3), left of the text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var fullRect = new Rectangle(0, 0, this.Width, this.Height);

            SolidBrush grayBrush = new SolidBrush(Color.FromArgb(255, 144, 144, 144));
            Brush aTextBrush = grayBrush;

            if(IsActive){
                // Dashes two pen widths long separated by one-width gaps.
                var pattern = new float[] {2.0f, 1.0f};
                var p = new Pen(Color.Silver, 1.0f);
                p.DashPattern = pattern;
                e.Graphics.DrawLine(p, fullRect.Left + 5, fullRect.Height - 1, fullRect.Width - 5, fullRect.Height - 1);
                p.Dispose();
                aTextBrush = Brushes.Black;
            } else {
                if (IsMouseIn) {
                    aTextBrush = Brushes.Black;
                }
            }

            e.Graphics.DrawString(Title, this.Font, aTextBrush, new PointF(30, 5));
            if(Icon != null){
                e.Graphics.DrawImage(Icon, 5, 3, 16, 16);
            }
            // Only the locally created gray brush is disposed; Brushes.Black is a shared system
            // brush and must not be.
            grayBrush.Dispose();
            base.OnPaint(e);
        }
    }
}
