/*
 * Lets a caller supply tooltip text for a given tree node and node control.
 */
using CommonLibrary.Components.Explorer.Tree;
using CommonLibrary.Components.Explorer.Tree.NodeControls;

namespace CommonLibrary.Components.Explorer.Tree
{
    public interface IToolTipProvider
    {
        string GetToolTip(TreeNodeAdv node, NodeControl nodeControl);
    }
}
