/*
 * Builds a clickable news list from an RSS feed fetched at construction, adding one custom-drawn
 * panel per item to pnlRssContainer. Each panel keeps its RssItem in Tag, which the paint handler
 * reads to draw the item and the click handler reads to open its link. Mouse and focus events only
 * trigger a repaint, and the paint handler works out the hover highlight again from the cursor
 * each time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Properties;
using System.Diagnostics;
using CommonLibrary.Helpers;
using LogLibrary;
using CommonLibrary.Rss;

namespace CommonLibrary.Components.Rss
{
    public partial class ucRssReader : UserControl
    {
        public ucRssReader()
        {
            InitializeComponent();
            
            // Skipped in the designer, so opening the control there neither fetches the feed nor
            // translates text.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                RssFeed rss = new RssFeed(UrlWithCulture.GetUrl(UrlWithCulture.UrlType.RSS));
                lblRss.Text = Language.Translate(lblRss.Text);

                // An empty feed gets one placeholder item linking to the home page, so the list is
                // never blank.
                if (rss.Items.Count == 0)
                {
                    RssItem i = new RssItem();
                    i.Title = "Mini Data Tools";
                    i.Date = DateTime.Now;
                    i.Link = Constants.HomePage;
                    i.Description = Language.Translate("No news today, perhaps the problem with the Internet.");
                    rss.Items.Add(i);
                }

                foreach (RssItem rssItem in rss.Items)
                {
                    ucBufferedPanel pnl = new ucBufferedPanel();
                    pnl.Dock = DockStyle.Top;
                    pnl.Click += new EventHandler(pnlItem_Click);
                    pnl.Tag = rssItem;
                    // Height 40 fits the paint layout: a 12-pixel header at y=5 and a description
                    // band from y=20 to y=35.
                    pnl.Height = 40;
                    pnl.Paint += new PaintEventHandler(pnlItem_Paint);
                    // These handlers only invalidate the panel, so the highlight turns on and off
                    // as the cursor moves.
                    pnl.MouseMove += new MouseEventHandler(pnlItem_Event);
                    pnl.MouseLeave += new EventHandler(pnlItem_Event);
                    pnl.LostFocus += new EventHandler(pnlItem_Event);
                    pnl.Cursor = Cursors.Hand;

                    pnlRssContainer.Controls.Add(pnl);

                }
            }
        }

        private void pnlItem_Event(object sender, EventArgs e)
        {
             (sender as Control).Invalidate();
        }

        private void pnlItem_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;

            Brush titleBrush = Brushes.Gray;
            Brush descriptionBrush = Brushes.Black;

            Rectangle rect = new Rectangle(0, 0, control.Width, control.Height);
            TextureBrush texture = new TextureBrush(Resources.paper_fibers_white, System.Drawing.Drawing2D.WrapMode.Tile);

            Font font = new Font(Font.FontFamily, 8, FontStyle.Regular);

            Point ptMouse = control.PointToClient(Cursor.Position);
            // If the cursor lies inside the area being repainted, the text turns white and the
            // yellow texture replaces the white one, which is disposed first.
            if (e.ClipRectangle.Contains(ptMouse))
            {
                titleBrush = Brushes.White;
                descriptionBrush = Brushes.White;
                texture.Dispose();
                texture = new TextureBrush(Resources.paper_fibers_yellow, System.Drawing.Drawing2D.WrapMode.Tile);
            }

            RssItem item = control.Tag as RssItem;
            StringFormat format = new StringFormat() { Trimming = StringTrimming.Word };
            if (item != null)
            {
                // For a 300-pixel-wide panel the header is 290x12 at (5,5) and the description is
                // 290x15 at (5,20), since 40-5-20=15.
                Rectangle rcHeader = new Rectangle(rect.Left + 5, rect.Top + 5, rect.Width - 5 - 5, 12);

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.FillRectangle(texture, rect);
                e.Graphics.DrawString(string.Format("{0}   {1}", item.Date.ToLongDateString(), item.Title), font, titleBrush, rcHeader, format);

                Rectangle rcDesription = new Rectangle(rect.Left + 5, rect.Top + 20, rect.Width - 5 - 5, rect.Height - 5 - 20);
                e.Graphics.DrawString(item.Description, font, descriptionBrush, rcDesription, format);

                e.Graphics.DrawLine(Pens.Silver, rect.Left, rect.Top + rect.Height - 1, rect.Width, rect.Top + rect.Height - 1);
                e.Graphics.DrawLine(Pens.WhiteSmoke, rect.Left, rect.Top, rect.Width, rect.Top);
            }
            // These run whether or not an item was drawn, so a panel without an RssItem tag still
            // releases its font, format and brush.
            format.Dispose();
            font.Dispose();
            texture.Dispose();
        }
        private void pnlItem_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            RssItem rssItem = control.Tag as RssItem;

            try
            {
                Uri uri;
                // Only absolute http or https links reach the shell; empty, relative or
                // other-scheme links are ignored.
                if (!String.IsNullOrEmpty(rssItem.Link)
                    && Uri.TryCreate(rssItem.Link, UriKind.Absolute, out uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    // Any exception from launching is swallowed, so a failed click does not escape
                    // the handler.
                    Process.Start(uri.AbsoluteUri);
                }
            }
            catch { }
        }

    }
}
