/*
 * Lays out a vertical scroll bar on top of BaseScrollBar. The constructor sets its orientation and
 * a 20x100 default size. Each resize recomputes the up and down button rectangles at the two ends
 * and the thumb track between them, then repaints.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System;


using VelmeTro.BaseControls;
using VelmeTro.Win32;
using VelmeTro.Drawing;
using VelmeTro.General;

namespace VelmeTro.GUI
{
    /// <summary>
    /// Vertical scrollbar.
    /// </summary>
    [ToolboxBitmap(typeof(LMSHScrollBar), "LMSHScrollBar.bmp")]
    [ToolboxItem(true)]
    public class LMSVScrollBar : BaseScrollBar
    {
        public LMSVScrollBar()
            : base()
        {
            m_eOrientation = Orientation.SBVertical;
            Size = new System.Drawing.Size(20, 100);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Update the position regions
            Rectangle R = ClientRectangle;
            // Buttons are 19 pixels tall, but below 42 pixels of height they shrink to share the
            // space. For example, height 30 gives (30 - 6) / 2 = 12.
            int nThumbHeight = 19;

            if (R.Height < 42)
                nThumbHeight = (R.Height - 6) / 2;

            m_rTopLeftButton = new Rectangle(R.Left + 1, R.Top + 2, R.Width - 4, nThumbHeight);
            m_rBottomRightButton = new Rectangle(R.Left + 1, R.Bottom - nThumbHeight - 3, R.Width - 4, nThumbHeight);
            // The track fills the gap between the buttons with one pixel spare on each side. At
            // height 100 the buttons span 2–21 and 78–97, so the track runs from 22 with height
            // 55.
            m_rThumbRegion = new Rectangle(R.Left + 1, m_rTopLeftButton.Bottom + 1, R.Width - 4, m_rBottomRightButton.Top - m_rTopLeftButton.Bottom - 2);
            Invalidate();
        }
    }
}
