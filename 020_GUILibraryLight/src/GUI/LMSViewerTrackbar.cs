/*
 * A trackbar skin that keeps LMSTrackBar's value handling but replaces its drawing. Ticks, marks,
 * filler and focus rectangle are suppressed, the range is a thin white bar, and the thumb and two
 * end struts are drawn as slanted, shadowed polygons. Each tracker draw rebuilds m_pathTracker
 * from the thumb's polygon. The mouse handlers hit-test that path to pick a hand cursor and track
 * capture, so hit testing follows the last painted position. OnCreateControl and OnResize pin the
 * cross-axis size to 31 pixels when Sizable is false, and OnResize recomputes m_RectRange while
 * the base IsSizeable is false.
 */
using GUILibraryLight.Drawing;
using GUILibraryLight.General;

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GUILibraryLight.GUI
{
    [System.ComponentModel.ToolboxItem(true)]
    public class LMSViewerTrackbar : LMSTrackBar
    {
        /// <summary>
        /// Backing field of Sizable; when false, OnCreateControl and OnResize force the thickness
        /// across the track to 31 pixels.
        /// </summary>
        public Boolean m_Sizable;
        /// <summary>
        /// Outline of the thumb as last drawn by DrawHTracker or DrawVTracker; it stays empty until
        /// the first paint, so IsVisible returns false before then.
        /// </summary>
        private GraphicsPath m_pathTracker;
        /// <summary>
        /// Set when a left press lands on the thumb and cleared on any mouse up; it keeps the hand
        /// cursor during a drag even after the pointer leaves the thumb.
        /// </summary>
        private Boolean m_bTrackerCaptured;
    
        /// <summary>
        /// The thumb is 20 pixels across the track and 7 along it; m_HeightControlMax is the
        /// 2-pixel thickness OnResize gives the range bar.
        /// </summary>
        public LMSViewerTrackbar()
        {
            m_pathTracker = new GraphicsPath();
            m_HeightTracker = 20;
            m_WidthTracker = 7;
            m_HeightControlMax = 2;
            m_Sizable = true;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The base handler runs first, so its own press handling happens before the cursor is
            // chosen.
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                // Hit-tests the path from the last paint, not a shape computed from the current
                // value.
                if (m_pathTracker.IsVisible(new Point(e.X, e.Y)))
                {
                    m_bTrackerCaptured = true; 
                    this.Cursor = Cursors.Hand; 
                }
                else
                {
                    this.Cursor = Cursors.Default; 
                }
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Starts from the default cursor on each move and switches to the hand only for a
            // captured left drag or a hover over the thumb with the left button up; a left drag
            // that began off the thumb keeps the default cursor.
            this.Cursor = Cursors.Default; 
            if (e.Button == MouseButtons.Left)
            {
                if (m_bTrackerCaptured)
                {
                    this.Cursor = Cursors.Hand;
                }
            }
            else
            {
                if (m_pathTracker.IsVisible(new Point(e.X, e.Y)))
                {
                    this.Cursor = Cursors.Hand; 
                }
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {     
            base.OnMouseUp(e);
            
            // Cleared for every button, not only the left one.
            m_bTrackerCaptured = false;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        /// <summary>
        /// Empty overrides here and below suppress the base drawing of the center mark, filler,
        /// min/max marks, ticks and focus rectangle.
        /// </summary>
        protected override void DrawCenterMark(Graphics g, System.Drawing.Color color)
        {
        }
        protected override void DrawFiller(Graphics g, int pos)
        {
        }
        protected override void DrawHorizontal(Graphics g)
        {             
            base.DrawHorizontal(g); 
        }
        protected override void DrawVertical(Graphics g)
        {           
            base.DrawVertical(g);
        }

        protected override void DrawMinMaxMarks(Graphics g, Brush brush)
        {
        }
        /// <summary>
        /// Draws the right strut, then the left strut, then the thumb, so the thumb lands on top;
        /// each shape is painted as shadow, then fill, then white outline.
        /// </summary>
        protected override void DrawHTracker(Graphics g, int pos)
        {
            LMSColor lmsColor = new LMSColor(this.Enabled);
          
            // Centres the 7-pixel thumb on pos with integer division: pos 50 gives startX 47 and a
            // thumb covering 47 to 54. All three shapes start 9 pixels above the range bar.
            Int32 startX = pos - m_WidthTracker / 2;

            m_RectTracker = new Rectangle(startX, m_RectRange.Top - 9, m_WidthTracker, m_HeightTracker);
            Rectangle rectLeftStrut = new Rectangle(m_RectRange.Left - m_WidthTracker / 2, m_RectRange.Top - 9, m_WidthTracker, m_HeightTracker);
            Rectangle rectRightStrut = new Rectangle(m_RectRange.Right - m_WidthTracker / 2 - 1, m_RectRange.Top - 9, m_WidthTracker, m_HeightTracker);

            // The shape is slanted: for a box with top 0 and height 20 the points are (Left,0),
            // (Right,4), (Right,18), (Left,14), and the repeated TopLeft closes the array.
            Point TopLeft = new Point(rectRightStrut.Left, rectRightStrut.Top);
            Point TopRight = new Point(rectRightStrut.Right, rectRightStrut.Top + 4);
            Point BottomRight = new Point(rectRightStrut.Right, rectRightStrut.Top + m_HeightTracker - 2);
            Point BottomLeft = new Point(rectRightStrut.Left, rectRightStrut.Bottom - 6);

            // A 3 by 2 white patch at the right strut's left edge, on the range bar's top row,
            // painted last.
            Rectangle rectStrutFiller = new Rectangle(rectRightStrut.Left, m_RectRange.Top, 3, 2);

            Point[] poinArray = { TopLeft, TopRight, BottomRight, BottomLeft, TopLeft};
            
            GraphicsPath pathStrut = new GraphicsPath(); 
            pathStrut.AddPolygon(poinArray); 
            g.SmoothingMode = SmoothingMode.AntiAlias;  
            Shadow stShadow = new Shadow(pathStrut, Shadow.ShadowStyle.BottomRight);
            stShadow.Enabled = this.Enabled; 
            stShadow.Render(g); 

            g.SmoothingMode = SmoothingMode.AntiAlias; 
            using (SolidBrush bBlackblue = new SolidBrush(lmsColor.GetBlackBlue())) 
            {
                g.FillPolygon(bBlackblue, poinArray); 
            }
            using (Pen pWhite = new Pen(lmsColor.GetWhite())) 
            {
                g.DrawPolygon(pWhite, poinArray); 

                TopLeft = new Point(rectLeftStrut.Left, rectLeftStrut.Top);
                TopRight = new Point(rectLeftStrut.Right, rectLeftStrut.Top + 4);
                BottomRight = new Point(rectLeftStrut.Right, rectLeftStrut.Top + m_HeightTracker - 2);
                BottomLeft = new Point(rectLeftStrut.Left, rectLeftStrut.Bottom - 6);

                Point[] poinArray2 = { TopLeft, TopRight, BottomRight, BottomLeft, TopLeft };
                pathStrut = new GraphicsPath(); 
                pathStrut.AddPolygon(poinArray2);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                stShadow = new Shadow(pathStrut, Shadow.ShadowStyle.BottomRight);
                stShadow.Enabled = this.Enabled;
                stShadow.Render(g); 

                g.SmoothingMode = SmoothingMode.AntiAlias; 
                using (SolidBrush bBlackblue = new SolidBrush(lmsColor.GetBlackBlue()))
                {
                    g.FillPolygon(bBlackblue, poinArray2); 
   
                }
                g.DrawPolygon(pWhite, poinArray2); 

                TopLeft = new Point(m_RectTracker.Left, m_RectTracker.Top);
                TopRight = new Point(m_RectTracker.Right, m_RectTracker.Top + 4);
                BottomRight = new Point(m_RectTracker.Right, m_RectTracker.Top + m_HeightTracker - 2);
                BottomLeft = new Point(m_RectTracker.Left, m_RectTracker.Bottom - 6);

                Rectangle rectFiller = new Rectangle(m_RectTracker.Left, m_RectRange.Top, 3, 2);
                Point[] poinArray3 = { TopLeft, TopRight, BottomRight, BottomLeft, TopLeft }; 
                // The thumb polygon goes into the shared m_pathTracker for the mouse handlers;
                // Reset discards the previous position first.
                m_pathTracker.Reset(); 
                m_pathTracker.AddPolygon(poinArray3);
                g.SmoothingMode = SmoothingMode.AntiAlias; 
                Shadow shShadow = new Shadow(m_pathTracker, Shadow.ShadowStyle.BottomRight);
                shShadow.Enabled = this.Enabled;
                shShadow.Render(g); 

                g.SmoothingMode = SmoothingMode.AntiAlias; 
                // The thumb uses fixed coral red, while the struts take their blackish blue from
                // an LMSColor built for the Enabled state.
                using (SolidBrush bCoralrRed = new SolidBrush(LMSColor.CoralRed))
                {
                    g.FillPolygon(bCoralrRed, poinArray3); 
                  
                }
                g.DrawPolygon(pWhite, poinArray3); 
                // Hover and press each repaint the thumb in red brown over the coral fill, with
                // the white outline drawn again on top.
                if (m_bMouseOver) 
                {
                    using (SolidBrush bRedBrown = new SolidBrush(LMSColor.RedBrown))
                    {
                        g.FillPolygon(bRedBrown, poinArray3); 
                    }
                    g.DrawPolygon(pWhite, poinArray3); 
                }
                if (m_bMouseDown)
                { 
                    using (SolidBrush bRedBrown = new SolidBrush(LMSColor.RedBrown))
                    {
                        g.FillPolygon(bRedBrown, poinArray3);
                    }
                    g.DrawPolygon(pWhite, poinArray3);
                }

                // Antialiasing is turned off for the filler patches so their edges stay on whole
                // pixels.
                g.SmoothingMode = SmoothingMode.None; 
                using (SolidBrush bWhite = new SolidBrush(LMSColor.White)) 
                {
                    // The patch under the thumb is drawn only once pos is past the range's left
                    // edge.
                    if (pos > m_RectRange.Left) 
                    {
                        g.FillRectangle(bWhite, rectFiller); 
                    }
                    g.FillRectangle(bWhite, rectStrutFiller); 
                }
            }
        }
        /// <summary>
        /// Same three shapes as DrawHTracker with the axes swapped: the thumb box is 20 wide and 7
        /// tall, starting 9 pixels left of the range bar. The drawing order is bottom strut, top
        /// strut, thumb.
        /// </summary>
        protected override void DrawVTracker(Graphics g, int pos)
        {
            // startX is a vertical position here: pos 50 gives a thumb from Y 47 to 54.
            Int32 startX = pos - m_WidthTracker / 2;
            m_RectTracker = new Rectangle(m_RectRange.Left - 9, startX, m_HeightTracker, m_WidthTracker);
            
            // The top strut starts 2 pixels above the range top (7/2 is 3, plus 1), and the bottom
            // strut 3 pixels above the range bottom.
            Rectangle rectTopStrut = new Rectangle(m_RectRange.Left - 9, m_RectRange.Top - m_WidthTracker / 2 + 1, m_HeightTracker, m_WidthTracker);
            Rectangle rectBottomStrut = new Rectangle(m_RectRange.Left - 9, m_RectRange.Bottom - m_WidthTracker / 2, m_HeightTracker, m_WidthTracker);
           
            // Rotated slant: for a box at Left 0, Top 0 the points are (4,0), (18,0), (14,7),
            // (0,7).
            Point TopLeft = new Point(rectBottomStrut.Left + 4, rectBottomStrut.Top);
            Point TopRight = new Point(rectBottomStrut.Left + m_HeightTracker - 2, rectBottomStrut.Top);
            Point BottomRight = new Point(rectBottomStrut.Right - 6, rectBottomStrut.Top + m_WidthTracker);
            Point BottomLeft = new Point(rectBottomStrut.Left, rectBottomStrut.Bottom);

            // A 2 by 3 white patch where the bottom strut meets the range bar.
            Rectangle rectFiller = new Rectangle(m_RectRange.Left, rectBottomStrut.Top, 2, 3);

            Point[] poinArray = { TopLeft, TopRight, BottomRight, BottomLeft, TopLeft };

            GraphicsPath pathStrut = new GraphicsPath(); 
            pathStrut.AddPolygon(poinArray);

            g.SmoothingMode = SmoothingMode.AntiAlias; 
            Shadow stShadow = new Shadow(pathStrut, Shadow.ShadowStyle.BottomRight);
            stShadow.Enabled = this.Enabled;
            stShadow.Render(g);
            
            g.SmoothingMode = SmoothingMode.AntiAlias;
            LMSColor lmsColor = new LMSColor(this.Enabled); 
            using(SolidBrush bgray = new SolidBrush(lmsColor.GetBlackBlue()))
            {
                g.FillPolygon(bgray, poinArray);  
            }

            using (Pen pWhite = new Pen(lmsColor.GetWhite()))
            {
                g.DrawPolygon(pWhite, poinArray);  

                TopLeft = new Point(rectTopStrut.Left + 4, rectTopStrut.Top);
                TopRight = new Point(rectTopStrut.Left + m_HeightTracker - 2, rectTopStrut.Top);
                BottomRight = new Point(rectTopStrut.Right - 6, rectTopStrut.Top + m_WidthTracker);
                BottomLeft = new Point(rectTopStrut.Left, rectTopStrut.Bottom);

                Point[] poinArray2 = { TopLeft, TopRight, BottomRight, BottomLeft, TopLeft };

                pathStrut = new GraphicsPath(); 
                pathStrut.AddPolygon(poinArray2);

                g.SmoothingMode = SmoothingMode.AntiAlias; 
                stShadow = new Shadow(pathStrut, Shadow.ShadowStyle.BottomRight);
                stShadow.Enabled = this.Enabled; 
                stShadow.Render(g);
                stShadow.Dispose();  

                g.SmoothingMode = SmoothingMode.AntiAlias; 
                using (SolidBrush bgray = new SolidBrush(lmsColor.GetBlackBlue()))
                {
                    g.FillPolygon(bgray, poinArray2); 
                   
                }
                g.DrawPolygon(pWhite, poinArray2); 

                TopLeft = new Point(m_RectTracker.Left + 4, m_RectTracker.Top);
                TopRight = new Point(m_RectTracker.Left + m_HeightTracker - 2, m_RectTracker.Top);
                BottomRight = new Point(m_RectTracker.Right - 6, m_RectTracker.Top + m_WidthTracker);
                BottomLeft = new Point(m_RectTracker.Left, m_RectTracker.Bottom);
                Rectangle rectTrackerFiller = new Rectangle(m_RectRange.Left, m_RectTracker.Top, 2, 3);
                Point[] poinArray3 = { TopLeft, TopRight, BottomRight, BottomLeft, TopLeft };
                // As in DrawHTracker, the thumb outline is written into m_pathTracker for hit
                // testing.
                m_pathTracker.Reset(); 
                m_pathTracker.AddPolygon(poinArray3);

                g.SmoothingMode = SmoothingMode.AntiAlias; 
                Shadow shShadow = new Shadow(m_pathTracker, Shadow.ShadowStyle.BottomRight);
                shShadow.Enabled = this.Enabled; 
                shShadow.Render(g);
                shShadow.Dispose();  

                g.SmoothingMode = SmoothingMode.AntiAlias; 
                using (SolidBrush bcoloralred = new SolidBrush(LMSColor.CoralRed))
                {
                    g.FillPolygon(bcoloralred, poinArray3); 
                }   
                g.DrawPolygon(pWhite, poinArray3); 
                using (SolidBrush brown = new SolidBrush(LMSColor.RedBrown))
                {
                    if (m_bMouseOver) 
                    { 
                        g.FillPolygon(brown, poinArray3); 
                        g.DrawPolygon(pWhite, poinArray3); 
                    }
                    if (m_bMouseDown) 
                    {                    
                        g.FillPolygon(brown, poinArray3);
                        g.DrawPolygon(pWhite, poinArray3);
                    }     

                    g.SmoothingMode = SmoothingMode.None; 
                    using (SolidBrush bwhite = new SolidBrush(lmsColor.GetWhite())) 
                    {
                        if (pos > m_RectRange.Left)
                        {
                            g.FillRectangle(bwhite, rectTrackerFiller);
                        }
                        g.FillRectangle(bwhite, rectFiller);
                    }
                }
            }
        }
        protected override void DrawVerticalTicks(Graphics g, Pen pen)
        {
            
        }
        protected override void DrawHorizontalTicks(Graphics g, Pen pen)
        {
           
        }
        /// <summary>
        /// Draws the range bar as a solid fill over m_RectRange, using the white that LMSColor
        /// gives for the current Enabled state.
        /// </summary>
        protected override void DrawRangeRect(Graphics g, Brush brush, Pen pen)
        {
            LMSColor lmsColor = new LMSColor(this.Enabled);
           
            using (SolidBrush bwhite = new SolidBrush(lmsColor.GetWhite()))
            {
                g.FillRectangle(bwhite, m_RectRange);
            }                    
        }
        protected override void DrawFocusRect(Graphics g, System.Drawing.Color color)
        {
        }
        /// <summary>
        /// Runs after the base has created the control; the cross-axis thickness is forced to 31
        /// only when Sizable is false, and otherwise the designer size is kept.
        /// </summary>
        protected override void OnCreateControl()
        {            
            base.OnCreateControl(); 
        
            if (this.Orientation == TrackbarOrientation.Horizontal) 
            {
                if (Size.Height != 31)
                {
                    if(!m_Sizable)
                    {
                        this.Size = new Size(this.Size.Width, 31); 
                    }
                }
            }
            else
            {
                if (Size.Width != 31)
                {
                    if(!m_Sizable)
                    {
                        this.Size = new Size(31, this.Size.Height); 
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds m_RectRange only while the base IsSizeable is false; Sizable decides separately
        /// whether the thickness is forced to 31.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            
            if (!this.IsSizeable)
            {                
                if (this.Orientation == TrackbarOrientation.Horizontal) 
                {
                    // Assigning Size here raises another resize, and on that pass the height is
                    // already 31, so this branch is skipped.
                    if (Size.Height != 31)
                    {
                        if(!m_Sizable)
                        {
                            this.Size = new Size(this.Size.Width, 31);
                        }
                    }
                    // Horizontal range bar: 2 pixels tall, vertically centred, inset by half the
                    // thumb width, then shrunk 3 more pixels per side (-7/2 truncates to -3).
                    // Height 31 and client width 200 give (3,13,193,2), then (6,13,187,2).
                    m_RectRange = new Rectangle(m_WidthTracker / 2, Convert.ToInt32((this.Height - m_HeightControlMax) / 2) - 1, this.ClientRectangle.Width - m_WidthTracker, m_HeightControlMax);
                    m_RectRange.Inflate(-m_WidthTracker / 2, 0);
                }
                else 
                {
                    if (Size.Width != 31)
                    {
                        if(!m_Sizable)
                        {
                            this.Size = new Size(31, this.Size.Height);
                        }
                    }
                    // Vertical range bar: 2 pixels wide starting at the horizontal middle, inset 3
                    // at each end and then 3 more. Width 31 and client height 200 give
                    // (15,3,2,193), then (15,6,2,187).
                    m_RectRange = new Rectangle(this.ClientRectangle.Left + this.Width / 2, this.ClientRectangle.Top + m_WidthTracker / 2, m_HeightControlMax, this.ClientRectangle.Height - m_WidthTracker);
                    m_RectRange.Inflate(0, -m_WidthTracker / 2);
                }
            }
        }
        /// <summary>
        /// A new value takes effect at the next resize or control creation; setting it does not
        /// resize the control by itself.
        /// </summary>
        [System.ComponentModel.Browsable(true)] 
        public bool Sizable
        {
            get
            {
                return this.m_Sizable;
            }
            set
            {
                this.m_Sizable = value; 
            }
        }
    }
}
