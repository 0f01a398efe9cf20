/*
 * Builds the fixed 50-pixel bottom bar of a wizard, with a Menu button on the left, Back, Next and
 * Close on the right, and a home link. The constructor fills a context menu with one item per
 * settings control. While unregistered, it also adds ordering and key-entry items, which
 * btnMenu_Click removes once registration is true. OnPaint fills a tiled background image or a
 * faint gradient, then draws a two-tone top border. While Next is enabled, that border dips into a
 * small triangle under the Next button. Back and Next get no click handlers here; the public
 * button fields let the hosting wizard subscribe to them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Helpers;
using CommonLibrary.Forms;
using CommonLibrary.Components.Settings;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.Components.Wizard
{
    public class ucWizardControl : Control
    {
        #region Properties

        /// <summary>
        /// The dark pen draws border row 0 and the triangle's sides; the light pen draws row 1. The
        /// color setters dispose the old pen before creating a new one, so this control owns both
        /// pens.
        /// </summary>
        private Pen      darkPen;
        private Pen      lightPen;

        private Image    backgroundimage;


        // Wizard Link Color
        public Color lnkColor 
        {
            // There is no backing field; the color is stored on the link label itself.
            get { return lnkHome.ForeColor; }
            set { lnkHome.ForeColor = value; } 
        }

        // Border
        public Color borderTopColorLight 
        {
            get { return lightPen.Color; }
            set { lightPen.Dispose(); lightPen= new Pen(value); Invalidate(); }
        }

        public Color borderTopColorDark
        {
            get { return darkPen.Color; }
            set { darkPen.Dispose(); darkPen = new Pen(value); Invalidate(); }
        }

        // Wizard Background
        public Image _BackgroundImage
        {
            get { return backgroundimage; }
            set
            {
                backgroundimage = value;
                this.Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// OnSizeChanged forces Height back to this value, so docking or resizing the form only
        /// changes the width.
        /// </summary>
        private int thisHeight = 50;
        private Padding thisPadding = new Padding(15, 14, 15, 12);
        private Size btnSize = new Size(90, 24);
        public  Button btnMenu  = new Button();
        public  Button btnBack  = new Button();
        public  Button btnNext  = new Button();
        public  Button btnClose = new Button();
        public  ucLinkLabel lnkHome = new ucLinkLabel();
        /// <summary>
        /// The top color of the triangle's gradient. ucWizard sets it to the step area's background
        /// so the notch blends with the content above it.
        /// </summary>
        public  Color triangleBg = Color.FromArgb(0xff, 0xF5, 0xF5, 0xF5);
        /// <summary>
        /// The menu is built once in the constructor. Registration items are only ever removed from
        /// it afterwards, never re-added.
        /// </summary>
        private ContextMenuStrip menu = new ContextMenuStrip();


        public ucWizardControl()
        {
            this.TabStop = false;
            this.DoubleBuffered = true;
            this.Height = thisHeight;

            this.darkPen = new Pen(ProfessionalColors.SeparatorDark);
            this.lightPen = new Pen(ProfessionalColors.SeparatorLight);

            // btnMenu
            btnMenu.Size = btnSize;
            btnMenu.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnMenu.Text = Language.Translate("&Menu");
            btnMenu.Location = new Point(11, 14);
            Controls.Add(btnMenu);

            // btnBack
            btnBack.Size = btnSize;
            btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBack.Text = Language.Translate("< &Back");
            // Right-anchored buttons are placed from the Width at construction, and anchoring
            // keeps their distance from the right edge. With width W, Back sits at W-300 and ends
            // at W-210, and Next starts 5 px later at W-205 and ends at W-115. Close starts at
            // W-101 and ends at W-11, leaving an 11 px right margin.
            btnBack.Location = new Point(this.Width - 15 - 90 - 5 - 90 - 10 - 90, 14);
            Controls.Add(btnBack);

            // btnNext
            btnNext.Size = btnSize;
            btnNext.EnabledChanged += new EventHandler(btnNext_EnabledChanged);
            btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnNext.Text = Language.Translate("&Next >");
            btnNext.Location = new Point(this.Width - 15 - 90 - 10 - 90, 14);
            Controls.Add(btnNext);

            // btnClose
            btnClose.Size = btnSize;
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.Text = GetBtnCloseText();
            btnClose.Location = new Point(this.Width - 11 - 90, 14);
            Controls.Add(btnClose);

            // lnkHome
            lnkHome.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // The link starts 50 px past the Menu button, at 11+90+50=151. Vertically it is
            // centred in the 50-px bar and then moved down 5 px.
            lnkHome.Location = new Point(btnMenu.Location.X + btnMenu.Size.Width + 50, this.Height / 2 - lnkHome.Height / 2 + 5);
            lnkHome.Text = Constants.Address;
            lnkHome.BackColor = Color.Transparent;
            lnkHome.ForeColor = this.lnkColor;
            Controls.Add(lnkHome);

            btnClose.Click += new EventHandler(btnClose_Click);
            btnMenu.Click += new EventHandler(btnMenu_Click);
            lnkHome.Click += new EventHandler(lnkHome_Click);

            //Settings menu
            menu.Items.Clear();

            // Each item carries its settings control in Tag, so mi_cSettings_Click can open the
            // settings form for that control's type.
            Dictionary<Type, BaseSettingsControl> cSettings = SettingsControls.GetSettingsControls();
            foreach (BaseSettingsControl sc in cSettings.Values)
            {
                ToolStripMenuItem mi_cSettings = new ToolStripMenuItem(sc.Title + "...");
                mi_cSettings.Tag = sc;
                mi_cSettings.Click += new EventHandler(mi_cSettings_Click);
                mi_cSettings.Image = sc.Ico;
                menu.Items.Add(mi_cSettings);
            }

            // The three registration items are given names so btnMenu_Click can later remove them
            // by key.
            if (RSA.isRegistered == false)
            {
                ToolStripSeparator miSeparator = new ToolStripSeparator();
                miSeparator.Name = "miSeparator";
                menu.Items.Add(miSeparator);

                // The program price is inserted into the translated format string through its {0}
                // placeholder.
                ToolStripMenuItem miOrder = new ToolStripMenuItem(string.Format(Language.Translate("Order online ({0})..."), ProgrammResourse._ProgrammResourse.ProgrammPrice));
                miOrder.Name = "miOrder";
                miOrder.Click += new EventHandler(miOrder_Click);
                menu.Items.Add(miOrder);

                ToolStripMenuItem miEnterKey = new ToolStripMenuItem(Language.Translate("Enter Registration Key..."));
                miEnterKey.Name = "miEnterKey";
                miEnterKey.Click += new EventHandler(miEnterKey_Click);
                menu.Items.Add(miEnterKey);
            }

            // Keeps the Close caption in step with FormCloseConfirmation whenever the common
            // settings change, until this bar is disposed.
            BaseSettings<CommonSettings>.GetSettings().OnChanged += new EventHandler(CommonSettings_OnChanged);
            // The handler is removed from the settings object when the bar is disposed. After
            // that, settings changes no longer rewrite a disposed bar's caption.
            Disposed += delegate { BaseSettings<CommonSettings>.GetSettings().OnChanged -= CommonSettings_OnChanged; };
        }

        // Show Url
        private void lnkHome_Click(object sender, EventArgs e)
        {
            UrlWithCulture.OpenUrl(UrlWithCulture.UrlType.Home);
        }

        // Show Form Settings
        private void mi_cSettings_Click(object sender, EventArgs e)
        {
            // The settings form receives the type of the tagged settings control, not the
            // instance. The dialog is owned by the form hosting this bar.
            SettingsForm sf = new SettingsForm((sender as ToolStripMenuItem).Tag.GetType());
            sf.ShowDialog(this.FindForm());
        }

        private void btnNext_EnabledChanged(object sender, EventArgs e)
        {
            // Next's enabled state decides whether OnPaint draws the triangle, so the bar repaints
            // whenever that state changes.
            this.Invalidate();
        }

        private void CommonSettings_OnChanged(object sender, EventArgs e)
        {
            btnClose.Text = GetBtnCloseText();
        }

        private string GetBtnCloseText()
        {
            // Before translation of the base word, the caption is "&Close..." when
            // FormCloseConfirmation is true and "&Close" otherwise.
            return Language.Translate("&Close") + (BaseSettings<CommonSettings>.GetSettings().FormCloseConfirmation ? "..." : "");
        }

        private void miOrder_Click(object sender, EventArgs e)
        {
            UrlWithCulture.OpenUrl(UrlWithCulture.UrlType.Purshase);
        }

        private void miEnterKey_Click(object sender, EventArgs e)
        {
            RegistrationForm f = new RegistrationForm();
            f.ShowDialog(this.FindForm());
        }

        // Open Menu
        private void btnMenu_Click(object sender, EventArgs e)
        {
            // RemoveByKey does nothing for a missing key, so clicks after the items are gone have
            // no further effect.
            if (RSA.isRegistered == true)
            {
                menu.Items.RemoveByKey("miOrder");
                menu.Items.RemoveByKey("miEnterKey");
                menu.Items.RemoveByKey("miSeparator");
            }

            // The drop-down opens 24 px down, the button's height, so it appears directly under
            // the Menu button.
            menu.Show(btnMenu, 0, 24);
        }

        // Close Wizard
        private void btnClose_Click(object sender, EventArgs e)
        {
            // This closes the whole hosting form, not just the wizard page.
            FindForm().Close();
        }

        // Force Redraw when Normal <-> Maximized
        protected override void OnSizeChanged(EventArgs e)
        {
            // Height is pinned back to 50. The repaint is needed because the border lines span
            // Width and the triangle follows the Next button's position.
            this.Height = this.thisHeight;
            this.Invalidate();
            base.OnSizeChanged(e);
        }

        // Paint Event
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle ClipRect = new Rectangle(0, 0, this.Width, this.Height);
            // Painting is skipped entirely when the control has zero width or height.
            if (ClipRect.Width > 0 && ClipRect.Height > 0)
            {
                // The gradient runs vertically from black at alpha 16 at the top to transparent at
                // 50 px, the bar's height. It is used only when no background image is set.
                LinearGradientBrush rectLgb = new LinearGradientBrush(new Rectangle(0, 0, 1, 50), Color.FromArgb(16, Color.Black), Color.Transparent, LinearGradientMode.Vertical);
                // The triangle gradient fades from triangleBg at the top to white over 10 px,
                // which is the triangle's depth.
                LinearGradientBrush triangleLgb = new LinearGradientBrush(new Rectangle(0, 0, 20, 10), this.triangleBg, Color.FromArgb(0xff, Color.White), LinearGradientMode.Vertical);

                if (backgroundimage != null)
                {
                    // The image is tiled from the control's origin, and the brush is disposed
                    // right after the fill.
                    TextureBrush bkImg = new TextureBrush(backgroundimage, WrapMode.Tile);

                    e.Graphics.FillRectangle(bkImg, ClipRect);
                    bkImg.Dispose();
                }
                else
                {
                    e.Graphics.FillRectangle(rectLgb, ClipRect);
                }

                if (this.btnNext.Enabled)
                {
                    // The triangle is 20 px wide and centred under Next. With Next at W-205 and 90
                    // wide, x = W-205+45-10 = W-170, so its corners are (W-170,0), (W-150,0) and
                    // (W-160,10).
                    int x = btnNext.Location.X + btnNext.Width / 2 - 10;

                    GraphicsPath fillPath = new GraphicsPath();
                    fillPath.AddLine(x, 0, x + 20, 0);
                    fillPath.AddLine(x + 20, 0, x + 10, 10);
                    fillPath.AddLine(x + 10, 10, x, 0);

                    e.Graphics.FillPath(triangleLgb, fillPath);
                    fillPath.Dispose();

                    // The border is split around the notch. Rows 0 and 1 run up to x, the two
                    // sloping sides are drawn in the dark pen, and both rows resume from x+20 to
                    // the right edge. The light row is not drawn across the notch.
                    e.Graphics.DrawLine(this.darkPen, 0, 0, x, 0);
                    e.Graphics.DrawLine(this.lightPen, 0, 1, x, 1);

                    e.Graphics.DrawLine(this.darkPen, x, 0, x + 10, 10);
                    e.Graphics.DrawLine(this.darkPen, x + 10, 10, x + 20, 0);

                    e.Graphics.DrawLine(this.darkPen, x + 20, 0, this.Width, 0);
                    e.Graphics.DrawLine(this.lightPen, x + 20, 1, this.Width, 1);
                }
                else
                {
                    // When Next is disabled, the two border rows run straight across the full
                    // width with no notch.
                    e.Graphics.DrawLine(this.darkPen, 0, 0, this.Width, 0);
                    e.Graphics.DrawLine(this.lightPen, 0, 1, this.Width, 1);
                }
                rectLgb.Dispose();
                triangleLgb.Dispose();
            }
        }
    }
}
