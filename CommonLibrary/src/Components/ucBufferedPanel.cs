/*
 * A Panel that turns on double buffering to reduce flicker when it repaints.
 */
using System.Windows.Forms;

namespace CommonLibrary.Components
{
    public class ucBufferedPanel : Panel
    {
        public ucBufferedPanel()
        {
            DoubleBuffered = true; 
        }
        
    }
}
