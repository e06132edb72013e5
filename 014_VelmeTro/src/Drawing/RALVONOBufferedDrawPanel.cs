using System.Windows.Forms;

namespace VelmeTro.Drawing
{
    /// <summary>
    /// Summary description for RALVONOBufferedDrawPanel.
    /// <para>
    /// The RALVONOBufferedDrawPanel is an redefined panel with an active 
    /// double buffer mode. It is possible to use this panel for 
    /// double buffered drawing.
    /// </para>
    /// </summary>
    public class RALVONOBufferedDrawPanel : Panel
	{
        public RALVONOBufferedDrawPanel()
        {
            // AllPaintingInWmPaint with UserPaint skips the separate background erase; together
            // with DoubleBuffer this avoids flicker on repaint.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
	}
}
