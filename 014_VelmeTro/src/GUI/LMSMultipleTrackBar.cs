/*
 * Draws and handles input for a slider with three integer values: a left (lower) range marker in
 * Value1, a tracker in Value2 and a right (upper) range marker in Value3. Each value maps to a
 * pixel position along m_RectRange through a pixels-per-unit step, which is computed from the
 * client size and the outer range. Horizontally, positions grow from the left edge; vertically,
 * they grow upward from the bottom edge. Value setters clamp the value, recompute pixel positions
 * and marker rectangles, raise change events and repaint, and the mouse, wheel and key handlers
 * all go through those setters. The mouse handlers hit-test against the rectangles left by the
 * last layout and paint, so input always follows what was last drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelmeTro.GUI;
using VelmeTro.Drawing;
using VelmeTro.General;

namespace VelmeTro.GUI
{
    /// <summary>
    /// Range slider built on RALVONOTrackBar: Value1 and Value3 bound a sub-range and Value2 moves
    /// inside it. In MinMaxTracker mode the tracker is hidden and the sub-range itself is filled.
    /// </summary>
    [ToolboxItemAttribute(true)]
    [System.Drawing.ToolboxBitmap(typeof(LMSMultipleTrackBar), "LMSMultipleTrackBar.bmp")]
    public class LMSMultipleTrackBar : RALVONOTrackBar
    {
        /// <summary>
        /// Area between the two markers, one pixel in from each. PositionRangeMarks recomputes it,
        /// and so does painting the right marker. It is filled in MinMaxTracker mode, and OnMouseUp
        /// uses it to detect inner-region clicks.
        /// </summary>
        public Rectangle LeftRightMarkerRect;
        /// <summary>
        /// Bounds of the two marker shapes, set by PositionRangeMarks from m_PixelPos1 and
        /// m_PixelPos3. The mouse handlers hit-test them inflated by 2 pixels on every side.
        /// </summary>
        protected Rectangle LeftMarkerRect, RightMarkerRect;

        /// <summary>
        /// Created with the control and exposed through MiddelRangePanel; this class neither adds
        /// it to Controls nor sizes it.
        /// </summary>
        protected RALVONOBufferedPanel m_BetweenLeftRightMarkPanel = new RALVONOBufferedPanel();
        /// <summary>
        /// Set by OnMouseDown when a press lands on a marker and cleared in OnMouseUp. While either
        /// flag is true, left-button moves drag that marker instead of the tracker.
        /// </summary>
        protected bool m_bHitLeftMarker, m_bHitRightMarker;

        protected bool m_bShowFocus = true;
        /// <summary>
        /// Backing field of MinMaxTracker: when true, the tracker and its filler are not drawn and
        /// the area between the markers is painted instead.
        /// </summary>
        protected bool m_bUseInRangeTracker = false;

        protected bool m_bHideLeftMarker = false;
        /// <summary>
        /// An Autopos marker cannot be grabbed and shows no resize cursor; its value changes only
        /// through the Value1/Value3 properties.
        /// </summary>
        protected bool m_bLeftMarkerAutopos = false;
        protected bool m_bRightMarkerAutopos = false;
        protected bool m_bHideRightMarker = false;
        /// <summary>
        /// Becomes true on the first Value3 assignment and never returns to false. It switches the
        /// Value1 setter from pushing Value3 up to clamping Value1 down.
        /// </summary>
        protected bool m_bValue3Set = false;

        protected int nHeight = 12;

        /// <summary>
        /// Pixels per value unit, used for Value1 and Value2; m_Value3Step does the same for
        /// Value3. It stays 0 until CalcStepSizeForValue_1 sees a non-empty range and a positive
        /// client size.
        /// </summary>
        protected double m_Value1Step = 0;		// the step size in pixels
        protected double m_Value3Step = 0;
        protected double m_MinorStep = 0;

        /// <summary>
        /// Pixel coordinates along the slider for Value1, Value2 and Value3. Horizontally they
        /// increase with the value. Vertically they decrease, because OuterMin1 sits at
        /// m_RectRange.Bottom.
        /// </summary>
        protected double m_PixelPos1;		// the top(left) pos
        protected double m_PixelPos2;		// the center(middle) pos
        protected double m_PixelPos3;		// the bottom(right) pos

        protected int m_Value1, m_Value2, m_Value3;	// the inner and outer values integer
        /// <summary>
        /// m_dValue2 receives the tracker value computed by GetInnem_RectRangeValue, after clamping
        /// and optional rounding and before the cast to int.
        /// </summary>
        protected double m_dValue1, m_dValue2, m_dValue3;		// the inner and outer values double

        /// <summary>
        /// Outer bounds of Value1 and Value3. Each OuterMin/OuterMax property writes the matching
        /// field in both pairs, so the two ranges stay equal when set through the properties. The
        /// inner pair backs InnerMin and InnerMax.
        /// </summary>
        protected int m_InnerMax1, m_InnerMin1, m_OuterMax1, m_OuterMin1;
        protected int m_InnerMax2, m_InnerMin2, m_OuterMax2, m_OuterMin2;

        /// <summary>
        /// Band colours drawn above the right marker and below the left marker while
        /// BackgroundTwoColorMode is on.
        /// </summary>
        protected Color m_cMaxColor = Color.White;
        protected Color m_cMinColor = Color.Black;

        /// <summary>
        /// Reset to the origin on every mouse down.
        /// </summary>
        protected Point m_SavedPos = new Point(0, 0);
        protected Bitmap m_RangeBitmap;
        protected Bitmap m_BackroundBitmap;

        protected bool m_bBackgroundTwoColorMode = false;

        /// <summary>
        /// Background bands outside the markers in two-colour mode; PositionRangeMarks sets them
        /// from the marker rectangles.
        /// </summary>
        protected Rectangle MaxColorRect;
        protected Rectangle MinColorRect;

        /// <summary>
        /// Starts horizontal with tick marks off and empty marker rectangles. The markers get real
        /// bounds only once OnResize, a value setter or an orientation change runs
        /// PositionRangeMarks.
        /// </summary>
        public LMSMultipleTrackBar()
        {
            m_bShowTicks = false;
  
            this.Orientation = System.Windows.Forms.Orientation.Horizontal;
            LeftMarkerRect = System.Drawing.Rectangle.Empty;
            RightMarkerRect = System.Drawing.Rectangle.Empty;

            m_bHitLeftMarker = m_bHitRightMarker = false;

            nHeight = 12;

            // All three pixel positions start at m_WidthTracker, so until the first layout pass
            // the markers and tracker coincide.
            m_PixelPos1 =
            m_PixelPos2 =
            m_PixelPos3 = m_WidthTracker;

            MaxColorRect = System.Drawing.Rectangle.Empty;
            MinColorRect = System.Drawing.Rectangle.Empty;
        }

        #region Event

        /// <summary>
        /// The value events fire from the property setters only when the stored integer changes;
        /// Value2WithoutEvent changes Value2 without raising an event.
        /// </summary>
        public event EventHandler EventValue1Changed;
        public event EventHandler EventValue2Changed;
        public event EventHandler EventValue3Changed;
        /// <summary>
        /// Raised from OnMouseUp: Inner for a release between the markers, Outer for one elsewhere
        /// inside RangeRect. The sender passes the MouseEventArgs as the EventArgs, so handlers can
        /// cast it to read the position and button.
        /// </summary>
        public event EventHandler EventOuterRegionClicked;
        public event EventHandler EventInnerRegionClicked;

        /// <summary>
        /// The delegate is copied to a local before the null test, so a handler removed between the
        /// test and the call cannot cause a null invocation.
        /// </summary>
        protected void InnerRegionClicked(MouseEventArgs e)
        {
            EventHandler eh = EventInnerRegionClicked;
            if (eh != null)
                eh(this, e);
        }
        protected void OuterRegionClicked(MouseEventArgs e)
        {
            EventHandler eh = EventOuterRegionClicked;
            if (eh != null)
                eh(this, e);
        }

        /// <summary>
        /// Virtual so a subclass can extend the notification; the versions here raise the matching
        /// event with empty EventArgs.
        /// </summary>
        protected virtual void Value1Changed()
        {
            EventHandler eh = EventValue1Changed;
            if (eh != null)
                eh(this, new EventArgs());
        }
        protected virtual void Value2Changed()
        {
            EventHandler eh = EventValue2Changed;
            if (eh != null)
                eh(this, new EventArgs());
        }
        protected virtual void Value3Changed()
        {
            EventHandler eh = EventValue3Changed;
            if (eh != null)
                eh(this, new EventArgs());
        }

        #endregion Event

        /// <summary>
        /// Resizing changes the pixel length of the slider, so both step sizes are recomputed
        /// first. Pixel positions and marker rectangles are then derived from the new steps; the
        /// reverse order would lay out the markers at the old scale.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            CalcStepSizeForValue_1();
            CalcStepSizeForValue_3();
            SetValue1PixelPos(m_Value1);
            SetValue1PixelPos(m_Value3);
            // SetValue2PixelPos also recomputes m_PixelPos1 and m_PixelPos3, so it must run before
            // PositionRangeMarks reads them.
            SetValue2PixelPos(m_Value2);
            PositionRangeMarks();
        }

        #region Paint

        /// <summary>
        /// Draw the LMSMultipleTrackBar
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing order sets the layering, with the markers last so they sit on top of
            // everything else. Any exception is caught and dropped, which leaves whatever was
            // already painted for this frame.
            try
            {
                RALVONOColor Color = new RALVONOColor(this.Enabled);
                Graphics g = e.Graphics;
                Rectangle ClientRect = this.ClientRectangle;

                // draw BackGround
                SolidBrush sb = new SolidBrush(GUIRender.NewStyle ? RALVONOColor.AgateGray : Color.GetDustyGray());
                g.FillRectangle(sb, m_RectRange);
                sb.Dispose();
                if (BackroundImage != null)
                    g.DrawImage(BackroundImage, m_RectRange);

                // MaxColorRect and MinColorRect come from PositionRangeMarks, so the two bands
                // follow the markers.
                if (BackgroundTwoColorMode)
                {
                    using (SolidBrush maxb = new SolidBrush(MaxColor))
                        g.FillRectangle(maxb, this.MaxColorRect);
                    using (SolidBrush minb = new SolidBrush(MinColor))
                        g.FillRectangle(minb, this.MinColorRect);
                }

                Pen p = new Pen(Color.GetBlackBlue());
                // Width and Height minus 1 keep the outline inside m_RectRange, because
                // DrawRectangle covers one pixel beyond the given size.
                g.DrawRectangle(p, m_RectRange.X, m_RectRange.Y, m_RectRange.Width - 1, m_RectRange.Height - 1);
                p.Dispose();

                if (this.Focused && m_bShowFocus)
                {
                    // The focus frame uses the whole control bounds, not m_RectRange. It is drawn
                    // only while the control has focus and ShowFocusRect is set.
                    Rectangle FocusRect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    Draw.RoundedRectangle(g, RALVONOColor.CoralRed, FocusRect, new Size(3, 3));
                }

                // The filler runs up to the tracker's pixel position and, like the tracker, is
                // skipped in MinMaxTracker mode.
                if (this.ColorFiller && !this.MinMaxTracker)
                {
                    if (m_bUseGradientFillColor)
                        DrawFiller(g, (int)m_PixelPos2);
                    else
                        DrawFiller(g, (int)m_PixelPos2);
                }

                if (!this.MinMaxTracker)
                {
                    if (this.Orientation == Orientation.Horizontal)
                        DrawHTracker(g, (int)m_PixelPos2);
                    else
                        DrawVTracker(g, (int)m_PixelPos2);
                }

                DrawRangeMarks(g);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws each visible marker as a closed four-point polygon built from its rectangle, the
        /// right one mirroring the left. It fills the polygon dark, outlines it in white and, in
        /// MinMaxTracker mode, fills the space between the markers.
        /// </summary>
        private void DrawRangeMarks(Graphics g)
        {
            if (!m_bHideLeftMarker)
            {
                Point p1, p2, p3, p4;
                if (this.Orientation == Orientation.Horizontal)
                {
                    p1 = new Point(this.LeftMarkerRect.Left, this.LeftMarkerRect.Bottom);
                    p2 = new Point(this.LeftMarkerRect.Left, this.LeftMarkerRect.Bottom - this.LeftMarkerRect.Height / 2);
                    p3 = new Point(this.LeftMarkerRect.Left + (m_WidthTracker / 2), this.LeftMarkerRect.Top);
                    p4 = new Point(this.LeftMarkerRect.Left + (m_WidthTracker / 2), this.LeftMarkerRect.Bottom);
                }
                else
                {
                    p1 = new Point(this.LeftMarkerRect.Right, this.LeftMarkerRect.Top);
                    p2 = new Point(this.LeftMarkerRect.Right, this.LeftMarkerRect.Bottom);
                    p3 = new Point(this.LeftMarkerRect.Left + (m_WidthTracker / 2), this.LeftMarkerRect.Bottom);
                    p4 = new Point(this.LeftMarkerRect.Left, this.LeftMarkerRect.Top);
                }

                // The first point is repeated so the outline closes explicitly.
                Point[] Mark = { p1, p2, p3, p4, p1 };

                System.Drawing.Drawing2D.GraphicsPath Path = new System.Drawing.Drawing2D.GraphicsPath();
                Path.AddPolygon(Mark);

                // No drop shadow is drawn while the tracker value equals the marker value, that
                // is, while the tracker sits on the marker.
                if (Value2 != Value1)
                {
                    Shadow Shadow = new Shadow(Path, Shadow.ShadowStyle.BottomRight);
                    Shadow.Enabled = this.Enabled;
                    Shadow.Render(g);
                }
                
                // Antialiasing is switched off so the outline lands on whole pixels. The setting
                // stays on g for everything drawn later in this paint.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                RALVONOColor Color = new RALVONOColor();
                using (Pen BluePen1 = new Pen(Color.GetWhite()))
				{
					BluePen1.Width = 1;

					// Create solid brush.
                    using (System.Drawing.SolidBrush blueBrush = new System.Drawing.SolidBrush(Color.GetBlackBlue()))
                        g.FillPolygon(blueBrush, Mark);

                    g.DrawPolygon(BluePen1, Mark);
                    Path.Dispose();
                }
            }

            if (!m_bHideRightMarker)
            {
                Point p1, p2, p3, p4;
                if (this.Orientation == Orientation.Horizontal)
                {
                    p1 = new Point(this.RightMarkerRect.Left, this.RightMarkerRect.Bottom);
                    p2 = new Point(this.RightMarkerRect.Left, this.RightMarkerRect.Top);
                    p3 = new Point(this.RightMarkerRect.Right, this.RightMarkerRect.Bottom - this.RightMarkerRect.Height / 2);
                    p4 = new Point(this.RightMarkerRect.Right, this.RightMarkerRect.Bottom);

                    // LeftRightMarkerRect is rebuilt with the same formula as in
                    // PositionRangeMarks, so the MinMaxTracker fill below uses the current marker
                    // rectangles.
                    this.LeftRightMarkerRect.Location = new Point(this.LeftMarkerRect.Right + 1, this.m_RectRange.Top + 1);
                    this.LeftRightMarkerRect.Size = new Size(this.RightMarkerRect.Left - (this.LeftMarkerRect.Right + 1), this.m_RectRange.Height - 2);
                }
                else
                {
                    p1 = new Point(this.RightMarkerRect.Right, this.RightMarkerRect.Bottom);
                    p2 = new Point(this.RightMarkerRect.Right, this.RightMarkerRect.Top);
                    p3 = new Point(this.RightMarkerRect.Right - this.RightMarkerRect.Width / 2, this.RightMarkerRect.Top);
                    p4 = new Point(this.RightMarkerRect.Left, this.RightMarkerRect.Bottom);

                    this.LeftRightMarkerRect.Location = new Point(this.m_RectRange.Left + 1, this.RightMarkerRect.Bottom + 1);
                    this.LeftRightMarkerRect.Size = new Size(this.m_RectRange.Width - 2, this.LeftMarkerRect.Top - (this.RightMarkerRect.Bottom + 1));
                }

                Point[] Mark = { p1, p2, p3, p4, p1 };

                System.Drawing.Drawing2D.GraphicsPath Path = new System.Drawing.Drawing2D.GraphicsPath();
                Path.AddPolygon(Mark);
                
                // Mirrors the left marker: there is no shadow while Value2 equals Value3.
                if (Value2 != Value3)
                {
                    Shadow Shadow = new Shadow(Path, Shadow.ShadowStyle.BottomRight);
                    Shadow.Enabled = this.Enabled;
                    Shadow.Render(g);
                    Shadow.Dispose();
                }
                
                RALVONOColor Color = new RALVONOColor();
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                using (Pen BluePen1 = new Pen(Color.GetWhite()))
                {
                    BluePen1.Width = 1;

                    // Create solid brush.
                    using (System.Drawing.SolidBrush blueBrush = new System.Drawing.SolidBrush(Color.GetBlackBlue()))
                        g.FillPolygon(blueBrush, Mark);

                    g.DrawPolygon(BluePen1, Mark);
                }
                Path.Dispose();
            }

            // In MinMaxTracker mode the area between the markers takes the tracker's place:
            // RangeImage is stretched over it if set, otherwise it is filled with FillColor.
            if (MinMaxTracker)
            {
                if (m_RangeBitmap != null)
                    g.DrawImage(m_RangeBitmap, LeftRightMarkerRect);
                // create a solid drawing brush of the specified color
                else
                {
                    using (SolidBrush backBrush = new SolidBrush(FillColor))
                    {
                        // fill the rectangle using the background brush
                        g.FillRectangle(backBrush, LeftRightMarkerRect);
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the marker and band rectangles from m_PixelPos1 and m_PixelPos3, which must
        /// already be current. Example with m_PixelPos1 = 50, m_PixelPos3 = 150 and a tracker width
        /// of 10: the markers span 45–50 and 150–155, and LeftRightMarkerRect starts at 51 with
        /// width 99.
        /// </summary>
        private void PositionRangeMarks()
        {         
            if (this.Orientation == Orientation.Horizontal)
            {
                this.LeftMarkerRect = new System.Drawing.Rectangle((int)m_PixelPos1 - (m_WidthTracker / 2), m_RectRange.Top + 2, m_WidthTracker / 2, m_HeightTracker);
                this.RightMarkerRect = new System.Drawing.Rectangle((int)m_PixelPos3, m_RectRange.Top + 2, m_WidthTracker / 2, m_HeightTracker);                 
                this.LeftRightMarkerRect.Location = new Point(this.LeftMarkerRect.Right + 1, this.m_RectRange.Top + 1);
                this.LeftRightMarkerRect.Size = new Size(this.RightMarkerRect.Left - (this.LeftMarkerRect.Right + 1), this.m_RectRange.Height - 2);
                this.MaxColorRect = new System.Drawing.Rectangle(this.RightMarkerRect.X, this.m_RectRange.Top, this.m_RectRange.Right - this.RightMarkerRect.X, this.m_RectRange.Height);
                this.MinColorRect = new System.Drawing.Rectangle(this.m_RectRange.Left, this.m_RectRange.Top, this.LeftMarkerRect.Right, this.m_RectRange.Height); 
            }
            else
            {
                // Vertically values grow upward, so the lower marker hangs below m_PixelPos1 and
                // the upper marker ends at m_PixelPos3. The inner area runs from just below the
                // upper marker down to the top of the lower one.
                this.LeftMarkerRect = new System.Drawing.Rectangle(this.m_RectRange.Left + 1, (int)m_PixelPos1, m_WidthTracker, m_HeightTracker / 2);
                this.RightMarkerRect = new System.Drawing.Rectangle(this.m_RectRange.Left + 1, (int)m_PixelPos3 - (m_HeightTracker / 2), m_WidthTracker, m_HeightTracker / 2);
                this.LeftRightMarkerRect.Location = new Point(this.m_RectRange.Left + 1, this.RightMarkerRect.Bottom + 1);
                this.LeftRightMarkerRect.Size = new Size(this.m_RectRange.Width - 2, this.LeftMarkerRect.Top - (this.RightMarkerRect.Bottom + 1));    
                // MaxColorRect starts at the top of the range and reaches toward the upper marker;
                // MinColorRect runs from the lower marker to the bottom.
                this.MaxColorRect = new System.Drawing.Rectangle(this.m_RectRange.Left, this.m_RectRange.Top, this.m_RectRange.Width, this.RightMarkerRect.Y);
                this.MinColorRect = new System.Drawing.Rectangle(this.m_RectRange.Left, this.LeftMarkerRect.Top, this.m_RectRange.Width, this.m_RectRange.Bottom - this.LeftMarkerRect.Top); 
            }
        }

        /// <summary>
        /// Besides drawing, this stores m_TrackerPosition and m_RectTracker, which the mouse
        /// handlers use for hit-testing, so the tracker's hit area is the one from the last paint.
        /// The shape is a pentagon with its tip at the top, centred on pos.
        /// </summary>
        protected override void DrawHTracker(Graphics g, int pos)
        {
            m_TrackerPosition = pos - (m_WidthTracker / 2);
            m_RectTracker = new System.Drawing.Rectangle(m_TrackerPosition, m_RectRange.Top + 2, m_WidthTracker, m_HeightTracker);

            Point p1 = new Point(m_RectTracker.Left, m_RectTracker.Bottom);
            Point p2 = new Point(m_RectTracker.Left, m_RectTracker.Bottom - m_RectTracker.Height / 2);
            Point p3 = new Point(m_RectTracker.Left + m_RectTracker.Width / 2, m_RectTracker.Top);
            Point p4 = new Point(m_RectTracker.Right, m_RectTracker.Bottom - m_RectTracker.Height / 2);
            Point p5 = new Point(m_RectTracker.Right, m_RectTracker.Bottom);
            Point[] Mark = { p1, p2, p3, p4, p5, p1 };

            System.Drawing.Drawing2D.GraphicsPath Path = new System.Drawing.Drawing2D.GraphicsPath();
            Path.AddPolygon(Mark);

            if (!GUIRender.NewStyle)
            {
                Shadow Shadow = new Shadow(Path, Shadow.ShadowStyle.BottomRight);
                Shadow.Enabled = this.Enabled;
                Shadow.Render(g);
                Shadow.Dispose();
            }

            // Point is a struct, so these shifts change only the locals. Mark keeps the unshifted
            // points, and the highlight lines drawn later sit one pixel inside the outline.
            p2.X += 1;
            p3.Y += 1;
            p4.X -= 1;
            
            RALVONOColor Color = new RALVONOColor();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            using (Pen BluePen1 = new Pen(Color.GetWhite()))
            {
                BluePen1.Width = 1;

                using (SolidBrush blueBrush = new SolidBrush(Color.GetBlackBlue()))
                    g.FillPolygon(blueBrush, Mark);
                g.DrawPolygon(BluePen1, Mark);

                // Hover and press both repaint the shape red-brown. A press also draws white lines
                // along the base and both slanted edges, with the base raised one pixel to stay
                // inside the fill.
                using (SolidBrush RedBrush = new SolidBrush(RALVONOColor.RedBrown))
                {
                    if (m_bMouseOver)
                    {						
                        g.FillPolygon(RedBrush, Mark);
                        g.DrawPolygon(BluePen1, Mark);
                    }

                    using (Pen BluePen2 = new Pen(Color.GetAgateGray()))
                    {
                        g.DrawLine(BluePen2, p2, p3);
                        g.DrawLine(BluePen2, p4, p3);
                    }
                
                    if (m_bMouseDown)
                    {
                        g.FillPolygon(RedBrush, Mark);
                        g.DrawPolygon(BluePen1, Mark);

                        p1.Y -= 1;
                        p5.Y -= 1;

                        g.DrawLine(BluePen1, p1, p5);
                        g.DrawLine(BluePen1, p2, p3);
                        g.DrawLine(BluePen1, p4, p3);
                    }
                }
            }
            Path.Dispose();
        }

        /// <summary>
        /// Vertical variant: an arrow pointing left, with its tip at the left edge of the tracker
        /// rectangle at height pos. The top is pos minus half of m_WidthTracker, which matches the
        /// centre OnMouseDown uses when a vertical drag starts.
        /// </summary>
        protected override void DrawVTracker(Graphics g, int pos)
        {
            int m_nTPos = pos - (m_WidthTracker / 2);
            m_RectTracker = new System.Drawing.Rectangle(m_RectRange.Left + 1, m_nTPos, m_WidthTracker, m_HeightTracker);

            Point p1 = new Point(m_RectTracker.Right, m_RectTracker.Top);
            Point p2 = new Point(m_RectTracker.Right - m_RectTracker.Height / 2, m_RectTracker.Top);
            Point p3 = new Point(m_RectTracker.Left, pos);
            Point p4 = new Point(m_RectTracker.Right - m_RectTracker.Height / 2, m_RectTracker.Bottom);
            Point p5 = new Point(m_RectTracker.Right, m_RectTracker.Bottom);
            Point[] Mark = { p1, p2, p3, p4, p5, p1 };

            System.Drawing.Drawing2D.GraphicsPath Path = new System.Drawing.Drawing2D.GraphicsPath();
            Path.AddPolygon(Mark);
            
            if (!GUIRender.NewStyle)
            {
                Shadow Shadow = new Shadow(Path, Shadow.ShadowStyle.BottomRight);
                Shadow.Enabled = this.Enabled;
                Shadow.Render(g);
                Shadow.Dispose();
            }
            
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            // Same one-pixel inset of the local points as in DrawHTracker; Mark is unaffected.
            p2.Y += 1;
            p3.X += 1;
            p4.Y -= 1;
            RALVONOColor Color = new RALVONOColor();
            using (SolidBrush blueBrush = new SolidBrush(Color.GetBlackBlue()))
                g.FillPolygon(blueBrush, Mark);
            using (Pen BluePen1 = new Pen(Color.GetWhite()))
            {
                g.DrawPolygon(BluePen1, Mark);
                if (m_bMouseOver)
                {
                    using (SolidBrush RedBrush = new SolidBrush(RALVONOColor.RedBrown))
                    {
                        g.FillPolygon(RedBrush, Mark);
                    }
                    g.DrawPolygon(BluePen1, Mark);
                }
                using (Pen BluePen2 = new Pen(Color.GetAgateGray()))
                {
                    g.DrawLine(BluePen2, p2, p3);
                    g.DrawLine(BluePen2, p4, p3);
                }
                if (m_bMouseDown)
                {
                    using (SolidBrush RedBrush = new SolidBrush(RALVONOColor.RedBrown))
                    {
                        g.FillPolygon(RedBrush, Mark);
                    }
                    g.DrawPolygon(BluePen1, Mark);
                    // Moving the right-hand points left by one keeps the pressed-state line inside
                    // the polygon.
                    p1.X -= 1;
                    p5.X -= 1;
                    g.DrawLine(BluePen1, p1, p5);
                    g.DrawLine(BluePen1, p2, p3);
                    g.DrawLine(BluePen1, p4, p3);
                }
            }
            Path.Dispose();
        }

        #endregion Paint

        // Called when orientation is changed
        protected override void OnOrientationChanged()
        {
            // Marker rectangles depend on orientation, so they are rebuilt after the base class
            // has handled the change.
            base.OnOrientationChanged();
            PositionRangeMarks();
        }

        #region Mouse & Keys

        /// <summary>
        /// Decides what a left press grabs. The left marker is tested first, then the right marker,
        /// then the tracker, and a press anywhere else jumps Value2 to the pointer. When the
        /// inflated marker areas overlap, the left marker wins.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_SavedPos = new Point(0, 0);

            // Other buttons do nothing here; the right button is handled in OnMouseUp.
            if (e.Button != MouseButtons.Left)
                return;

            Rectangle RectLeft = new Rectangle(LeftMarkerRect.Location, LeftMarkerRect.Size);
            RectLeft.Inflate(2, 2);
            Rectangle RectRight = new Rectangle(RightMarkerRect.Location, RightMarkerRect.Size);
            RectRight.Inflate(2, 2);

            // A hidden or Autopos marker cannot be grabbed, so a press on it falls through to the
            // tracker and jump checks.
            if (RectLeft.Contains(new Point(e.X, e.Y)) && !m_bHideLeftMarker && !m_bLeftMarkerAutopos)
            {
                m_bHitLeftMarker = true;

                // Offset from the grab point to the marker centre along the slider. Mouse-move adds
                // it back, so the marker doesn't jump to the cursor when dragging starts.
                if (this.Orientation == Orientation.Horizontal)
                    offset = LeftMarkerRect.Left + LeftMarkerRect.Width / 2 - e.X;
                else
                    offset = LeftMarkerRect.Top + LeftMarkerRect.Height / 2 - e.Y;
            }
            else if (RectRight.Contains(new Point(e.X, e.Y)) && !m_bHideRightMarker && !m_bRightMarkerAutopos)
            {
                m_bHitRightMarker = true;

                if (this.Orientation == Orientation.Horizontal)
                    offset = RightMarkerRect.Left + RightMarkerRect.Width / 2 - e.X;
                else
                    offset = RightMarkerRect.Top + RightMarkerRect.Height / 2 - e.Y;
            }

            // A press on neither the tracker nor a marker moves the tracker straight to the
            // pointer, and GetInnem_RectRangeValue keeps the result within Value1..Value3. Capture
            // is released so later moves do not start a tracker drag, and Update paints at once.
            if (!m_RectTracker.Contains(new Point(e.X, e.Y)) && (!m_bHitLeftMarker && !m_bHitRightMarker) )
            {
                if (this.Orientation == Orientation.Horizontal)
                {
                    this.Cursor = Cursors.SizeWE;
                    Value2 = (int)GetInnem_RectRangeValue(e.X);
                }
                else
                {
                    this.Cursor = Cursors.SizeNS;
                    Value2 = (int)GetInnem_RectRangeValue(e.Y);
                }	

                this.Capture = false;
                this.Invalidate();
                this.Update();
                return;
            }

            // Reached only for a press on the tracker. m_bMouseDown selects the pressed drawing
            // and freezes the hover test in OnMouseMove.
            if (!m_bHitLeftMarker && !m_bHitRightMarker)
            {
                m_bMouseDown = true;

                if (this.Orientation == Orientation.Horizontal)
                {
                    this.Cursor = Cursors.SizeWE;
                    int x = m_RectTracker.Left + m_WidthTracker / 2;
                    offset = x - e.X;
                }
                else
                {
                    this.Cursor = Cursors.SizeNS;
                    // As horizontally, the offset is centre minus mouse.
                    int y = m_RectTracker.Top + m_WidthTracker / 2;
                    offset = y - e.Y;
                }
            }
        }

        /// <summary>
        /// Without a button, this gives hover and cursor feedback. With the left button, it drags:
        /// a grabbed marker through Value1/Value3, or a captured tracker through Value2, each at
        /// the pointer plus the offset saved on mouse down.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            m_bMouseOver = false;
            bool bRepaint = false;

            Rectangle RectLeft = new Rectangle(LeftMarkerRect.Location, LeftMarkerRect.Size);
            RectLeft.Inflate(2, 2);
            Rectangle RectRight = new Rectangle(RightMarkerRect.Location, RightMarkerRect.Size);
            RectRight.Inflate(2, 2);

            // Shows the resize cursor over any marker that is not Autopos; everywhere else
            // CursorUser is restored.
            if (e.Button != MouseButtons.Left)
            {
                if (RectLeft.Contains(new Point(e.X, e.Y)) && !m_bLeftMarkerAutopos)
                {
                    if (this.Orientation == Orientation.Horizontal)
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                    else
                    {
                        this.Cursor = Cursors.SizeNS;
                    }	
                }
                else if (RectRight.Contains(new Point(e.X, e.Y)) && !m_bRightMarkerAutopos)
                {
                    if (this.Orientation == Orientation.Horizontal)
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                    else
                    {
                        this.Cursor = Cursors.SizeNS;
                    }	
                }
                else
                    this.Cursor = CursorUser;
            }
            
            if (e.Button == MouseButtons.Left)
            {
                if (m_bHitLeftMarker && !m_bHideLeftMarker)
                {
                    if (this.Orientation == Orientation.Horizontal)
                    {
                        // At or past the range edge the offset is dropped and the raw coordinate
                        // is used, so the marker can reach the end value;
                        // GetOutem_RectRangeValue_1 clamps anything beyond.
                        if (e.X <= m_RectRange.Left)
                            offset = 0;

                        if (e.X <= m_RectRange.Left)
                            offset = 0;

                        // The int cast truncates, so 30.9 becomes 30. The setter then clamps
                        // against Value3, moves the markers and raises EventValue1Changed if the
                        // value changed.
                        Value1 = (int)GetOutem_RectRangeValue_1(e.X + offset);
                    }
                    else
                    {
                        if (e.Y >= m_RectRange.Bottom)
                            offset = 0;

                        if (e.Y <= m_RectRange.Top)
                            offset = 0;

                        Value1 = (int)GetOutem_RectRangeValue_1(e.Y + offset);
                    }
                }
                else if (m_bHitRightMarker && !m_bHideRightMarker)
                {
                    if (this.Orientation == Orientation.Horizontal)
                    {
                        if (e.X >= m_RectRange.Right)
                            offset = 0;

                        if (e.X <= m_RectRange.Left)
                            offset = 0;

                        // Right-marker drags mirror the left one through Value3, whose setter
                        // keeps the value at or above Value1.
                        Value3 = (int)GetOutem_RectRangeValue_3(e.X + offset);
                    }
                    else
                    {
                        if (e.Y >= m_RectRange.Bottom)
                            offset = 0;

                        if (e.Y <= m_RectRange.Top)
                            offset = 0;

                        Value3 = (int)GetOutem_RectRangeValue_3(e.Y + offset);
                    }
                }
                else 
                    this.Cursor = CursorUser;
            }

            // Unless the tracker is pressed, hover is re-evaluated against the last painted
            // tracker rectangle, and a repaint is requested either way.
            if (!m_bMouseDown)
            {
                if (m_RectTracker.Contains(new Point(e.X, e.Y)))
                {
                    m_bMouseOver = true;
                    bRepaint = true;								
                }
                else
                {
                    m_bMouseOver = false;
                    bRepaint = true;								
                }
            }

            if (!this.Capture)
                bRepaint = true;

            // Without the left button only the hover repaint is needed, so the method returns
            // before SendScrollEvent.
            if (e.Button != MouseButtons.Left)
            {
                if (bRepaint)
                    this.Invalidate();

                return;
            }

            // A tracker drag needs capture, which the jump branch of OnMouseDown releases. Marker
            // drags are excluded because they were handled above.
            if ((this.Capture) && (e.Button == MouseButtons.Left) && (!m_bHitLeftMarker) && (!m_bHitRightMarker) )
            {
                Rectangle ClientRect = this.ClientRectangle;

                if (this.Orientation == Orientation.Horizontal)
                {
                    if (e.X <= m_RectRange.Left)
                        offset = 0;

                    if (e.X >= m_RectRange.Right)
                        offset = 0;

                    Value2 = (int)GetInnem_RectRangeValue(e.X + offset);
                }
                else
                {
                    if (e.Y >= m_RectRange.Bottom)
                        offset = 0;

                    if (e.Y <= m_RectRange.Top)
                        offset = 0;

                    Value2 = (int)GetInnem_RectRangeValue(e.Y + offset);
                }

                bRepaint = true;
            }

            if (bRepaint)
            {
                this.Invalidate();
                this.Update();
            }

            // Reached on every left-button move, marker drags included, so scroll notifications
            // follow the pointer.
            SendScrollEvent();
        }

        /// <summary>
        /// Ends any drag and classifies the release. A right click with a context menu shows the
        /// menu and returns before the drag flags are cleared. Any other release that does not end
        /// a marker drag raises the inner or outer region event, depending on where it happened.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && m_ContextMenu != null)
            {
                m_ContextMenu.Show(this, new Point(e.X, e.Y));

                return;
            }
            if (m_bHitLeftMarker && e.Button == MouseButtons.Left)
            {
                this.Invalidate();
            }
            else if (m_bHitRightMarker && e.Button == MouseButtons.Left)
            {
                this.Invalidate();
            }
            else if (this.LeftRightMarkerRect.Contains(new Point(e.X, e.Y)))
            {
                InnerRegionClicked(e);
            }
            else if (this.RangeRect.Contains(new Point(e.X, e.Y)))
            {
                OuterRegionClicked(e);
            }

            // Clears offset when the release is at or beyond a range edge, matching the move
            // handler.
            if (this.Orientation == Orientation.Horizontal)
            {
                if (e.X <= m_RectRange.Left)
                    offset = 0;

                if (e.X >= m_RectRange.Right)
                    offset = 0;
            }
            else
            {
                if (e.Y >= m_RectRange.Bottom)
                    offset = 0;

                if (e.Y <= m_RectRange.Top)
                    offset = 0;
            }

            if (m_bMouseDown)
                m_bMouseDown = false;

            // All drag state is cleared here, so the next OnMouseMove only does hover handling
            // until a new press.
            this.Capture = false;
            m_bHitLeftMarker = false;
            m_bHitRightMarker = false;

            this.Invalidate();
        }

        /// <summary>
        /// Every wheel event moves Value2 by 10 units, whatever the size of Delta, then clamps the
        /// result to Value1..Value3. Example: Value2 95 with Value3 100 and a wheel-up gives 105,
        /// which is clamped to 100.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            int v = this.Value2;
            if (e.Delta > 0)
            {
                v += 10;
            }
            else
            {
                v -= 10;
            }

            v = Math.Max(v, this.Value1);
            v = Math.Min(v, this.Value3);

            this.Value2 = v;
            this.Invalidate();
            SendScrollEvent();
        }

        /// <summary>
        /// Arrow keys step by SmallChange and Page Up/Down by LargeChange; Home and End go to the
        /// outer bounds. KeyData includes modifiers, so combinations such as Shift+Left are not
        /// recognised.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            bool bKeyRecognized = false;
            int nPos = this.Value2;

            if ((e.KeyData == System.Windows.Forms.Keys.Left) || (e.KeyData == System.Windows.Forms.Keys.Down) )
            {
                nPos -= SmallChange;
                bKeyRecognized = true;
            }

            if ((e.KeyData == System.Windows.Forms.Keys.Right) || (e.KeyData == System.Windows.Forms.Keys.Up))
            {
                nPos += SmallChange;
                bKeyRecognized = true;
            }

            if ( e.KeyData == System.Windows.Forms.Keys.Prior)
            {
                nPos -= LargeChange;
                bKeyRecognized = true;
            }

            if (e.KeyData == System.Windows.Forms.Keys.Next)
            {
                nPos += LargeChange;
                bKeyRecognized = true;
            }

            if (e.KeyData == System.Windows.Forms.Keys.Home)
            {
                nPos = this.OuterMin2;
                bKeyRecognized = true;
            }

            if (e.KeyData == System.Windows.Forms.Keys.End)
            {
                nPos = this.OuterMax2;
                bKeyRecognized = true;
            }

            if (bKeyRecognized)
            {
                // The clamp to Value1..Value3 means Home ends on Value1 and End on Value3, since
                // Value1 and Value3 never lie outside the outer range.
                nPos = Math.Max(this.Value1, nPos);
                nPos = Math.Min(this.Value3, nPos);
                this.Value2 = nPos;

                SetValue2PixelPos(nPos);
            }
            // The repaint and scroll notification run for unrecognised keys too.
            this.Invalidate();
            SendScrollEvent();
        }

        /// <summary>
        /// Converts a pointer coordinate into a tracker value, and as a side effect updates
        /// m_dValue2 and m_PixelPos2. Horizontally the value is OuterMin1 + (x − m_RectRange.Left)
        /// / m_Value1Step. Example: Left 10, step 2, OuterMin1 0 and x 71 give 30.5, which becomes
        /// 30 when m_bUseInteger is set, because Math.Round rounds halves to even.
        /// </summary>
        protected virtual double GetInnem_RectRangeValue(int position)
        {
            double v = 0.0;

            // An empty or inverted outer range leaves the step at 0, so the division is skipped
            // and OuterMax1 is returned.
            if (this.OuterMin1 >= this.OuterMax1)
                return (this.OuterMax1);

            if (this.Orientation == Orientation.Horizontal)
            {
                v = OuterMin1 + (position - m_RectRange.Left) / m_Value1Step;
            }
            else
            {
                v = OuterMin1 + (m_RectRange.Bottom - position) / m_Value1Step;
            }

            v = Math.Max((double)this.Value1, v);
            v = Math.Min((double)this.Value3, v);

            if (m_bUseInteger)
                v = Math.Round((double)v, 0);

            m_dValue2 = v;
            // The pixel position is derived from the clamped and possibly rounded value rather
            // than the raw pointer, so the tracker snaps to whole values when rounding is on.
            if (this.Orientation == Orientation.Horizontal)
            {
                m_PixelPos2 = this.m_RectRange.Left + (m_dValue2 - this.OuterMin1) * m_Value1Step;
            }
            else
            {
                m_PixelPos2 = this.m_RectRange.Bottom - (m_dValue2 - this.OuterMin1) * m_Value1Step;
            }

            m_PixelPos2 = Math.Max(m_PixelPos2, m_PixelPos1);
            m_PixelPos2 = Math.Min(m_PixelPos2, m_PixelPos3);

            return v;
        }

        /// <summary>
        /// Inverse mapping for the left marker. It clamps only to the outer range and leaves the
        /// Value1 ≤ Value3 rule to the Value1 setter.
        /// </summary>
        protected virtual double GetOutem_RectRangeValue_1(int position)
        {
            double v = 0.0;

            if (this.OuterMin1 >= this.OuterMax1)
                return (this.OuterMax1);

            if (this.Orientation == Orientation.Horizontal)
            {
                v = OuterMin1 + (position - m_RectRange.Left) / m_Value1Step;
            }
            else
            {
                v = OuterMin1 + (m_RectRange.Bottom - position) / m_Value1Step;
            }

            v = Math.Max((double)this.OuterMin1, v);
            v = Math.Min((double)this.OuterMax1, v);

            return v;
        }

        /// <summary>
        /// Same conversion for the right marker, using OuterMin2/OuterMax2 and m_Value3Step;
        /// ordering against Value1 is left to the Value3 setter.
        /// </summary>
        protected virtual double GetOutem_RectRangeValue_3(int position)
        {
            double v = 0.0;

            if (this.OuterMin2 >= this.OuterMax2)
                return (this.OuterMax2);

            if (this.Orientation == Orientation.Horizontal)
            {
                v = OuterMin2 + (position - m_RectRange.Left) / m_Value3Step;
            }
            else
            {
                v = OuterMin2 + (m_RectRange.Bottom - position) / m_Value3Step ;
            }

            v = Math.Max((double)this.OuterMin2, v);
            v = Math.Min((double)this.OuterMax2, v);

            return v;
        }

        #endregion

        /// <summary>
        /// Replaces the base step computation so both range steps are refreshed together; the Outer
        /// setters call it after every bound change.
        /// </summary>
        protected override void CalcStepSize()
        {
            CalcStepSizeForValue_1();
            CalcStepSizeForValue_3();
        }

        /// <summary>
        /// Pixels per unit = (client length − 2 × m_WidthTracker) / (OuterMax1 − OuterMin1). For
        /// example, width 220, tracker width 10 and range 0..100 give 2.0. With an empty range or a
        /// zero-sized client, the previous step is kept.
        /// </summary>
        protected virtual void CalcStepSizeForValue_1()
        {
            if (m_OuterMax1 > m_OuterMin1)
            {
                if (this.Orientation == Orientation.Horizontal)
                {
                    Rectangle ClientRect = this.ClientRectangle;
                    if (ClientRect.Width > 0)		// prevent matrix error!
                        m_Value1Step = ((float)this.ClientRectangle.Width - (2 * m_WidthTracker)) / (float)((m_OuterMax1 - m_OuterMin1));
                }
                else
                {
                    Rectangle ClientRect = this.ClientRectangle;
                    if (ClientRect.Height > 0)		// prevent matrix error!
                        m_Value1Step = ((float)this.ClientRectangle.Height - (2 * m_WidthTracker)) / (float)((m_OuterMax1 - m_OuterMin1));
                }
            }
        }

        /// <summary>
        /// Same formula for Value3 over the second outer range. The outer width check also applies
        /// in vertical orientation, so a zero-width control keeps the old step even when its height
        /// is positive.
        /// </summary>
        protected virtual void CalcStepSizeForValue_3()
        {
            if (m_OuterMax2 > m_OuterMin2)
            {
                Rectangle ClientRect = this.ClientRectangle;
                if (ClientRect.Width > 0)		// prevent matrix error!
                {
                    if (this.Orientation == Orientation.Horizontal)
                    {
                        Rectangle ClientRectW = this.ClientRectangle;
                        if (ClientRectW.Width > 0)		// prevent matrix error!
                            m_Value3Step = ((float)this.ClientRectangle.Width - (2 * m_WidthTracker)) / (float)((m_OuterMax2 - m_OuterMin2));
                    }
                    else
                    {
                        Rectangle ClientRectH = this.ClientRectangle;
                        if (ClientRectH.Height > 0)		// prevent matrix error!
                            m_Value3Step = ((float)this.ClientRectangle.Height - (2 * m_WidthTracker)) / (float)((m_OuterMax2 - m_OuterMin2));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true without changing any state; m_PixelPos1 is computed in SetValue2PixelPos
        /// instead.
        /// </summary>
        virtual protected bool SetValue1PixelPos(double val_1)
        {
            return true;
        }

        // Set the pixel position from the tracker value
        virtual protected bool SetValue2PixelPos(double val_2)
        {
            // Recomputes all three pixel positions: m_PixelPos1 and m_PixelPos3 from the stored
            // Value1 and Value3, and m_PixelPos2 from val_2. Vertically each is measured upward
            // from m_RectRange.Bottom.
            if (this.Orientation == Orientation.Horizontal)
            {
                this.m_PixelPos1 = this.m_RectRange.Left + (m_Value1 - OuterMin1) * m_Value1Step;
                this.m_PixelPos3 = this.m_RectRange.Left + (m_Value3 - OuterMin2) * m_Value3Step;
            }
            else
            {
                this.m_PixelPos1 = this.m_RectRange.Bottom - (m_Value1 - OuterMin1) * m_Value1Step;
                this.m_PixelPos3 = this.m_RectRange.Bottom - (m_Value3 - OuterMin2) * m_Value3Step;
            }

            // When InnerMin is not below InnerMax (both 0 unless set), the same m_PixelPos2 is
            // computed, but the method returns false and skips Invalidate. The callers in this
            // class ignore the result and repaint themselves.
            if (this.InnerMin >= this.InnerMax)
            {
                if (this.Orientation == Orientation.Horizontal)
                {
                    m_PixelPos2 = this.m_RectRange.Left + (val_2 - this.OuterMin1) * m_Value1Step;
                }
                else
                {
                    m_PixelPos2 = this.m_RectRange.Bottom - (val_2 - this.OuterMin1) * m_Value1Step;
                }

                return false;
            }

            // For the colorfiller
            if (this.Orientation == Orientation.Horizontal)
            {
                m_PixelPos2 = this.m_RectRange.Left + (val_2 - this.OuterMin1) * m_Value1Step;
            }
            else
            {
                m_PixelPos2 = this.m_RectRange.Bottom - (val_2 - this.OuterMin1) * m_Value1Step;
            }

            this.Invalidate();
            return true;
        }

        /// <summary>
        /// Returns true without changing any state; m_PixelPos3 comes from SetValue2PixelPos.
        /// </summary>
        virtual protected bool SetValue3PixelPos(double val_3)
        {
            return true;
        }

        #region Accessors

        [Browsable(false)]
        public RALVONOBufferedPanel MiddelRangePanel
        {
            get
            {
                return m_BetweenLeftRightMarkPanel != null ? m_BetweenLeftRightMarkPanel : null;
            }
        }

        [Browsable(true)]
        public Bitmap BackroundImage
        {
            get { return m_BackroundBitmap; }
            // The repaint is synchronous, so the new image is visible when the setter returns.
            set
            {
                m_BackroundBitmap = value;
                this.Invalidate();
                this.Update();
            }
        }

        [Category("Behavior"), Browsable(true)]
        public bool ShowFocusRect
        {
            get
            {
                return m_bShowFocus;
            }
            set
            {
                m_bShowFocus = value;
            }
        }

        [Category("Behavior"), Browsable(true)]
        public int InnerMin
        {
            get
            {
                return this.m_InnerMin1;
            }
            // InnerMin and InnerMax constrain no value; they only decide whether SetValue2PixelPos
            // returns true and invalidates.
            set
            {
                m_InnerMin1 = value;
                this.Invalidate();
            }
        }

        [Category("Behavior"), Browsable(true)]
        public int InnerMax
        {
            get
            {
                return this.m_InnerMax1;
            }
            set
            {
                m_InnerMax1 = value;
                this.Invalidate();
            }
        }

        [Category("Behavior"), Browsable(true)]
        public int OuterMin1
        {
            get
            {
                return m_OuterMin1;
            }
            // Writes both outer minimums, keeping the two ranges identical, and recomputes the
            // steps. Stored values are not re-clamped, and pixel positions are not updated until
            // the next value assignment or resize.
            set
            {
                m_OuterMin1 = value;
                m_OuterMin2 = value;
                CalcStepSize();
                this.Invalidate();
            }
        }

        [Category("Behavior"), Browsable(true)]
        public int OuterMax1
        {
            get
            {
                return m_OuterMax1;
            }
            set
            {
                // Same coupling for the maximums.
                m_OuterMax1 = value;
                m_OuterMax2 = value;
                CalcStepSize();
                this.Invalidate();
            }
        }

        [Category("Behavior"), Browsable(true)]
        public int OuterMin2
        {
            get
            {
                return m_OuterMin2;
            }
            set
            {
                // Mirror of OuterMin1: both minimum fields are written.
                m_OuterMin2 = value;
                m_OuterMin1 = value;
                CalcStepSize();
                this.Invalidate();
            }
        }

        [Category("Behavior"), Browsable(true)]
        public int OuterMax2
        {
            get
            {
                return m_OuterMax2;
            }
            set
            {
                // Mirror of OuterMax1: both maximum fields are written.
                m_OuterMax2 = value;
                m_OuterMax1 = value;
                CalcStepSize();
                this.Invalidate();
            }
        }

        [Category("Behavior"), Browsable(true)]
        public int Value1
        {
            get
            {
                return this.m_Value1;
            }
            set
            {
                int nOldValue = m_Value1;

                // Clamps to the outer range first, then deals with Value3. Example with range
                // 0..100 and Value3 set to 60: assigning 80 stores 60. Before any Value3
                // assignment, the same 80 is stored and Value3 rises to 80.
                this.m_Value1 = Math.Min(Math.Max(this.OuterMin1, value), this.OuterMax1);
                // Until Value3 is first set, it follows Value1 up instead of clamping it, so a
                // Value1 set before Value3 (as designer code does) is kept.
                if (m_bValue3Set)
                    this.m_Value1 = Math.Min(this.m_Value1, this.m_Value3);
                else
                    this.m_Value3 = Math.Max(this.m_Value3, this.m_Value1);

                // Layout runs in dependency order: step size, then pixel positions
                // (SetValue2PixelPos also places both markers), then marker rectangles. The event
                // fires after layout, so handlers see the new geometry.
                CalcStepSizeForValue_1();
                SetValue1PixelPos(this.m_Value1);
                SetValue2PixelPos(this.m_Value2);
                PositionRangeMarks();
                if (nOldValue != this.m_Value1)
                    Value1Changed();

                this.Invalidate();
                this.Update();
            }
        }

        [Category("Behavior"), Browsable(true)]
        public int Value2
        {
            get
            {
                return (this.m_Value2);
            }
            set
            {
                // Unlike Value1 and Value3 this setter does not clamp; the mouse, wheel and key
                // paths clamp to Value1..Value3 before assigning. The event fires only on a
                // change, but the pixel position and repaint are refreshed every time.
                int nOldValue = value;

                if (nOldValue != this.m_Value2)
                {
                    this.m_Value2 = nOldValue;
                    Value2Changed();
                }

                SetValue2PixelPos(nOldValue);

                this.Invalidate();
                this.Update();
            }
        }

        [Category("Behavior"), Browsable(false)]
        public int Value2WithoutEvent
        {
            get
            {
                return (this.m_Value2);
            }
            set
            {
                // Same as Value2 but never raises EventValue2Changed, so code can move the tracker
                // without calling its own change handlers.
                int nOldValue = value;

                if (nOldValue != this.m_Value2)
                {
                    this.m_Value2 = nOldValue;
                }

                SetValue2PixelPos(nOldValue);

                this.Invalidate();
                this.Update();
            }
        }

        [Category("Behavior"), Browsable(true)]
        public int Value3
        {
            get
            {
                return this.m_Value3;
            }
            set
            {
                int nOldValue = m_Value3;
                // Records that Value3 has been set, clamps to the second outer range, then raises
                // the value to at least Value1. With Value1 at 40, assigning 25 stores 40.
                m_bValue3Set = true;

                this.m_Value3 = Math.Min(Math.Max(this.OuterMin2, value), this.OuterMax2);
                this.m_Value3 = Math.Max(this.m_Value3, this.m_Value1);

                CalcStepSizeForValue_3();
                SetValue3PixelPos(this.m_Value3);
                SetValue2PixelPos(m_Value2);
                PositionRangeMarks();
                if (nOldValue != this.m_Value3)
                    Value3Changed();

                this.Invalidate();
                this.Update();
            }
        }

        [Category("Behavior"), Browsable(false)]
        public int Minimum
        {
            // Always returns 1; the real bounds are the OuterMin/OuterMax properties.
            get
            {
                return 1;
            }
        }

        [Category("Behavior"), Browsable(false)]
        public int Maximum
        {
            get
            {
                return 1;
            }
        }

        [Category("Special Properties")]
        [DefaultValue(false)]
        [Browsable(true), Description("Hides the left range marker ")]
        public bool HideLeftMarker
        {
            get
            {
                return m_bHideLeftMarker;
            }
            set
            {
                // A hidden marker is neither drawn nor grabbable, but its value still bounds
                // Value2.
                m_bHideLeftMarker = value;
                this.Invalidate();
            }
        }

        [Category("Special Properties")]
        [DefaultValue(false)]
        [Browsable(true), Description("Hides the right range marker ")]
        public bool HideRightMarker
        {
            get
            {
                return m_bHideRightMarker;
            }
            set
            {
                m_bHideRightMarker = value;
                this.Invalidate();
            }
        }

        [Category("Special Properties")]
        [DefaultValue(false)]
        [Browsable(true), Description("Left Marker cannot be manually be moved ! Used when position is set from outside. ")]
        public bool LeftMarkerAutopos
        {
            get
            {
                return m_bLeftMarkerAutopos;
            }
            set
            {
                m_bLeftMarkerAutopos = value;
                this.Invalidate();
            }
        }

        [Category("Special Properties")]
        [DefaultValue(false)]
        [Browsable(true), Description("Right Marker cannot be manually be moved ! Used when position is set from outside. ")]
        public bool RightMarkerAutopos
        {
            get
            {
                return m_bRightMarkerAutopos;
            }
            set
            {
                m_bRightMarkerAutopos = value;
                this.Invalidate();
            }
        }

        [Category("Special Properties")]
        [DefaultValue(false)]
        [Browsable(true), Description("Use only min/max settings without tracker in range ")]
        public bool MinMaxTracker
        {
            get
            {
                return m_bUseInRangeTracker;
            }
            set
            {
                // Hides the tracker and its filler and fills the area between the markers instead.
                // Clicks and keys still change Value2.
                m_bUseInRangeTracker = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Not shown in the designer; this property and the next two pass base-class tick options
        /// through and request a repaint.
        /// </summary>
        [Category("Special Properties")]
        [DefaultValue(false)]
        [Browsable(false), Description("Show min and max marks of value range ")]
        public bool MinMaxMark
        {
            get
            {
                return m_bMinMaxMark;
            }
            set
            {
                m_bMinMaxMark = value;
                this.Invalidate();
            }
        }

        [Category("Special Properties")]
        [DefaultValue(false)]
        [Browsable(false), Description("Show center point tick mark ")]
        public bool CenterMark
        {
            get
            {
                return m_bCentralMark;
            }
            set
            {
                m_bCentralMark = value;
                this.Invalidate();
            }
        }

        [Category("Special Properties")]
        [DefaultValue(true)]
        [Browsable(false), Description("Show tick marks ")]
        public bool ShowTicks
        {
            get
            {
                return m_bShowTicks;
            }
            set
            {
                m_bShowTicks = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        public Bitmap RangeImage
        {
            get { return m_RangeBitmap; }
            set
            {
                // Stretched over LeftRightMarkerRect in MinMaxTracker mode in place of the
                // FillColor fill.
                m_RangeBitmap = value;
                this.Invalidate();
                this.Update();
            }
        }

        public bool BackgroundTwoColorMode
        {
            get { return m_bBackgroundTwoColorMode; }
            set
            {
                m_bBackgroundTwoColorMode = value;
                // Refresh invalidates and repaints at once, like the Invalidate-plus-Update pairs
                // in the other setters.
                this.Refresh();
            }
        }

        public Color MaxColor
        {
            get { return m_cMaxColor; }
            set
            {
                // Read by OnPaint only while BackgroundTwoColorMode is on.
                m_cMaxColor = value;
                this.Refresh();
            }
        }

        public Color MinColor
        {
            get { return m_cMinColor; }
            set
            {
                m_cMinColor = value;
                this.Refresh();
            }
        }

        #endregion Accessors
    }
}
