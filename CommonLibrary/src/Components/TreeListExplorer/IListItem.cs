/*
 * Describes an item for the tree-list explorer: its id, display text, sub-item strings, parent id,
 * and container and root flags.
 */
namespace CommonLibrary.Components.TreeListExplorer
{
    public interface IListItem
    {
        bool IsContainer { get; }
        bool IsRoot { get; }

        string ItemId { get; }
        string ItemText { get; }
        string[] ItemSubItems { get; }
        string ItemParentId { get; }
    }
}
