// Stand-in for the embedded TreeViewAdv tree-with-columns control library: the tree control itself.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Components.Explorer.Tree.NodeControls;

namespace CommonLibrary.Components.Explorer.Tree
{
    /// <summary>
    /// Each row is: expand glyph, check box, image, Node.Text, then Node.Description in the second
    /// column. Every part is Indent pixels wide.
    /// </summary>
    public class TreeViewAdv : UserControl
    {
        private const int Indent = 16;
        private ITreeModel model;
        private List<TreeNodeAdv> rows = new List<TreeNodeAdv>();
        private VScrollBar scroll = new VScrollBar();

        public Collection<TreeColumn> Columns { get; private set; }
        public Collection<NodeControl> NodeControls { get; private set; }
        public TreeNodeAdv Root { get; private set; }
        public TreeNodeAdv SelectedNode { get; set; }
        public int RowHeight { get; set; }
        public bool UseColumns { get; set; }
        /// <summary>
        /// In this stub, FullRowSelect, the drag-drop mark, async and on-demand loading, and
        /// tooltips are only stored, never acted on. TreeViewAdv uses them. Expansion always loads
        /// synchronously on first expand.
        /// </summary>
        public bool FullRowSelect { get; set; }
        public GridLineStyle GridLineStyle { get; set; }
        public Color LineColor { get; set; }
        public Color DragDropMarkColor { get; set; }
        public bool AsyncExpanding { get; set; }
        public bool LoadOnDemand { get; set; }
        public bool ShowNodeToolTips { get; set; }
        public IToolTipProvider DefaultToolTipProvider { get; set; }

        public TreeViewAdv()
        {
            Columns = new Collection<TreeColumn>();
            NodeControls = new Collection<NodeControl>();
            Root = new TreeNodeAdv(this, null, null);
            Root.expanded = true;
            RowHeight = 16;
            LineColor = SystemColors.ControlDark;
            BackColor = SystemColors.Window;
            DoubleBuffered = true;
            ResizeRedraw = true;
            scroll.Dock = DockStyle.Right;
            scroll.Visible = false;
            scroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scroll);
        }

        public ITreeModel Model
        {
            get { return model; }
            set
            {
                if (model != null)
                {
                    model.NodesChanged -= OnNodesChanged;
                    model.NodesInserted -= OnStructureChanged;
                    model.NodesRemoved -= OnStructureChanged;
                    model.StructureChanged -= OnStructureChanged;
                }
                model = value;
                if (model != null)
                {
                    model.NodesChanged += OnNodesChanged;
                    model.NodesInserted += OnStructureChanged;
                    model.NodesRemoved += OnStructureChanged;
                    model.StructureChanged += OnStructureChanged;
                }
                Clear();
            }
        }

        /// <summary>
        /// Every loaded node below Root, expanded or not, parents before children.
        /// </summary>
        public IEnumerable<TreeNodeAdv> AllNodes
        {
            get { return Below(Root); }
        }

        private static IEnumerable<TreeNodeAdv> Below(TreeNodeAdv node)
        {
            foreach (TreeNodeAdv child in node.nodes)
            {
                yield return child;
                foreach (TreeNodeAdv n in Below(child)) yield return n;
            }
        }

        /// <summary>
        /// Drops every loaded node and reads the top level again from the model.
        /// </summary>
        public void Clear()
        {
            SelectedNode = null;
            ReadChildren(Root);
            UpdateRows();
        }

        public TreePath GetPath(TreeNodeAdv node)
        {
            List<object> path = new List<object>();
            for (; node != Root; node = node.Parent) path.Insert(0, node.Tag);
            return new TreePath(path.ToArray());
        }

        internal void ReadChildren(TreeNodeAdv node)
        {
            node.nodes.Clear();
            if (model != null)
            {
                foreach (object child in model.GetChildren(GetPath(node)))
                    node.nodes.Add(new TreeNodeAdv(this, node, child));
                foreach (TreeNodeAdv child in node.nodes)
                    child.IsLeaf = model.IsLeaf(GetPath(child));
            }
            node.loaded = true;
        }

        private void OnNodesChanged(object sender, TreeModelEventArgs e)
        {
            Invalidate();
        }

        private void OnStructureChanged(object sender, TreePathEventArgs e)
        {
            TreeNodeAdv node = Root;
            foreach (object item in e.Path.FullPath)
            {
                node = node.nodes.Find(n => Equals(n.Tag, item));
                if (node == null) return;
            }
            if (node.loaded) ReadChildren(node);
            UpdateRows();
        }

