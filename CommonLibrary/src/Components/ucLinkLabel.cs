/*
 * A Label that acts as a hyperlink: blue text, a hand cursor, underline while the mouse is over
 * it, and a click that opens Url through the shell.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLibrary.Components
{
    public class ucLinkLabel:Label
    {
        public ucLinkLabel()
            : base()
        {
            ForeColor = Color.FromArgb(255, Color.Blue);
        }

        public string Url { get; set; }

        /// <summary>
        /// An empty label text falls back to Url, so setting only Url still shows the address.
        /// </summary>
        public override string Text
        {
            get
            {
                if (!string.IsNullOrEmpty(base.Text))
                {
                    return base.Text;
                }
                return Url;
            }
            set
            {
                base.Text = value;
            }
        }

        public override Cursor Cursor
        {
            get
            {
                return Cursors.Hand;
            }
	    set
	    {
		base.Cursor = Cursors.Hand;
	    }
        }

        /// <summary>
        /// Each hover builds a new Font from the current one with only the underline style, and
        /// leaving builds one with the regular style.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            this.Font = new Font(this.Font, FontStyle.Underline);
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            this.Font = new Font(this.Font, FontStyle.Regular);
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Exceptions from Process.Start are swallowed. base.OnClick still runs, so Click handlers
        /// fire even when opening fails or Url is empty.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(Url))
                {
                    Process.Start(Url);
                }
            }
            catch { }
            base.OnClick(e);
        }
    }
}
