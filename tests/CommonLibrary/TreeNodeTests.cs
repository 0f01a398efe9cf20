using System.Collections.Generic;
using CommonLibrary.Components.TreeListExplorer;
using Xunit;

public class TreeNodeTests
{
    public class Item : IListItem
    {
        public bool IsContainer { get; set; }
        public bool IsRoot { get; set; }
        public string ItemId { get; set; }
        public string ItemText { get; set; }
        public string[] ItemSubItems { get { return new string[0]; } }
        public string ItemParentId { get; set; }
    }

    [Fact]
    public void ChildListedBeforeItsContainerEndsUpUnderIt()
    {
        // The file is listed first and its container second, so building must not rely on parents
        // being listed before their children.
        List<TreeNode<Item>> roots = TreeNode<Item>.GetTree(new List<Item>
        {
            new Item { ItemId = "f", ItemText = "File", ItemParentId = "c" },
            new Item { IsContainer = true, ItemId = "c", ItemText = "Child", ItemParentId = "r" },
            new Item { IsContainer = true, IsRoot = true, ItemId = "r", ItemText = "Root" },
        });
        TreeNode<Item> root = Assert.Single(roots);
        Assert.Equal("Root", root.Text);
        TreeNode<Item> child = (TreeNode<Item>)Assert.Single(root.Nodes);
        Assert.Equal("Child", child.Text);
        // Containers go under Nodes and other items under ListNodes.
        Assert.Equal("File", Assert.Single(child.ListNodes).Text);
    }
}
