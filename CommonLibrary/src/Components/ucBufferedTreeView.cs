using System.Windows.Forms;

namespace CommonLibrary.Components
{
    /// <summary>
    /// TreeView with double buffering to cut flicker while its nodes are redrawn.
    /// </summary>
    public class ucBufferedTreeView : TreeView
    {
        public ucBufferedTreeView()
        {
            // Set in the constructor, so ucExplorer and other subclasses get it too.
            DoubleBuffered = true;
        }
    }
}
