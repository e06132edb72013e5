using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using VelmeTro.BaseControls;

namespace VelmeTro.GUI
{
    [ToolboxItem( true )]
    [ToolboxBitmapAttribute( typeof( LMSHScrollBar ), "LMSHScrollBar.bmp" )]
    public class LMSHScrollBar : BaseScrollBar  //The class representing a
    {                                           //windows-style horizontal scrollbar:
        //------------------------------

        //A parameterless constructor:
        public LMSHScrollBar()
        {
            this.m_eOrientation = Orientation.SBHorizontal;
            // Setting Size raises OnResize, so the button and thumb rectangles are computed here
            // as well.
            this.Size = new Size( 100, 20 );
        }
        //-------------------------------

        //Overloading the OnResize event:
        protected override void OnResize(EventArgs e)
        {
            // The base handling runs first, before the rectangles are rebuilt from the new client
            // area.
            base.OnResize(e);
            
            Rectangle rClient = this.ClientRectangle;
            // At the default width of 100, the left button spans 2 to 21 and the right button
            // starts at 78, which leaves a 54-pixel thumb track starting at 22.
            int iBtnWidth = 19;

            // Below 42 pixels the 19-pixel buttons would crowd out the thumb track, so each button
            // gets half of what remains after 6 pixels of margins. For example, a width of 30
            // gives buttons of (30-6)/2 = 12.
            if(rClient.Width<42)
            {
                iBtnWidth=(rClient.Width-6)/2;
            }

            //The rectangle for the top left button:
            this.m_rTopLeftButton
                = new Rectangle(
                    rClient.Left + 2, 
                    rClient.Top + 1, 
                    iBtnWidth, 
                    rClient.Height - 4);

            //The rectangle for the bottom right button:
            this.m_rBottomRightButton
                = new Rectangle(
                    rClient.Right - iBtnWidth - 3, 
                    rClient.Top + 1, 
                    iBtnWidth, 
                    rClient.Height - 4);

            //The rectangle for the rectangular region
            //between the two buttons above:
            this.m_rThumbRegion 
                = new Rectangle(
                    m_rTopLeftButton.Right + 1, 
                    rClient.Top + 1, 
                    m_rBottomRightButton.Left - m_rTopLeftButton.Right - 3, 
                    rClient.Height - 4);

            //Forcing the scrollbar to repaint itself:
            Invalidate();
        }
        //---------------------------------
    }

}
