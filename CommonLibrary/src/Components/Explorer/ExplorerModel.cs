#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CommonLibrary.Components.Explorer.Tree;
using CommonLibrary.Components.Explorer.Tree.NodeControls;

#endregion

namespace CommonLibrary.Components.Explorer
{
    public class ExplorerModel : ITreeModel
    {
        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler<TreeModelEventArgs> NodesInserted;
        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        public event EventHandler<TreePathEventArgs> StructureChanged;
        public event EventHandler CheckChanged;
        public event EventHandler checkCollectionChange;
        public bool IsBreak { get; set; }
        public Dictionary<string, string> CheckedNodes { get; set; }
        private bool ShowFiles { get; set; }
        private bool ShowIcons { get; set; }
        private bool ShowDriveLabel { get; set; }
        private string FileMasks { get; set; }

        public bool IsExpandProcess
        {
            get { return expanded.Count > 0; }
        }

        private List<TreePath> expanded = new List<TreePath>();

        public ExplorerModel(NodeCheckBox _checkbox, bool _showfiles, bool _showicons, bool _showdrivelabel, string fileMask)
        {
            // A null or empty mask means every file, "*.*".
            FileMasks = string.IsNullOrEmpty(fileMask) ? "*.*" : fileMask;
            ShowFiles = _showfiles;
            ShowIcons = _showicons;
            ShowDriveLabel = _showdrivelabel;

            CheckedNodes = new Dictionary<string, string>();
            // Handlers left by an earlier model are removed first, so one check click reaches only
            // this model.
            _checkbox.ClearEvents();
            _checkbox.CheckStateChanged +=
                new EventHandler<TreePathEventArgs>(_checkbox_CheckStateChanged);
        }

        /// <summary>
        /// UncheckAll runs before Clear because it walks tree.AllNodes to empty CheckedNodes.
        /// Clearing first would leave stale paths behind.
        /// </summary>
        public void ReInit(TreeExplorer tree)
        {
            UncheckAll(tree);
            tree.Clear();
        }

        public List<string> GetFoldersForSearch(TreeExplorer tree)
        {
            List<string> strings = new List<string>();
            GetFoldersForSearchHelper(tree.Root, strings);
            return strings;
        }

        /// <summary>
        /// The root has no Parent and is never reported itself. A checked node adds its own path
        /// and is not searched further, because its folder already covers the subtree. Unchecked
        /// and indeterminate nodes are searched into.
        /// </summary>
        private void GetFoldersForSearchHelper(TreeNodeAdv node, List<string> result)
        {
            if (node.Parent != null)
            {
                MyNode m = (MyNode)node.Tag;
                if (m.CheckState != CheckState.Checked)
                {
                    foreach (TreeNodeAdv nd in node.Children)
                    {
                        GetFoldersForSearchHelper(nd, result);
                    }
                }
                else
                {
                    result.Add(m.Tag.ToString());
                }
            }
            else
            {
                foreach (TreeNodeAdv nd in node.Children)
                {
                    GetFoldersForSearchHelper(nd, result);
                }
            }
        }

        public void AddCheck(string path)
        {
            if (!CheckedNodes.ContainsKey(path)) CheckedNodes.Add(path, path);
            // The event fires even when the path was already present.
            if (checkCollectionChange != null) checkCollectionChange(new object(), new EventArgs());
        }

        public void RemoveCheck(string path)
        {
            if (CheckedNodes.ContainsKey(path)) CheckedNodes.Remove(path);
            if (checkCollectionChange != null) checkCollectionChange(new object(), new EventArgs());
        }

        public void UncheckAll(TreeExplorer tree)
        {
            // While an expansion is running nothing is unchecked. The model is left unchanged.
            if (IsExpandProcess) return;
            foreach (TreeNodeAdv treeNode in tree.AllNodes)
            {
                MyNode m = (MyNode)treeNode.Tag;
                m.CheckState = CheckState.Unchecked;
                RemoveCheck(m.Tag.ToString());
            }
            tree.Refresh();
        }

        /// <summary>
        /// During an expansion the state is only flipped locally. Cascading and CheckedNodes
        /// updates are skipped while nodes are still being created.
        /// </summary>
        public void ChangeNodeCheck(MyNode node)
        {
            if (IsExpandProcess == true) 
            { 
                node.CheckState = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                return;
            }
            // An indeterminate node turns unchecked. Any other state is recorded as checked. The
            // parents are recomputed first, then the new state is copied down the subtree.
            if (node.CheckState == CheckState.Indeterminate)
            {
                node.CheckState = CheckState.Unchecked;
                RemoveCheck(node.Tag.ToString());
                checkParent(node);
                checkChild(node);
            }
            else
            {
                AddCheck(node.Tag.ToString());
                checkParent(node);
                checkChild(node);
            }
        }

