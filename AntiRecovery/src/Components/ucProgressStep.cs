/*
 * A wizard step that securely removes a list of files on a BackgroundWorker and then, if the
 * setting is on, removes the now-empty directories. ShowStep builds the directory list, sizes the
 * virtual list view and progress bar, and starts the worker. The worker overwrites each file
 * through Algorithm, optionally renames it, and deletes it, recording its status and icon on the
 * FileItem. The UI thread reads those FileItems to draw rows, and a timer reads
 * Algorithm.TotalProcessedBytes to move the bar. Stop, or disposal of the control, sets
 * isCanceled, which both the worker loop and the directory pass check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.Classes;
using CommonLibrary.Components;
using CommonLibrary.Components.Steps;
using CommonLibrary.Forms;
using Microsoft.Win32;
using System.Drawing;
using CommonLibrary;
using LogLibrary;
using AntiRecovery.Classes;

namespace AntiRecovery.Components
{
    public partial class ucProgressStep : ucStep
    {
        BackgroundWorker worker=new BackgroundWorker();

        /// <summary>
        /// Set from the UI thread by Stop or Disposed, and by the trial check, then read by the
        /// worker between files and before each directory.
        /// </summary>
        bool isCanceled;
        /// <summary>
        /// Must be assigned before ShowStep; the list view rows map one-to-one to its indexes.
        /// </summary>
        public List<FileItem> Files;
        /// <summary>
        /// Source for InitDirectories, which wraps each entry in a DirectoryItem with status
        /// "Wait".
        /// </summary>
        public List<DirectoryInfo> Directories;
        List< DirectoryItem> listDirectories;
        public List<DirectoryItem> ListDirectories
        {
            get
            {
                return listDirectories;
            }
        }
        /// <summary>
        /// Number of files finished so far, counting failures; shown as "n of total" and used to
        /// scroll to the current row.
        /// </summary>
        int currentIndex;
        FileItem currentFile;
        public Algorithm Algorithm;
        /// <summary>
        /// Scale factor set by GetTotalSize so that the byte totals fit the int range of
        /// ProgressBar; the timer divides by the same value.
        /// </summary>
        int sizeDivider=1;

        string CancelConfirmationTitle = Language.Translate("Confirmation");
        string CancelConfirmationText =Language.Translate("Are you sure you want to stop progress?");

        public ucProgressStep()
        {
            InitializeComponent();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.ProgressChanged+=new ProgressChangedEventHandler(worker_ProgressChanged);
			worker.WorkerReportsProgress = true;

            Disposed += new EventHandler(ucProgressStep_Disposed);
			
			// In virtual mode the list holds no items; rows are built on demand from Files, and
			// owner drawing lets column 3 show a bar.
			lvProgress.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvProgress_RetrieveVirtualItem);
            lvProgress.DrawSubItem += new DrawListViewSubItemEventHandler(lvProgress_DrawSubItem);
            lvProgress.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(lvProgress_DrawColumnHeader);
			lvProgress.VirtualMode=true;
			lvProgress.OwnerDraw = true;
		}

        void lvProgress_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        void lvProgress_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Only the Progress column is custom drawn; all others use the default rendering.
            if (e.ColumnIndex != 3)
            {
                e.DrawDefault = true;
                return;
            }

            FileItem file = Files[e.ItemIndex];
            int progressBarWidth = e.Bounds.Width - 2;
            string ProcessedPercentString = String.Format("{0:n2}%", file.ProcessedCoef * 100);
            SizeF size=e.Graphics.MeasureString(ProcessedPercentString, Font);
            Point textLocation=new Point(e.Bounds.X + 
                                         (int)((e.Bounds.Width - size.Width)/2f), 
                                         e.Bounds.Y + (int)((e.Bounds.Height - size.Height)/2f) +1);
            // Example: a 100-pixel cell gives a 98-pixel frame; at ProcessedCoef 0.25 the filled
            // part is Convert.ToInt32(24.5) = 24 pixels, with "25.00%" centered.
            int progressWidth = Convert.ToInt32(progressBarWidth * file.ProcessedCoef);
            e.Graphics.FillRectangle(Brushes.Aqua, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, progressWidth, e.Bounds.Height - 2));
            e.Graphics.DrawRectangle(SystemPens.ActiveBorder, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, progressBarWidth, e.Bounds.Height - 2));
            TextRenderer.DrawText(e.Graphics,
                                   ProcessedPercentString,
                                   Font,
                                   textLocation,
                                   SystemColors.WindowText);
        }

		private void lvProgress_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			ListViewItem item=new ListViewItem();
			e.Item = item;
			FileItem file=null;
            // The index is checked first so that a request outside Files yields a blank row
            // instead of an exception.
            if (e.ItemIndex < Files.Count && e.ItemIndex>=0)
			{
                lock (Files)
                {
                    file = Files[e.ItemIndex];
                }
			}
			if (file != null)
			{
				item.Text = file.Name;
                item.SubItems.Add(file.Path);
                item.SubItems.Add(Utils.SizeToStr(file.Length));
                item.SubItems.Add(file.ProcessedCoef.ToString());
                // The stage cell reads, for example, "2 of 3" when the file is in its second of
                // three passes.
                item.SubItems.Add(String.Format("{0} of {1}",file.CurrentStage, Algorithm.TotalStages));
                item.SubItems.Add(file.Status);
                item.ImageIndex = file.ImgIndex;

                // Index 3 is the "clock_run.png" image set while a file is being processed, so the
                // active row gets a light green background.
                if (item.ImageIndex == 3)
                {
                    item.BackColor = Color.FromArgb(233, 255, 224);
                }
            }
			else
			{
				// Blank text for all six cells keeps the row shape the same as a filled row.
				item.Text = "";
				item.SubItems.Add("");
				item.SubItems.Add("");
				item.SubItems.Add("");
				item.SubItems.Add("");
				item.SubItems.Add("");
			}
		}

		private void ucProgressStep_Disposed(object sender, EventArgs e)
		{
			// Lets the worker loop stop after the current file if the control goes away mid-run.
			isCanceled = true;
		}

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
			// Skips UI updates when the control is not on a form.
			if (FindForm() != null)
			{
				if (currentIndex < lvProgress.VirtualListSize)
				{
					lvProgress.Items[currentIndex].EnsureVisible();
				}
				lvProgress.Invalidate();
				lblProgress.Text = String.Format(Language.Translate("{0} of {1}"),currentIndex, Files.Count);
			}
        }

		void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            // Runs after the worker ends, whether it finished, was canceled or stopped on the
            // trial check; the progress panel is hidden and the bottom text reports which.
            BtnsEnableChange(false, true);
            ucProgressPanel.Visible= false;
			if (isCanceled)
			{
                StepBottomText = Language.Translate("Removing is cancelled. Click Next to continue...");
			}
			else
			{
                StepBottomText = Language.Translate("Removing is complete. Click Next to continue...");
			}
		}


        void worker_DoWork(object sender, DoWorkEventArgs e)
        {

            foreach (FileItem file in Files)
            {
                try
                {
                    // Each file first shows icon 3 and "In Process" and is reported, so the row
                    // repaints before the slow overwrite starts.
                    currentFile = file;
                    if (!isCanceled)
                    {
                        file.ImgIndex = 3;
                        file.Status = Language.Translate("In Process");
                        worker.ReportProgress(0);
                        RemoveFile(file);
                        if (!isCanceled)
                        {
                            // After each file the trial limit is checked; an expired trial sets
                            // the same flag as Stop, halting the loop and the directory pass.
                            isCanceled = Limitation.GetInstance().TrialExpired(Properties.Resources.app, 0);
                        }
                    }
                    else
                    {
                        // If cancel was set before this file started, the file is marked canceled
                        // and the loop exits without counting it.
                        file.ImgIndex = 4;
                        file.Status = Language.Translate("Canceled");
                        break;
                    }
                }
                catch (Exception exc)
                {
                    // A failure on one file is logged and shown on its row with icon 1, and the
                    // loop moves on to the next file.
                    Log.Write(exc, Log.LogLevels.Error);
                    file.Status = exc.Message;
                    file.ImgIndex = 1;
                }
                currentIndex++;
                worker.ReportProgress(0);
                if (isCanceled)
                {
                    break;
                }
            }

            // Directories are only tried when every file was handled without cancel, so folders
            // emptied by the file pass can go too.
            if (BaseSettings<Settings>.GetSettings().RemoveDirectories && !isCanceled)
            {
                foreach (DirectoryItem directory in listDirectories)
                {
                    RemoveDirectoriesRecursive(directory);
                }
            }
        }

        private void RemoveDirectoriesRecursive(DirectoryItem directory)
        {
            try
            {
                // Only items still at "Wait" are handled; any other status means the directory was
                // already tried, so a folder reached both as a child and from the outer loop is
                // processed once.
                if (directory.Status == "Wait")
                {
                    DirectoryInfo[] dirs = directory.DirectoryInfo.GetDirectories();
                    if (dirs.Length == 0)
                    {
                        RemoveDirectory(directory);
                    }
                    else
                    {
                        // Subfolders are handled first, but only those that are themselves in
                        // listDirectories; any other subfolder stays, and RemoveDirectory will
                        // then find the parent not empty.
                        foreach (DirectoryInfo dir in dirs)
                        {
                            foreach (DirectoryItem diritem in listDirectories)
                            {
                                if (diritem.DirectoryInfo.FullName == dir.FullName)
                                {
                                    RemoveDirectoriesRecursive(diritem);
                                    break;
                                }
                            }
                        }
                        // Then this folder is removed if that left it empty, else marked not empty.
                        RemoveDirectory(directory);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Write(exc, Log.LogLevels.Error);
                directory.Status = exc.Message;
            }
        }

        private void RemoveDirectory(DirectoryItem directory)
        {
            try
            {
                if (!isCanceled)
                {
                    // A folder is removed only if it has no files or subfolders left; otherwise
                    // its status records why it stayed.
                    if (directory.DirectoryInfo.GetFileSystemInfos().Length == 0)
                    {
                        directory.Status = Language.Translate("In Process");
                        // The folder is renamed first when RenameFiles is on, and the removal call
                        // targets the new path RenameObject returns.
                        WinApi32.RemoveDirectory(RenameObject(directory.DirectoryInfo.FullName));
                        directory.IsSuccess = true;
                        directory.Status = Language.Translate("Success");
                    }
                    else
                    {
                        directory.Status = Language.Translate("Directory not empty");
                    }
                }
                else
                {
                    directory.Status = Language.Translate("Canceled");
                }
            }
            catch (Exception exc)
            {
                Log.Write(exc, Log.LogLevels.Error);
                directory.Status = exc.Message;
            }
        }

		private void RemoveFile(FileItem file)
		{
			// Overwrites the contents in Algorithm's passes; cancel during these passes shows up
			// as Algorithm.IsCanceled.
			Algorithm.RunReWriteBytes(file);
            
			// A canceled overwrite leaves the file in place with the canceled icon; only a
			// completed overwrite leads to deletion.
			if (Algorithm.IsCanceled)
			{
				file.ImgIndex = 4;
                file.Status = Language.Translate("Canceled");
			}
            else
            {
                WinApi32.DeleteFile(RenameObject(file.GetFullPath()));
                file.IsSuccess = true;
				file.ImgIndex = 0;
                file.Status = Language.Translate("Success");
            }
		}


        private string RenameObject(string fullName)
        {
            string result = fullName;
            // With RenameFiles on, the object gets a 12-character name from Utils.GenerateString
            // built from lowercase letters and digits, in the same folder; the returned path lets
            // the caller delete it under that new name.
            if (BaseSettings<Settings>.GetSettings().RenameFiles)
            {
                string newFileName = Utils.GenerateString("abcdefghijklmnopqrstuvwxyz0123456789", 12);
                WinApi32.RenameFile(fullName, newFileName); 
                result = Path.Combine(Path.GetDirectoryName(fullName), newFileName);
            }
            return result;
        }


		private int GetTotalSize()
		{
			int result = 0;
			long filesLength = 0;
			foreach (FileItem file in Files)
			{
				filesLength += file.Length;
			}
			// The total is bytes times passes because every stage rewrites the whole file.
			filesLength *= Algorithm.TotalStages;

			// Example: 3 GB of files with 3 stages gives 9,663,676,416, which does not fit an int;
			// one division by 1024 gives 9,437,184 with sizeDivider 1024.
			while (!int.TryParse(filesLength.ToString(), out result))
			{
				sizeDivider *= 1024;
                filesLength /= 1024;
			}
			return result;
		}

        public void InitDirectories()
        {
            listDirectories = new List<DirectoryItem>();
            foreach (DirectoryInfo dir in Directories)
            {
                listDirectories.Add(new DirectoryItem { 
                    DirectoryInfo=dir,
                    IsSuccess=false,
                    Status="Wait" });
            }
        }
        public override void ShowStep()
        {
            isCanceled = false;
            StepBottomText = Language.Translate("Please wait while removing is performed");
            // A trailing " ..." on the button signals that a confirmation dialog will follow.
            btnCancel.Text = BaseSettings<Settings>.GetSettings().ConfirmProgressCancel ? Language.Translate("&Stop")+" ..." : (Language.Translate("&Stop"));
            // Work starts only when BtnsEnableChange returns true and Files is set; otherwise the
            // step is just shown.
            if (BtnsEnableChange(false,false) && Files!=null)
            {
                InitDirectories();
				lvProgress.VirtualListSize = Files.Count;
				btnCancel.Enabled = true;
                ucProgressPanel.Visible= true;
				// Maximum is set before Value and before the worker starts so that the timer's
				// first update stays within range.
				pbProgress.Maximum = GetTotalSize();
                pbProgress.Value = 0;
                worker.RunWorkerAsync();
            }
            base.ShowStep();
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (BaseSettings<Settings>.GetSettings().ConfirmProgressCancel)
            {
                // Nothing changes unless the user confirms with OK; after that the button is
                // disabled.
                DialogResult result = MessageBox.Show(this, CancelConfirmationText, CancelConfirmationTitle, MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    // Algorithm.IsCanceled stops the overwrite of the current file, and isCanceled
                    // stops the loop over the remaining files and directories.
                    Algorithm.IsCanceled = true;
                    isCanceled = true;
                    btnCancel.Enabled = false;
                }
            }
            else
            {
                Algorithm.IsCanceled = true;
                isCanceled = true;
            }
        }
		
		private void tmrProgressRefresher_Tick(object sender, EventArgs e)
		{
			if (FindForm() != null)
			{
				// TotalProcessedBytes is divided by the same sizeDivider as the maximum, so both
				// are in the same unit.
				pbProgress.Value = Convert.ToInt32(Algorithm.TotalProcessedBytes/sizeDivider);
				// Repaints the rows so the custom-drawn progress bars follow the overwrite between
				// worker reports.
				lvProgress.Invalidate();
			}
		}
    }
}
