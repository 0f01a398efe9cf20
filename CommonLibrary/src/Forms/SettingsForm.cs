using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Classes;
using CommonLibrary.Components.Settings;

namespace CommonLibrary.Forms
{
    /// <summary>
    /// Settings dialog: a menu item per page on the left, the chosen page on the right. Each page
    /// is loaded the first time it is shown, and OK saves the pages that were shown.
    /// </summary>
    public class SettingsForm : Form
    {
        private Panel pnlPage = new Panel();
        private List<BaseSettingsControl> shownPages = new List<BaseSettingsControl>();

        /// <summary>
        /// settingType picks the first page to show; when no page has that type, the first page is
        /// shown.
        /// </summary>
        public SettingsForm(Type settingType)
        {
            Text = Language.Translate("Settings");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(880, 440);

            Panel pnlMenu = new Panel();
            pnlMenu.Dock = DockStyle.Left;
            pnlMenu.Width = 200;
            pnlMenu.Padding = new Padding(5, 10, 5, 0);

            Panel pnlButtons = new Panel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Size = new Size(ClientSize.Width, 44);
            Button btnOk = new Button();
            btnOk.Text = Language.Translate("OK");
            btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Set from the 880-pixel client width, so OK starts at 680 and Cancel at 780, both
            // kept at the right edge by their anchors.
            btnOk.SetBounds(ClientSize.Width - 200, 10, 90, 24);
            btnOk.Click += new EventHandler(btnOk_Click);
            Button btnCancel = new Button();
            btnCancel.Text = Language.Translate("Cancel");
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.SetBounds(ClientSize.Width - 100, 10, 90, 24);
            btnCancel.DialogResult = DialogResult.Cancel;
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            pnlPage.Dock = DockStyle.Fill;
            // The last control added docks first: the buttons take the full bottom and the menu
            // the left above them. The page panel must be added first so it fills what is left.
            Controls.Add(pnlPage);
            Controls.Add(pnlMenu);
            Controls.Add(pnlButtons);

            ucSettingsMenuItem selected = null;
            foreach (BaseSettingsControl page in SettingsControls.GetSettingsControls().Values)
            {
                ucSettingsMenuItem item = new ucSettingsMenuItem();
                item.Title = page.FormTitle;
                item.Icon = page.Ico;
                item.SettingType = page.GetType();
                item.Tag = page;
                item.Click += new EventHandler(item_Click);
                pnlMenu.Controls.Add(item);
                // Top-docked items stack in add order only when each new one is brought to front.
                item.BringToFront();
                // When several pages have the type, the last one is chosen.
                if (selected == null || item.SettingType == settingType)
                {
                    selected = item;
                }
            }
            if (selected != null)
            {
                ShowPage(selected);
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            ShowPage((ucSettingsMenuItem)sender);
        }

        private void ShowPage(ucSettingsMenuItem item)
        {
            BaseSettingsControl page = (BaseSettingsControl)item.Tag;
            item.IsActive = true;
            // Clear takes the previous page out without disposing it, so it can be shown again.
            pnlPage.Controls.Clear();
            page.Dock = DockStyle.Fill;
            pnlPage.Controls.Add(page);
            // Load runs once per page for each form. Pages never shown are neither loaded nor
            // saved.
            if (!shownPages.Contains(page))
            {
                shownPages.Add(page);
                page.Load();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (BaseSettingsControl page in shownPages)
            {
                // If a Save throws, the later pages are not saved and the dialog stays open.
                page.Save();
            }
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The pages are shared, so they are taken out before the form can dispose them.
            pnlPage.Controls.Clear();
            base.OnFormClosed(e);
        }
    }
}