        public void _checkbox_CheckStateChanged(object sender, TreePathEventArgs e)
        {
            MyNode node = e.Path.LastNode as MyNode;
            ChangeNodeCheck(node);
            if (CheckChanged != null)
                CheckChanged(null, null);
        }

        /// <summary>
        /// Recomputes each ancestor in turn, up to the root. If every sibling shares the node's
        /// state, the parent takes that state. If any sibling differs or is indeterminate, the
        /// parent becomes indeterminate, is dropped from CheckedNodes, and the walk continues
        /// upward.
        /// </summary>
        private void checkParent(Node node)
        {
            if (node.Parent == null) return;

            CheckState state = CheckState.Unchecked;
            foreach (Node sibling in node.Parent.Nodes)
            {
                if (sibling.CheckState != CheckState.Unchecked)
                    state = CheckState.Checked;

                if (
                    (node.CheckState != sibling.CheckState) || (sibling.CheckState == CheckState.Indeterminate))
                {
                    node.Parent.CheckState = CheckState.Indeterminate;
                    RemoveCheck(node.Parent.Tag.ToString());
                    checkParent(node.Parent);
                    return;
                }
            }

            node.Parent.CheckState = state;
            if (state == CheckState.Checked)
                AddCheck(node.Parent.Tag.ToString());
            else
                RemoveCheck(node.Parent.Tag.ToString());

            checkParent(node.Parent);
        }

        /// <summary>
        /// Copies this node's state to every descendant and keeps CheckedNodes in step. A node
        /// without children ends the recursion.
        /// </summary>
        private void checkChild(Node node)
        {
            if (node.Nodes.Count == 0) return;
            foreach (MyNode n in node.Nodes)
            {
                n.CheckState = node.CheckState;
                if (n.CheckState == CheckState.Checked)
                    AddCheck(n.Tag.ToString());
                else
                    RemoveCheck(n.Tag.ToString());

                checkChild(n);
            }
        }

        /// <summary>
        /// The shell's small icon is rescaled to 16x16. If any step throws, a built-in folder or
        /// document image is returned instead.
        /// </summary>
        public Bitmap GetPicN(string Filename, bool isFolder)
        {
            try
            {
                Windows32.SHFILEINFO shellFileInfo = new Windows32.SHFILEINFO();
                Windows32.SHGetFileInfo(Filename, 0, ref shellFileInfo, (uint)Marshal.SizeOf(shellFileInfo),
                    Windows32.FileInfoFlags.SHGFI_ICON | Windows32.FileInfoFlags.SHGFI_SMALLICON);
                Icon myIcon = Icon.FromHandle(shellFileInfo.hIcon);

                Bitmap bmp = myIcon.ToBitmap();
                Bitmap result = new Bitmap(bmp, 16, 16);
                bmp.Dispose();
                myIcon.Dispose();
                Windows32.DestroyIcon(shellFileInfo.hIcon);
                return result;
            }
            catch (Exception ex)
            {
                Log.Write(ex, Log.LogLevels.Debug);
                return isFolder ? ExplorerResource.blue_folder : ExplorerResource.blue_document;
            }
        }

        #region ITreeModel Members

