// Stand-in for the embedded TreeViewAdv tree-with-columns control library: nodes, paths, columns and node controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLibrary.Components.Explorer.Tree
{
    /// <summary>
    /// Model item: the model itself links Parent and Nodes.
    /// </summary>
    public class Node
    {
        public string Text { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public CheckState CheckState { get; set; }
        public object Tag { get; set; }
        public Node Parent { get; set; }
        /// <summary>
        /// Adding to this list does not set the child's Parent, unlike TreeViewAdv's Node, whose
        /// Nodes collection sets it on insert.
        /// </summary>
        public List<Node> Nodes { get; private set; }

        public Node(string text)
        {
            Text = text;
            Nodes = new List<Node>();
        }
    }

    /// <summary>
    /// Tree row holding a model item in Tag. Children are read from the model on the first expand.
    /// </summary>
    public class TreeNodeAdv
    {
        internal readonly TreeViewAdv Tree;
        internal readonly List<TreeNodeAdv> nodes = new List<TreeNodeAdv>();
        internal bool loaded, expanded;

        public object Tag { get; private set; }
        public TreeNodeAdv Parent { get; private set; }
        public ReadOnlyCollection<TreeNodeAdv> Children { get; private set; }
        public bool IsLeaf { get; internal set; }

        internal TreeNodeAdv(TreeViewAdv tree, TreeNodeAdv parent, object tag)
        {
            Tree = tree;
            Parent = parent;
            Tag = tag;
            Children = nodes.AsReadOnly();
        }

        internal int Level
        {
            get { return Parent == null ? -1 : Parent.Level + 1; }
        }

        public bool IsExpanded
        {
            get { return expanded; }
            set
            {
                if (value && !loaded) Tree.ReadChildren(this);
                expanded = value;
                Tree.UpdateRows();
            }
        }
    }

    public class TreePath
    {
        public object[] FullPath { get; private set; }

        public object LastNode
        {
            get { return FullPath.Length > 0 ? FullPath[FullPath.Length - 1] : null; }
        }

        public TreePath(object[] path)
        {
            FullPath = path;
        }
    }

    public class TreePathEventArgs : EventArgs
    {
        public TreePath Path { get; private set; }

        public TreePathEventArgs(TreePath path)
        {
            Path = path;
        }
    }

    public class TreeModelEventArgs : TreePathEventArgs
    {
        public object[] Children { get; private set; }

        public TreeModelEventArgs(TreePath parent, object[] children) : base(parent)
        {
            Children = children;
        }
    }

    public class TreeColumn
    {
        public string Header { get; set; }
        public int Width { get; set; }

        public TreeColumn(string header, int width)
        {
            Header = header;
            Width = width;
        }
    }
}

namespace CommonLibrary.Components.Explorer.Tree.NodeControls
{
    public abstract class NodeControl
    {
    }

    public class NodeCheckBox : NodeControl
    {
        public event EventHandler<TreePathEventArgs> CheckStateChanged;

        public void ClearEvents()
        {
            CheckStateChanged = null;
        }

        /// <summary>
        /// What a mouse click on the node's box does: a checked node goes to Indeterminate, any
        /// other to Checked; the handlers get the node's path, then the tree repaints.
        /// </summary>
        public void Click(TreeNodeAdv node)
        {
            Node n = (Node)node.Tag;
            n.CheckState = n.CheckState == CheckState.Checked ? CheckState.Indeterminate : CheckState.Checked;
            if (CheckStateChanged != null)
                CheckStateChanged(this, new TreePathEventArgs(node.Tree.GetPath(node)));
            node.Tree.Invalidate();
        }
    }
}
