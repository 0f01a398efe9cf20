/*
 * Turns a flat list of IListItem into TreeView nodes. Container items become TreeNode<T> objects.
 * Other items become ListNode<T> rows added to the ListNodes of their parent container. Lookups by
 * id use two static dictionaries that are shared by all calls for the same T and are replaced at
 * the start of each GetTree. Because a missing parent is created on demand, items can come in any
 * order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonLibrary.Components.TreeListExplorer
{
    public class TreeNode<T> : TreeNode where T : IListItem
    {
        private static System.Collections.Generic.Dictionary<string, TreeNode<T>> nodes = null;
        private static System.Collections.Generic.Dictionary<string, TreeNode<T>> roots = null;

        /// <summary>
        /// Построить и получить список корней дерева для вывода через TreeView
        /// </summary>
        /// <param name="elements"></param>
        /// <returns>Список корней дерева</returns>
        public static List<TreeNode<T>> GetTree(List<T> elements)
        {
            // Resets the shared maps, so nodes from an earlier call cannot be found again.
            nodes = new Dictionary<string, TreeNode<T>>();
            roots = new Dictionary<string, TreeNode<T>>();

            //Создание дерева
            TreeNode<T> node = null, currentNode;
            ListNode<T> lnode;
            foreach (T item in elements)
            {
                if (item.IsContainer)
                {
                    //Контейнер
                    node = null;
                    // A container may already exist as an empty placeholder, made when one of its
                    // children came first; here it gets its text.
                    if (nodes.TryGetValue(item.ItemId, out node))
                    {
                        node.Text = item.ItemText;
                    }
                    else
                    {
                        node = new TreeNode<T>();
                        node.Text = item.ItemText;
                        nodes.Add(item.ItemId, node);
                    }

                    if (item.IsRoot)
                    {
                        // Dictionary.Add throws ArgumentException if two root items share an
                        // ItemId.
                        roots.Add(item.ItemId, node);
                    }
                    else
                    {
                        // Child containers are attached to their parent at once. A parent id that
                        // never appears as a container leaves a placeholder with no text that is
                        // not in the roots, so everything under it is left out of the result.
                        TreeNode<T> parent = GetParentTreeNode(item.ItemParentId);
                        parent.Nodes.Add(node);
                    }
                }
                else
                {
                    // Leaf items go into the parent's ListNodes, not its Nodes, so they show in
                    // the list and not in the tree.
                    currentNode = GetParentTreeNode(item.ItemParentId);
                    lnode = new ListNode<T>(item, currentNode);
                    currentNode.ListNodes.Add(lnode);
                }
            }

            //Формирование результата.
            List<TreeNode<T>> result = new List<TreeNode<T>>();
            // Roots are returned in the dictionary's enumeration order.
            foreach (var item in roots)
            {
                result.Add(item.Value);
            }

            return result;
        }

        /// <summary>
        /// Returns the node for an id and creates and registers an empty one if the id is unknown.
        /// A null id makes TryGetValue throw ArgumentNullException.
        /// </summary>
        private static TreeNode<T> GetParentTreeNode(string parentId)
        {
            TreeNode<T> result = null;

            //Поиск родительского
            if (!nodes.TryGetValue(parentId, out result))
            {
                result = new TreeNode<T>();
                nodes.Add(parentId, result);
            }

            return result;
        }

        public int CountCheckedNodes { get; set; }

        public List<ListNode<T>> ListNodes { set; get; }

        /// <summary>
        /// Ссылка на родительский узел.
        /// </summary>
        public TreeNode<T> ParentNode { set; get; }

        /// <summary>
        /// Starts unchecked with an empty ListNodes list, so GetTree can add rows to it without a
        /// null check.
        /// </summary>
        public TreeNode()
        {
            CountCheckedNodes = 0;
            Checked = false;
            ListNodes = new List<ListNode<T>>();
        }

    }
}