        /// <summary>
        /// This is an iterator, so the body runs only as the tree enumerates it. The path stays in
        /// expanded from the first MoveNext until the enumeration finishes, throws or is left.
        /// IsExpandProcess reports true for that whole span.
        /// </summary>
        public System.Collections.IEnumerable GetChildren(TreePath treePath)
        {
            lock (expanded)
            {
                expanded.Add(treePath);
            }
            try
            {
                if (treePath.FullPath.Length != 0)
                {
                    string[] folders = null;
                    string[] files = null;
                    MyNode root = treePath.LastNode as MyNode;
                    try
                    {
                        folders = Directory.GetDirectories(root.Tag.ToString());
                        if (ShowFiles) files = GetFiles(root.Tag.ToString());
                    }
                    catch (Exception ex)
                    {
                        if (root != null)
                        {
                            root.Image = ExplorerResource.blue_folder__exclamation;
                            root.Description = ex.Message;
                        }
                        Log.Write(ex);
                    }
                    if (folders != null)
                    {
                        foreach (string folder in folders)
                        {
                            // Setting IsBreak stops the listing partway. Clearing expanded also ends
                            // IsExpandProcess for every pending expansion, not just this one.
                            if (IsBreak == true)
                            {
                                expanded.Clear();
                                yield break;
                            }
                            DirectoryInfo di = new DirectoryInfo(folder);
                            string s = di.Name;
                            MyNode node = new MyNode(s);
                            node.Key = s;
                            node.Tag = di.FullName;
                            node.Image = ShowIcons ? GetPicN(di.FullName, true) : ExplorerResource.blue_folder;
                            // A new child inherits the parent's check state. A checked child is also
                            // recorded in CheckedNodes, so expanding a checked folder keeps the
                            // collection complete.
                            node.CheckState = root.CheckState;
                            node.Parent = root;
                            root.Nodes.Add(node);
                            if (node.CheckState == CheckState.Checked && !CheckedNodes.ContainsKey(folder))
                                CheckedNodes.Add(folder, folder);
                            yield return node;
                        }
                    }

                    if (files != null && ShowFiles)
                    {
                        foreach (string file in files)
                        {
                            if (IsBreak == true)
                            {
                                expanded.Clear();
                                yield break;
                            }

                            FileInfo fi = new FileInfo(file);
                            string s = fi.Name;
                            MyNode node = new MyNode(s);
                            node.isFile = true;
                            node.Key = s;
                            node.Tag = fi.FullName;

                            node.Image = ShowIcons ? GetPicN(fi.FullName, false) : ExplorerResource.blue_document;
                            node.CheckState = root.CheckState;
                            node.Parent = root;
                            node.Description = Utils.SizeToStr(fi.Length);
                            root.Nodes.Add(node);
                            if (node.CheckState == CheckState.Checked && !CheckedNodes.ContainsKey(file))
                                CheckedNodes.Add(file, file);
                            yield return node;
                        }
                    }
                }
                else
                {
                    string[] drives = Directory.GetLogicalDrives();
                    foreach (string drive in drives)
                    {
                        uint maxComponentLength, serialNumber, fileSystemFlags;
                        // Both buffers hold 256 chars, and one less is passed as the size, leaving
                        // room for the terminator.
                        StringBuilder volumeName = new StringBuilder(256);
                        StringBuilder fileSystemName = new StringBuilder(256);
                        bool isReady = Windows32.GetVolumeInformation(
                            drive, volumeName, (uint)(volumeName.Capacity - 1),
                            out serialNumber, out maxComponentLength, out fileSystemFlags,
                            fileSystemName, (uint)(fileSystemName.Capacity - 1));

                        // The first char of the drive string is the letter. For "C:\" the label is
                        // "(C:)". With volume information it becomes e.g. "System (C:) NTFS". Without
                        // it, the description says the drive is not ready.
                        char letter = drive[0];
                        string text = string.Format("({0:s}:)", char.ToString(letter));
                        string info = string.Empty;
                        if (isReady)
                            text = string.Format("{0} ({1:s}:) {2}", volumeName, char.ToString(letter), fileSystemName);
                        else
                            info = Language.Translate("Not ready");

                        MyNode node = new MyNode(text);
                        node.Description = info;
                        node.Key = drive;
                        node.Tag = drive;
                        node.isReady = isReady;

                        // Shell icons are requested only for ready drives. Otherwise the image is
                        // chosen from the drive type.
                        if (ShowIcons && isReady)
                            node.Image = GetPicN(drive, true);
                        else
                        {
                            Windows32.DriveType type = Windows32.GetDriveType(drive);
                            switch (type)
                            {
                                case Windows32.DriveType.DRIVE_CDROM: node.Image = ExplorerResource.drive_cd; break;
                                case Windows32.DriveType.DRIVE_REMOVABLE: node.Image = ExplorerResource.usb_flash_drive_logo; break;
                                case Windows32.DriveType.DRIVE_REMOTE: node.Image = ExplorerResource.drive_network; break;
                                default: node.Image = ExplorerResource.drive; break;
                            }
                        }
                        yield return node;
                    }
                }
            }
            finally
            {
                // Also reached when the enumeration throws or is left early. The IsBreak exits
                // have already cleared the whole list.
                lock (expanded)
                {
                    expanded.Remove(treePath);
                }
            }
        }

        /// <summary>
        /// Masks are separated by '|'. For example, "*.txt|*.log" makes two Directory.GetFiles
        /// calls and joins the results. Empty segments, as in "*.txt||", are skipped.
        /// </summary>
        private string[] GetFiles(string path)
        {
            List<string> list = new List<string>();
            foreach (string mask in FileMasks.Split(new char[] { '|' }))
            {
                if (!string.IsNullOrEmpty(mask))
                    list.AddRange(Directory.GetFiles(path, mask));
            }
            return list.ToArray();
        }
        /// <summary>
        /// Files are always leaves. A folder or drive counts as a leaf unless isReady is true and
        /// it has subfolders, or matching files when files are shown.
        /// </summary>
        public bool IsLeaf(TreePath treePath)
        {
            bool res = true;
            MyNode n = treePath.LastNode as MyNode;
            if (!n.isFile)
            {
                try
                {
                    if (n.isReady == true)
                    {
                        if (ShowFiles)
                            res = Directory.GetDirectories(n.Tag.ToString()).Length + GetFiles(n.Tag.ToString()).Length == 0;
                        else
                            res = Directory.GetDirectories(n.Tag.ToString()).Length == 0;

                    }
                }
                catch (Exception ex)
                {
                    if (n.Parent != null)
                        n.Image = ExplorerResource.blue_folder__exclamation;
                    n.Description = ex.Message;
                }
            }
            else
                res = true;
            return res;
        }

        #endregion        
    }
}
