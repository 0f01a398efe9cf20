/*
 * A Label subclass whose OnPaint only calls the base, so it draws like a standard Label.
 */
using System.Windows.Forms;

namespace CommonLibrary.Components
{
    public class ucLabel:Label
    {
	protected override void OnPaint(PaintEventArgs e)
	{
	    base.OnPaint(e);
	}
    }
}