        private void AddRows(TreeNodeAdv node)
        {
            foreach (TreeNodeAdv child in node.nodes)
            {
                rows.Add(child);
                if (child.expanded) AddRows(child);
            }
        }

        private int HeaderHeight
        {
            get { return UseColumns ? RowHeight : 0; }
        }

        private int PageRows
        {
            get { return Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight); }
        }

        internal void UpdateRows()
        {
            rows.Clear();
            AddRows(Root);
            scroll.LargeChange = PageRows;
            scroll.Maximum = Math.Max(0, rows.Count - 1);
            scroll.Value = Math.Min(scroll.Value, Math.Max(0, rows.Count - PageRows));
            scroll.Visible = rows.Count > PageRows;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (Root != null) UpdateRows();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            scroll.Value = Math.Max(0, Math.Min(scroll.Value - e.Delta / 40, rows.Count - PageRows));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int i = e.Y < HeaderHeight ? -1 : (e.Y - HeaderHeight) / RowHeight + scroll.Value;
            if (i < 0 || i >= rows.Count) return;
            TreeNodeAdv node = rows[i];
            SelectedNode = node;
            int part = e.X / Indent - node.Level;
            if (part == 0 && !node.IsLeaf)
                node.IsExpanded = !node.IsExpanded;
            else if (part == 1 && CheckBox != null)
                CheckBox.Click(node);
            Invalidate();
        }

        private NodeCheckBox CheckBox
        {
            get
            {
                foreach (NodeControl control in NodeControls)
                    if (control is NodeCheckBox) return (NodeCheckBox)control;
                return null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int width = ClientSize.Width - (scroll.Visible ? scroll.Width : 0);
            int split = UseColumns && Columns.Count > 1 ? Columns[0].Width : width;
            int x = 0, y = HeaderHeight;
            if (UseColumns)
            {
                foreach (TreeColumn column in Columns)
                {
                    Rectangle r = new Rectangle(x, 0, column.Width, RowHeight);
                    ControlPaint.DrawButton(g, r, ButtonState.Normal);
                    TextRenderer.DrawText(g, column.Header, Font, r, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    x += column.Width;
                }
            }
            using (Pen pen = new Pen(LineColor))
            {
                for (int i = scroll.Value; i < rows.Count && y < ClientSize.Height; i++, y += RowHeight)
                {
                    TreeNodeAdv node = rows[i];
                    Node item = (Node)node.Tag;
                    Color color = ForeColor;
                    if (node == SelectedNode)
                    {
                        g.FillRectangle(SystemBrushes.Highlight, 0, y, width, RowHeight);
                        color = SystemColors.HighlightText;
                    }
                    x = node.Level * Indent;
                    int mid = y + RowHeight / 2;
                    if (!node.IsLeaf)
                    {
                        g.DrawRectangle(pen, x + 4, mid - 4, 8, 8);
                        g.DrawLine(Pens.Black, x + 6, mid, x + 10, mid);
                        if (!node.expanded) g.DrawLine(Pens.Black, x + 8, mid - 2, x + 8, mid + 2);
                    }
                    x += Indent;
                    if (CheckBox != null)
                    {
                        Rectangle box = new Rectangle(x + 1, mid - 7, 13, 13);
                        if (item.CheckState == CheckState.Indeterminate)
                            ControlPaint.DrawMixedCheckBox(g, box, ButtonState.Checked);
                        else
                            ControlPaint.DrawCheckBox(g, box, item.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
                        x += Indent;
                    }
                    if (item.Image != null) g.DrawImage(item.Image, x, mid - 8, 16, 16);
                    x += Indent + 2;
                    TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
                    TextRenderer.DrawText(g, item.Text, Font, new Rectangle(x, y, split - x, RowHeight), color, flags);
                    if (split < width)
                        TextRenderer.DrawText(g, item.Description, Font, new Rectangle(split + 2, y, width - split - 2, RowHeight), color, flags);
                    if ((GridLineStyle & GridLineStyle.Horizontal) != 0)
                        g.DrawLine(pen, 0, y + RowHeight - 1, width, y + RowHeight - 1);
                    if ((GridLineStyle & GridLineStyle.Vertical) != 0 && split < width)
                        g.DrawLine(pen, split - 1, y, split - 1, y + RowHeight);
                }
            }
        }
    }
}
