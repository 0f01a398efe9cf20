/*
 * A checkbox tree of the file system that loads its contents lazily. Init lists the logical drives
 * as root nodes. Each node that can expand gets one child with empty text as a marker.
 * BeforeExpand calls GetChilds, which replaces the marker with the node's subfolders and, if
 * ShowFiles is true, its files. Each node is drawn by the system after DrawNode paints its icon.
 * Icons come from the shell when LoadSystemIcons is true and from bundled resources otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CommonLibrary.Components
{
    /// <summary>
    /// Tree node holding the path, a caption suffix and an icon. The default exclamation-folder
    /// icon stays only until GetChilds sets a real one.
    /// </summary>
    public class ExplorerNode : TreeNode
    {
        public string Subtitle { get; set; }
        public CheckState CheckState { get; set; }
        public string Path { get; set; }
        public long Size { get; set; }
        public System.Drawing.Bitmap Ico { get; set; }

        public ExplorerNode()
        {
            Subtitle=string.Empty;
            CheckState=CheckState.Unchecked;
            Size = 0;
            Path = string.Empty;
            Ico = Properties.Resources.blue_folder__exclamation;
        }


    }
    /// <summary>
    /// Обозреватель файлов
    /// </summary>
    public class ucExplorer : ucBufferedTreeView
    {
        private ContextMenu menu;

        /// <summary>
        /// Показывать файлы
        /// </summary>
        [DefaultValue(true)]
        public bool ShowFiles { get; set; }

        /// <summary>
        /// Использовать ли системные иконки 
        /// true - весь функционал,  но требует некоторого времени на выполнение 
        /// false - Быстрый,  не имеет иконок файлов 
        /// </summary>
        [DefaultValue(true)]
        public bool LoadSystemIcons { get; set; }

        /// <summary>
        /// Маска файлов
        /// </summary>
        [DefaultValue("")]
        public string FileMask { get; set; }


        int textcolumn = 200;
        int subtitlecolumn = 200;

        public ucExplorer()
        {
            // DefaultValue attributes do not set values, so the defaults are set here. FileMask
            // stays null, and GetFiles treats null the same as empty.
            LoadSystemIcons = true;
            ShowFiles = true;
            menu = new ContextMenu();
            
            var menuItem = menu.MenuItems.Add(Language.Translate( "Refresh (F5)"));
            menuItem.Click += new System.EventHandler((o, e) => Init());

            // This item also runs Init, so it clears checks by discarding every node and reloading
            // the drives.
            menuItem = menu.MenuItems.Add(Language.Translate( "Uncheck all (F2)"));
            menuItem.Click += new System.EventHandler((o, e) => Init());

            var imageList = new ImageList();
            // Sized to match the 18-pixel ItemHeight set below.
            imageList.ImageSize = new Size(18, 18);
            ImageList = imageList;

            // With OwnerDrawAll, DrawNode fires for every node; the handler paints the icon and
            // then asks for default drawing of the rest.
            DrawMode = TreeViewDrawMode.OwnerDrawAll;

            this.ContextMenu = menu;

            DrawNode += new DrawTreeNodeEventHandler(ucExplorer_DrawNode);
            CheckBoxes = true;
            BeforeExpand += new TreeViewCancelEventHandler(ucExplorer_BeforeExpand);
            ShowNodeToolTips = true;

            ItemHeight = 18;
            // Loading here means that building the control already queries every logical drive.
            Init();
        }

        /// <summary>
        /// Loads children only when the first child is the empty-text marker, so a folder that is
        /// already loaded is not read again; repainting is suspended while nodes are added.
        /// </summary>
        void ucExplorer_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            BeginUpdate();
            var nd = e.Node as ExplorerNode;
            if (nd != null && nd.Nodes.Count>0 && string.IsNullOrEmpty(nd.Nodes[0].Text))
            {
                GetChilds(nd);
            }
            EndUpdate();
        }

        void ucExplorer_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            ExplorerNode enode = e.Node as ExplorerNode;
            if (enode != null)
            {
                var gr=e.Graphics;

                // The icon's x position grows with depth. For example, with Indent 19 and Level 2,
                // x = 40 + 38 = 78. Top + 1 places a 16-pixel icon inside an 18-pixel row.
                gr.DrawImage(enode.Ico, 40 + Indent * e.Node.Level, e.Bounds.Top + 1);

                e.DrawDefault = true;
            }
        }

        public void Init()
        {
            Nodes.Clear();
            GetChilds(null);
        }


        /// <summary>
        /// Asks the shell for the small icon, copies it into a new 16×16 bitmap and frees the icon
        /// handle and the temporary objects; the caller owns the returned bitmap. Any exception is
        /// logged at Information level, and the bundled folder or document bitmap is returned
        /// instead.
        /// </summary>
        public Bitmap GetPicN(string Filename,bool isFolder)
        {
            try
            {
                Windows32.SHFILEINFO sfi = new Windows32.SHFILEINFO();
                Windows32.SHGetFileInfo(Filename, 0, ref sfi,(uint) Marshal.SizeOf(sfi), Windows32.SHGFI_ICON | Windows32.SHGFI_SMALLICON);

                Icon fileIcon = Icon.FromHandle(sfi.hIcon);
                Bitmap bitmap = fileIcon.ToBitmap();
                Bitmap target = new Bitmap(bitmap, 16, 16);
                bitmap.Dispose();
                fileIcon.Dispose();
                Windows32.DestroyIcon(sfi.hIcon);
                return target;
            }
            catch (Exception ex)
            {
                Log.Write(ex, Log.LogLevels.Information);
                return isFolder? Properties.Resources.blue_folder: Properties.Resources.blue_document;
            }
        }

        /// <summary>
        /// A null node builds the drive roots. Any other node is filled only while it holds just
        /// the marker child.
        /// </summary>
        public void GetChilds(ExplorerNode node)
        {
            //Получим список дисков 
            if (node == null)
            {
                string[] drives = Directory.GetLogicalDrives();
                uint volumeSerialNumber, maxComponentLength, flags;
                foreach (string driv in drives)
                {
                    StringBuilder volumeName = new StringBuilder(256);
                    StringBuilder fileSystemName = new StringBuilder(256);
                    // GetVolumeInformation returns false for a drive that is not ready. The buffer
                    // sizes passed are one less than the builders' capacity.
                    bool isAvailavle = Windows32.GetVolumeInformation(driv, volumeName, (uint)volumeName.Capacity - 1, out volumeSerialNumber, out maxComponentLength, out flags, fileSystemName, (uint)fileSystemName.Capacity - 1);
                    var n = new ExplorerNode();
                    
                    // Only the drive letter is taken from the path. For example, "C:\" with volume
                    // "Data" and file system "NTFS" gives "(C:) Data NTFS".
                    n.Text = string.Format("({0:s}:) {1} {2}",char.ToString(driv[0]),volumeName, fileSystemName);
                    n.Subtitle =isAvailavle? "" : Language.Translate( "Not ready");
                    n.Size = 0;
                    n.Path = driv;
                    n.ToolTipText = driv;

                    // Drives that are not ready skip the shell query and get an icon chosen by
                    // drive type.
                    if (LoadSystemIcons && isAvailavle!=false)
                    {
                        n.Ico = GetPicN(driv,true);
                    }
                    else
                    {
                        switch (Windows32.GetDriveType(driv))
                        {
                            case Windows32.DriveType.DRIVE_CDROM:
                                n.Ico = Properties.Resources.drive_cd;
                                break;
                            case Windows32.DriveType.DRIVE_REMOTE:
                                n.Ico = Properties.Resources.drive_network;
                                break;
                            case Windows32.DriveType.DRIVE_REMOVABLE:
                                n.Ico = Properties.Resources.usb_flash_drive_logo;
                                break;
                            default:
                                n.Ico = Properties.Resources.drive;
                                break;
                        }
                    }
                    Nodes.Add(n);
                    // Only ready drives get a marker child, so a drive that is not ready shows no
                    // expand button.
                    if (isAvailavle)
                    {
                        n.Nodes.Add("");
                    }
                }
                return;
            }

            // After this clear, the node is no longer treated as unloaded, so its contents are
            // read again only through Init.
            if (node.Nodes.Count == 1 && string.IsNullOrEmpty(node.Nodes[0].Text))
            {
                node.Nodes.Clear();

                string[] dirs = null;
                string[] files = null;
                // If GetDirectories throws, dirs stays null: the node gets the exclamation icon
                // and the error message in its text, and it keeps no children because the marker
                // was removed. If only GetFiles throws, the folders are still listed.
                try
                {
                    dirs = Directory.GetDirectories(node.Path);
                    if (ShowFiles)
                    {
                        files = GetFiles(node.Path);
                    }                    
                }
                catch (Exception ex)
                {
                    if (node != null)
                    {
                        node.Ico = Properties.Resources.blue_folder__exclamation ;
                        node.Text = string.Format("{0}        [{1}]",node.Text,ex.Message);
                    }
                    Log.Write(ex);
                }
                if (dirs != null)
                {
                    foreach (string st in dirs)
                    {
                        DirectoryInfo di = new DirectoryInfo(st);
                        var n = new ExplorerNode();
                        n.Path = di.FullName;
                        n.Ico = LoadSystemIcons ? GetPicN(di.FullName, true) : Properties.Resources.blue_folder;
                        n.Text = di.Name;
                        n.ToolTipText = di.FullName;
                        node.Nodes.Add(n);
                        // Every folder gets a marker, so an empty folder shows an expand button
                        // until it is opened.
                        n.Nodes.Add("");
                    }
                }


                if (files!=null && ShowFiles)
                {
                    foreach (string st in files)
                    {
                        FileInfo fi = new FileInfo(st);
                        var n = new ExplorerNode();
                        n.Path = fi.FullName;
                        n.Ico =LoadSystemIcons?GetPicN(fi.FullName,false): Properties.Resources.blue_document;
                        n.Text = fi.Name;
                        n.ToolTipText = fi.FullName;
                        node.Nodes.Add(n);
                    }
                }
            }
        }
        /// <summary>
        /// Функция для получения файлов по маске FileMask.
        /// Уделяем большое внимание функциональности:
        /// - если не используется маска - возвращаем все файлы
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string[] GetFiles(string path)
        {
            // The mask is split on '|'. For example, "*.txt|*.log" makes two GetFiles calls, and
            // "*.txt||" makes one because empty parts are skipped. A file that matches more than
            // one mask is listed once per match. A mask of only "|" yields no files.
            List<string> result = new List<string>();
            if (FileMask != null && FileMask.Length > 0)
            {
                foreach (string mask in FileMask.Split('|'))
                {
                    if (!string.IsNullOrEmpty(mask))
                    {
                        result.AddRange(Directory.GetFiles(path, mask));
                    }
                }
            }
            else
            {
                result.AddRange(Directory.GetFiles(path));
            }
            return result.ToArray();
        }
    }
}
