/*
 * Node types for a file-system tree. BaseNode carries the icon, subtitle, size, path and
 * init/cancel flags that the owner-drawn explorer reads, and can fetch a file's small shell icon.
 * FileNode and FolderNode preset a bundled icon, and FolderNode also adds a placeholder child so
 * it can be expanded.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace CommonLibrary.Components.SkyExplorer
{
    public class BaseNode : TreeNode
    {
        /// <summary>
        /// Node icon
        /// </summary>
        public Bitmap Ico { get; set; }
        /// <summary>
        /// Node subtitle
        /// </summary>
        public string Subtitle { get; set; }
        /// <summary>
        /// Node size
        /// </summary>
        public long Size { get; set; }
        /// <summary>
        /// Node init flag
        /// </summary>
        public bool IsInit { get; set; }
        /// <summary>
        /// Node/Directory path
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// Node cancel flag
        /// </summary>
        public bool isCanceled { get; set; }

        public BaseNode()
            : base()
        {
            this.isCanceled = false;
        }

        ~BaseNode()
        {
            this.isCanceled = true;
        }

        /// <summary>
        /// Asks the Windows shell for Filename's small icon and copies it into a new 16x16 Bitmap
        /// that the caller owns. It then frees the intermediate bitmap, the Icon wrapper and the
        /// native handle. Any exception is logged, and the bundled folder or document image is
        /// returned according to isFolder.
        /// </summary>
        public Bitmap GetPicN(string Filename, bool isFolder)
        {
            try {
                Windows32.SHFILEINFO fileInfo = new Windows32.SHFILEINFO();
                Windows32.SHGetFileInfo(Filename, 0, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), (uint)Windows32.SHGFI.SHGFI_ICON | (uint)Windows32.SHGFI.SHGFI_SMALLICON);
                System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(fileInfo.hIcon);
                Bitmap BuferBitmap = icon.ToBitmap();
                Bitmap result = new Bitmap(BuferBitmap, 16, 16);
                BuferBitmap.Dispose();
                icon.Dispose();
                // An icon handle returned by SHGetFileInfo belongs to the caller, so it must be
                // destroyed explicitly once the copy exists.
                Windows32.DestroyIcon(fileInfo.hIcon);
                return result;
            } catch(Exception ex) {
                Log.Write(ex, Log.LogLevels.Error);
                return isFolder ? Properties.Resources.blue_folder : Properties.Resources.blue_document;
            }
        }
    }

    public class FileNode : BaseNode
    {
        public FileNode()
            : base()
        {
            this.Ico = CommonLibrary.Properties.Resources.blue_document;
        }
    }

    public class FolderNode : BaseNode
    {
        public FolderNode() 
            : base()
        {
            this.Ico = CommonLibrary.Properties.Resources.blue_folder;
            // The empty child makes the TreeView show an expand glyph before the folder's contents
            // are known; ucExplorer removes it for drives that cannot be read.
            this.Nodes.Add("");
        }

        public void Init()
        {
            
        }
    }
}
