using System;
using System.ComponentModel;
using System.Collections.Generic;
using AntiRecovery.Classes;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace AntiRecovery.Components
{
    /// <summary>
    /// Last wizard step. MainForm fills Files and Directories from the progress step's lists when
    /// that step is left.
    /// </summary>
    public class ucFinishStep: CommonLibrary.Components.Steps.ucFinishStep
    {
        public List<AntiRecovery.Classes.FileItem> Files;
        public List<AntiRecovery.Classes.DirectoryItem> Directories;
        private SaveFileDialog dlgSaveResult;
        private IContainer components = null;
        public ucFinishStep()
        {
            InitializeComponent();
            // The dialog is made in code and starts in the user's documents folder.
            dlgSaveResult = new SaveFileDialog();
            dlgSaveResult.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        public override void ShowStep()
        {
            btnOpenResult.Text = Language.Translate("&Save results");
            BtnsEnableChange(false, false);
            base.ShowStep();
        }

        protected override void btnOpenResult_Click(object sender, EventArgs e)
        {
            // Read once, so year, month and day all come from the same instant.
            var now = DateTime.Now;
            // Default name, e.g. "result202435_12.html" for 5 March 2024 with 12 files; month and
            // day are not zero-padded, so different dates can produce the same name.
            dlgSaveResult.FileName = string.Format("result{0}{1}{2}_{3}.html", now.Year, now.Month, now.Day, Files.Count);
            if (dlgSaveResult.ShowDialog() == DialogResult.OK)
            {
                // The report is written as UTF-8 and then opened with the default handler for
                // .html.
                File.WriteAllText(dlgSaveResult.FileName, GetHtmlResult(), Encoding.UTF8);
                Process.Start(dlgSaveResult.FileName);
            }
        }

        private string GetRowStyle(bool isSuccess)
        {
            // Return values must match the .success and .error classes defined in the report's
            // style block.
            return (!isSuccess) ? "error" : "success";
        }
        /// <summary>
        /// Builds the report by string concatenation, so the cost grows quadratically with the
        /// number of rows. Paths and statuses are inserted without HTML escaping.
        /// </summary>
        private string GetHtmlResult()
        {
            // Only files are counted in these totals; directories appear in the table but not in
            // the counts.
            int successCount = 0, errorCount = 0;
            // Any file with IsSuccess false counts as not removed, whatever its status text says.
            foreach (var file in Files)
            {
                if (file.IsSuccess)
                {
                    successCount++;
                }
                else
                {
                    errorCount++;
                }
            }

            // The rules at the start reset browser margins and fonts. The class names used below
            // (container, table, success, error, text-success, text-error) must stay defined here.
            string html = "<style> html, body, div, span, h1, h2, h3, h4, h5, h6, p, a, em, img, b, u, i, ol, ul, li, table, tbody, tfoot, thead, tr, th, td { margin: 0; padding: 0; border: 0; font-size: 100%; font: inherit; vertical-align: baseline; } body { line-height: 1; background-color: #FFFEF2; } ol, ul { list-style: none; } table { border-collapse: collapse; border-spacing: 0; } .container { width: 80%; margin: 10px auto; max-width: 940px; } .table { width: 100%; margin: 20px 0; } .table tr > td, .table tr > th { margin: 0; padding: 5px; border: solid 2px #FFFEF2; } .table tr > th { border-bottom: solid 2px #FFFEF2;  font-weight: bold; } .success { background-color: #E0FFE7; } .error { background-color: #FFEDED; } .text-success { color: #51B124; } .text-error { color: #FF3A3A; } h2 { text-align: center; font-size: 30px; margin: 25px 0; } h3 { text-align: center; font-size: 20px; margin: 25px 0; } h4 { margin: 25px 0; } b { font-weight: bold; } p { margin-top: 5px; } </style>";

            html += "<div class='container'>";
            // create title
            html += "<h2>Report for 'Easy unrecoverable remover'</h2>";


            // Uses the current culture's date format at save time, not the time the deletion ran.
            html += string.Format("<h3><b>Date: {0}</b></h3>", DateTime.Now);

            // explain statistic
            html += "<h4> ";
            // The total is Files.Count, so the two counts below add up to it: 10 files with 7
            // successes show 3 not removed.
            html += string.Format("<p>Total files: <b>{0}</b></p>", Files.Count);
            html += string.Format("<p class='text-success'>Successful removed: <b>{0}</b></p>", successCount);
            html += string.Format("<p class='text-error'>Not removed: <b>{0}</b></p>", errorCount);
            html += "</h4>";
            // create table
            // create table header
            html += "<table class='table'>";
            // create header
            html += "<thead>";
            html += "<tr>";
            html += "<th>File name</th>";
            html += "<th>Size</th>";
            html += "<th>Status</th>";
            html += "</tr>";
            html += "</thead>";

            // create table result
            html += "<tbody>";
            // create data
            foreach (var file in Files)
            {
                html += "<tr class='" + GetRowStyle(file.IsSuccess) + "'>";
                html += string.Format("<td>{0}</td>", file.GetFullPath());
                // Size is the raw byte count, with no unit formatting.
                html += string.Format("<td>{0}</td>", file.Length);
                html += string.Format("<td>{0}</td>", file.Status);
                html += "</tr>";
            }
            foreach (var directory in Directories)
            {
                html += "<tr class='" + GetRowStyle(directory.IsSuccess) + "'>";
                html += string.Format("<td>{0}</td>", directory.DirectoryInfo.FullName);
                // The size column shows the literal word "Directory" for folders.
                html += string.Format("<td>{0}</td>", "Directory");
                html += string.Format("<td>{0}</td>", directory.Status);
                html += "</tr>";
            }
            html += "</tbody>";
            html += "</table>";

            // create reference to our site
            html += string.Format("<a href='{0}'>{1}</a>", CommonLibrary.Helpers.UrlWithCulture.GetUrl(CommonLibrary.Helpers.UrlWithCulture.UrlType.Home), "Go to our page");

            html += "</div>";
            return html;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only size and scaling are set here; btnOpenResult and the other controls come from the
        /// base step.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucFinishStep";
            this.Size = new System.Drawing.Size(582, 417);
            this.ResumeLayout(false);
        }
    }
}
