/*
 * A list-view row that wraps one IListItem: its text and sub-items come from the item, and it
 * keeps a link to the container tree node that owns it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonLibrary.Components.TreeListExplorer
{
    public class ListNode<T> : ListViewItem where T : IListItem
    {
        public T Item
        {
            get;
            set;
        }

        /// <summary>
        /// Reads the item's sub-items on each call, whereas the row's own SubItems were filled once
        /// in the constructor.
        /// </summary>
        public string[] GetListSubItems()
        {
            return Item.ItemSubItems;
        }

        public TreeNode<T> Parent
        {
            set;
            get;
        }

        public ListNode(T item, TreeNode<T> parent)
            : base(item.ItemText)
        {
            Parent = parent;
            Item = item;
            // The row's SubItems are filled here only, so later changes to the item do not reach
            // them.
            SubItems.AddRange(item.ItemSubItems);
        }
    }
}
