/*
 * Pairs a tree of containers with a virtual-mode list of their items. InitNodes builds the tree
 * with TreeNode<T>.GetTree. Selecting or checking a tree node points listItems at that node's
 * ListNodes and resizes the virtual list. RetrieveVirtualItem then builds each visible row on
 * demand from listItems. Checking a tree node copies its check state to the rows directly under
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonLibrary.Components.TreeListExplorer;

namespace CommonLibrary.Components
{
    /// <summary>
    /// Лист с контейнерами, поддерживает TreeView для снициализации
    /// иерархии
    /// </summary>
    /// <typeparam name="T"> Тип элементов, должен реализовывать <see cref="IListItem" /></typeparam>
    public class ucTreeListExplorer<T> : System.Windows.Forms.UserControl
        where T : IListItem
    {
        /// <summary>
        /// Null until a tree node is first selected or checked. It then refers to that node's own
        /// ListNodes list and is not a copy of it.
        /// </summary>
        private List<ListNode<T>> listItems;
        private System.ComponentModel.IContainer components;
        private ucBufferedTreeView treeView;
        private ucBuferedListView listView;

        #region Properties

        /// <summary>
        /// Columns must be added by the caller for sub-items to show in the Details view.
        /// </summary>
        public ListView.ColumnHeaderCollection Columns
        {
            get { return listView.Columns; }
        }

        public bool ListViewCheckBoxes
        {
            set { listView.CheckBoxes = value; }
            get { return listView.CheckBoxes; }
        }

        public bool TreeViewCheckBoxes
        {
            set { treeView.CheckBoxes = value; }
            get { return treeView.CheckBoxes; }
        }

        #endregion

        public ucTreeListExplorer()
        {
            InitializeComponent();

            #region Virtual list.For heavy data.
            // The handler must be attached before VirtualListSize becomes greater than zero,
            // because a virtual list asks for every row it shows.
            listView.VirtualMode = true;
            listView.RetrieveVirtualItem += onListViewRetrieveVirtualItem;
            #endregion
        }

        #region Virtual list.For heavy data.
        /// <summary>
        /// A new ListViewItem is built for each request from the current listItems. An index at or
        /// beyond Count gives an empty row. The check box mirrors the row's Checked flag. Only the
        /// read of the row by index is inside the lock.
        /// </summary>
        void onListViewRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = new ListViewItem();
            ListNode<T> lnode = null;
            if (e.ItemIndex < listItems.Count)
            {
                lock (listItems)
                {
                    lnode = listItems[e.ItemIndex];
                }
            }

            if (lnode != null)
            {
                e.Item.Text = lnode.Text;
                e.Item.SubItems.AddRange(lnode.GetListSubItems());
                e.Item.Checked = lnode.Checked;
            }
            else
            {
                e.Item.Text = "";
            }

        }
        #endregion

        /// <summary>
        /// Инициализация списка корневых объектов, объекты группируются по иерархии
        /// и создаётся дерево
        /// </summary>
        /// <param name="items">Все элементы типа <see cref="IListItem" /> </param>
        public void InitNodes(List<T> items)
        {
            // Each call adds its roots after any that are already in the tree, and GetTree resets
            // its shared maps first.
            treeView.Nodes.AddRange(TreeNode<T>.GetTree(items).ToArray());
        }

        #region Tree view handlers

        /// <summary>
        /// При выборе узла, перерисовываем листы
        /// </summary>
        public void onAfterSelectTreeView(Object sender, TreeViewEventArgs e)
        {
            //Virtual list
            ReInitVirtualList(e.Node as TreeNode<T>);
        }

        /// <summary>
        /// При изменении состояния CheckBox`a узла дерева,
        /// изменяем состояние CheckBox`a элементов из листа
        /// </summary>
        void onAfterCheckTreeView(object sender, TreeViewEventArgs e)
        {
            // Only the rows directly under the node are updated; child tree nodes and their rows
            // keep their state. The cast expects nodes built by GetTree.
            foreach (var item in (e.Node as TreeNode<T>).ListNodes)
            {
                item.Checked = e.Node.Checked;
            }
            // The list is re-pointed at the node that was checked, even if a different node is
            // selected.
            ReInitVirtualList(e.Node as TreeNode<T>);
        }
        #endregion

        /// <summary>
        /// Switching lists is done by swapping the list reference, setting the virtual size and
        /// repainting. A null node throws here.
        /// </summary>
        private void ReInitVirtualList(TreeNode<T> node)
        {
            listItems = node.ListNodes;
            listView.VirtualListSize = listItems.Count;
            listView.Invalidate();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView = new CommonLibrary.Components.ucBuferedListView();
            this.treeView = new CommonLibrary.Components.ucBufferedTreeView();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.CheckBoxes = true;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Location = new System.Drawing.Point(227, 0);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(432, 433);
            this.listView.TabIndex = 1;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.VirtualMode = true;
            // 
            // treeView
            // 
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView.CheckBoxes = true;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(227, 433);
            this.treeView.TabIndex = 0;
            this.treeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.onAfterCheckTreeView);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.onAfterSelectTreeView);
            // 
            // ucTreeListExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.treeView);
            this.Name = "ucTreeListExplorer";
            this.Size = new System.Drawing.Size(659, 433);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
