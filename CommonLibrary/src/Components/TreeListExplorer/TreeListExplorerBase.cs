/*
 * An empty generic class that holds no state and has only a parameterless constructor.
 */
namespace CommonLibrary.Components.TreeListExplorer
{
    class TreeListExplorerBase<T>
    {

        public TreeListExplorerBase()
        { }
    }
}
