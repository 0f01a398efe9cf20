/*
 * A ListView that turns on double buffering to reduce flicker when it repaints.
 */
using System.Windows.Forms;

namespace CommonLibrary.Components
{
    public class ucBuferedListView : ListView
    {
        public ucBuferedListView()
        {
            DoubleBuffered = true;
        } 
    }
}
