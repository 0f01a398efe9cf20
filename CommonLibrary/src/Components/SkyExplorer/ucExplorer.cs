/*
 * Checkbox tree that lists the machine's logical drives as FolderNode roots and paints each node's
 * icon itself. Init runs from the constructor and from the context menu. It sets the shared cancel
 * flag, clears the tree, and builds one node per drive from that drive's volume information. In
 * the owner-draw handler, the node's bitmap is painted first and the default renderer then draws
 * the checkbox and text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using CommonLibrary.Components.SkyExplorer;
using CommonLibrary.Properties;
using CommonLibrary.Translator;
using System.Text;

namespace CommonLibrary.Components.SkyExplorer
{
    public class ucExplorer : ucBufferedTreeView
    {
        

        [DefaultValue(true)]
        public bool ShowFiles { get; set; }

        [DefaultValue(true)]
        public bool SystemIcons { get; set; }

        [DefaultValue("")]
        public string FileMask { get; set; }

        /// <summary>
        /// Static, so a single value is shared by every ucExplorer; Init sets it to true.
        /// </summary>
        public static bool isCanceled = false;

        private ContextMenu menu;

        public ucExplorer()
            : base()
        {

            menu = new ContextMenu();
            MenuItem mi1 = menu.MenuItems.Add(Language.Translate("Refresh (F5)"));
            // Refresh rebuilds the whole drive list, discarding any expanded or checked state.
            mi1.Click += (o, e) => Init();

            MenuItem mi2 = menu.MenuItems.Add(Language.Translate("Uncheck all (F2)"));
            mi2.Click += (o, e) => Init();
            

            this.ContextMenu = menu;
            
            this.CheckBoxes = true;
            this.ImageList = new ImageList();
            this.ImageList.ImageSize = new Size(18, 18);
            // OwnerDrawAll routes the drawing of every node through ucExplorer_DrawNode.
            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.DrawNode += new DrawTreeNodeEventHandler(ucExplorer_DrawNode);
            this.Init();
            
        }

       

        /// <summary>
        /// For BaseNode items, Ico is drawn at x = 40 + Indent*Level, one pixel below the row top.
        /// For example, with Indent 19 a level-2 node's icon starts at x 78. DrawDefault then lets
        /// the control draw the checkbox and text itself.
        /// </summary>
        private void ucExplorer_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            BaseNode Fnode = e.Node as BaseNode;
            if (Fnode != null){
                Graphics g = e.Graphics;
                g.DrawImage(Fnode.Ico, 40 + (Indent * e.Node.Level), e.Bounds.Top + 1);
                e.DrawDefault = true;
            }
        }

        public void Init()
        {
            ucExplorer.isCanceled = true;
            this.Nodes.Clear();

            // GetLogicalDrives returns root paths such as "C:\", so drive[0] is the drive letter.
            var drives = Directory.GetLogicalDrives();
            foreach (var drive in drives) {
                uint VolumeSerialNumber;
                uint MaximumComponentLength;
                uint FileSystemFlags;
                StringBuilder VolumeNameBuffer = new StringBuilder(256);
                StringBuilder FileSystemNameBuffer = new StringBuilder(256);
                // status reports whether the volume's label and file-system name could be read.
                var status = Windows32.GetVolumeInformation(
                 drive,
                 VolumeNameBuffer,
                 (uint)VolumeNameBuffer.Capacity - 1,
                 out VolumeSerialNumber,
                 out MaximumComponentLength,
                 out FileSystemFlags,
                 FileSystemNameBuffer,
                 (uint)FileSystemNameBuffer.Capacity - 1);


                // The text reads "(C:) " followed by the volume label and the file-system name. A
                // drive whose volume could not be read gets the translated "Not ready" subtitle.
                FolderNode dn = new FolderNode() {
                    Text = String.Format("({0:s}:) {1} {2}", drive[0], VolumeNameBuffer, FileSystemNameBuffer),
                    Subtitle = status ? "" : Language.Translate("Not ready"),
                    Size = 0,
                    Path = drive,
                    ToolTipText = drive,
                };
                // Removing the placeholder child leaves an unreadable drive without an expand
                // glyph.
                if (!status)
                    dn.Nodes.Clear();
                this.Nodes.Add(dn);
            }

        }

    }
}
