using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonLibrary.Interfaces;

namespace CommonLibrary.Forms
{
    /// <summary>
    /// Searches the checked files and folders (folders recursively, masks split on '|') in the
    /// background as soon as it is shown. It closes itself with OK when the search ends and with
    /// Cancel when stopped. T must implement IFileRecodr and have a parameterless constructor.
    /// </summary>
    public class PopulateForm<T> : Form
    {
        public Dictionary<string, T> Files { get; private set; }
        public Dictionary<string, DirectoryInfo> Directories { get; private set; }
        public long FilesSize { get; private set; }

        private List<string> paths;
        private string[] masks;
        private Label lblStatus = new Label();
        private BackgroundWorker worker = new BackgroundWorker();
        private bool searching;
        private int lastReport;

        /// <summary>
        /// checkedPaths is kept, not copied, and is read on the worker thread, so it must not
        /// change during the search.
        /// </summary>
        public PopulateForm(List<string> checkedPaths, string fileMask)
        {
            paths = checkedPaths;
            // An empty or null mask means "*.*". A mask of only "|" leaves no masks, so folders
            // are still walked but no files match in them.
            masks = (string.IsNullOrEmpty(fileMask) ? "*.*" : fileMask).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            Files = new Dictionary<string, T>();
            Directories = new Dictionary<string, DirectoryInfo>();

            Text = Language.Translate("Searching files...");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 90);

            lblStatus.AutoEllipsis = true;
            lblStatus.SetBounds(10, 10, 440, 36);
            Button btnStop = new Button();
            btnStop.Text = Language.Translate("S&top");
            btnStop.SetBounds(185, 56, 90, 24);
            btnStop.Click += delegate { worker.CancelAsync(); };
            Controls.Add(lblStatus);
            Controls.Add(btnStop);

            // Both flags are needed, since ReportProgress and CancelAsync throw when they are off.
            worker.WorkerReportsProgress = worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Set before the start so that OnFormClosing refuses to close from here on.
            searching = true;
            // Started on the UI thread, so ProgressChanged and RunWorkerCompleted run there too.
            worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (string path in paths)
            {
                // A path given as a file is added whatever the masks, and a path that no longer
                // exists is skipped.
                if (File.Exists(path))
                {
                    AddFile(new FileInfo(path));
                }
                else if (Directory.Exists(path))
                {
                    SearchDirectory(new DirectoryInfo(path));
                }
            }
            // Reports the stop as Cancelled, so the dialog returns Cancel while Files keeps what
            // was found.
            e.Cancel = worker.CancellationPending;
        }

        /// <summary>
        /// Reparse points (junctions, links) are not followed, so the walk stays inside the
        /// checked folder and cannot loop. An unreadable folder is logged and skipped.
        /// </summary>
        private void SearchDirectory(DirectoryInfo dir)
        {
            // Keys are full names compared case-sensitively, so a folder checked twice or nested
            // in another checked folder is walked once.
            if (worker.CancellationPending || Directories.ContainsKey(dir.FullName))
            {
                return;
            }
            Directories.Add(dir.FullName, dir);
            // Progress is reported at most every 100 ms so the UI queue is not flooded.
            if (Environment.TickCount - lastReport > 100)
            {
                lastReport = Environment.TickCount;
                worker.ReportProgress(0, dir.FullName);
            }
            // One failure skips the rest of this folder, its subfolders included.
            try
            {
                foreach (string mask in masks)
                {
                    foreach (FileInfo fi in dir.GetFiles(mask))
                    {
                        AddFile(fi);
                    }
                }
                foreach (DirectoryInfo sub in dir.GetDirectories())
                {
                    if ((sub.Attributes & FileAttributes.ReparsePoint) == 0)
                    {
                        SearchDirectory(sub);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
        }

        private void AddFile(FileInfo fi)
        {
            // A file matching several masks, or listed directly and under a folder, is counted
            // once in Files and FilesSize.
            if (Files.ContainsKey(fi.FullName))
            {
                return;
            }
            T item = Activator.CreateInstance<T>();
            IFileRecodr record = (IFileRecodr)item;
            record.Name = fi.Name;
            record.Path = fi.DirectoryName;
            record.Extension = fi.Extension;
            record.Length = fi.Length;
            Files.Add(fi.FullName, item);
            FilesSize += fi.Length;
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblStatus.Text = string.Format(Language.Translate("Found files: {0}"), Files.Count) + "\n" + e.UserState;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            searching = false;
            if (e.Error != null)
            {
                Log.Write(e.Error);
            }
            // Setting DialogResult closes the dialog; searching is already false, so the close
            // goes through.
            DialogResult = e.Cancelled || e.Error != null ? DialogResult.Cancel : DialogResult.OK;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The form stays open until the worker has stopped, so the results are never read
            // while it still writes them.
            if (searching)
            {
                worker.CancelAsync();
                // The close waits: cancelling ends the worker, and its completion sets
                // DialogResult, which closes the form.
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
