namespace VelmeTro.GUI {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using VelmeTro.Drawing;
	using VelmeTro.General;

	/// <summary>
	/// This control implements a trackbar similar to the ZoomSlider and Objectives Trackbars
	/// </summary>
	[ToolboxItem(true)]
	public class RALVONOViewerTrackbar : RALVONOTrackBar{
		public bool m_Sizable;
		private System.Drawing.Drawing2D.GraphicsPath m_pathTracker;			
		private bool m_bTrackerCaptured;

		/// <summary>
		/// Constructor
		/// <summary>
		public RALVONOViewerTrackbar() : base()
		{
			m_pathTracker = new System.Drawing.Drawing2D.GraphicsPath();		
			//init default values
			m_HeightTracker = 20;
			m_WidthTracker = 7;
			m_HeightControlMax = 2;
			m_Sizable = true;
		}

		/// <summary>
		/// MouseDown event handler
		/// <summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			// Only the left button can capture the marker; other buttons leave the capture state
			// unchanged.
			if (e.Button == MouseButtons.Left)
			{
				//tracker captured?  
				if(m_pathTracker.IsVisible(new Point(e.X, e.Y)) == true)
				{						
					// The capture flag keeps the hand cursor during a drag even after the pointer
					// leaves the marker shape; it is cleared again only on mouse up.
					m_bTrackerCaptured = true;
					this.Cursor = Cursors.Hand;
					return;
				}

				this.Cursor = Cursors.Default;
			}

		}

		/// <summary>
		/// MouseMoveevent handler
		/// <summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// The cursor is reset first and only set back to the hand when the pointer is captured
			// or hovering, so it never sticks after leaving the marker.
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
				//tracker captured?  
				if(m_pathTracker.IsVisible(new Point(e.X, e.Y)) == true)
				{						
					this.Cursor = Cursors.Hand;
				}
			}		
		}

		/// <summary>
		/// MouseUp event handler
		/// <summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			// Releasing any button ends the capture.
			m_bTrackerCaptured = false;
		}

		/// <summary>
		/// Paint event handler
		/// <summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
		}

		/// <summary>
		/// Draw the center mark - no center mark is needed at this trackbar.
		/// <summary>
		protected override void DrawCenterMark(System.Drawing.Graphics g, System.Drawing.Color color)
		{			
		}

		/// <summary>
		/// Draw the filler - no filler is needed.
		/// <summary>
		protected override void DrawFiller(System.Drawing.Graphics g, int pos)
		{
		}

		/// <summary>
		/// Draw horizontal trackbar
		/// <summary>
		protected override void DrawHorizontal(System.Drawing.Graphics g)
		{
			base.DrawHorizontal (g);
		}

		/// <summary>
		/// Draw vertical trackbar
		/// <summary>
		protected override void DrawVertical(System.Drawing.Graphics g)
		{
			base.DrawVertical (g);
		}

		/// <summary>
		/// Draw min max marks - no marks are needed.
		/// <summary>
		protected override void DrawMinMaxMarks(System.Drawing.Graphics g, System.Drawing.Brush brush)
		{
		}

		/// <summary>
		/// Draw the horizontal tracker
		/// <summary>
		protected override void DrawHTracker(System.Drawing.Graphics g, int pos)
		{
			RALVONOColor col = new RALVONOColor(Enabled);

			//left border for beginning of range indicator
			int leftTracker = pos - (int)(m_WidthTracker/2.0);

			// The marker rectangle is centred on pos: with width 7, pos 50 gives left 47 (50 - 3),
			// so it spans 47..54. It starts 9 px above the range line so the marker straddles it.
			m_RectTracker = new Rectangle(
				leftTracker,
				m_RectRange.Top - 9,			// Fehler im Zoomslider, da hier an der Muitte des RectRanges angezeigt wird.
				(int)(m_WidthTracker),
				(int)(m_HeightTracker));

			//------------------ backgnd-tracker ------------------//

			//left border for zoomslider background tracker
			int leftBkTracker = m_RectRange.Left - (int)(m_WidthTracker/2.0);

			//rectangle for zoomslider background tracker
			Rectangle RectBkTracker = new Rectangle(
				leftBkTracker,
				m_RectRange.Top - 9,			// Fehler im Zoomslider, da hier an der Muitte des RectRanges angezeigt wird.
				(int)(m_WidthTracker),
				(int)(m_HeightTracker));

			//------------------ endtracker ------------------//

			//left border for endtracker
			int leftEndTracker = m_RectRange.Right - (int)(m_WidthTracker/2.0) - 1;

			Rectangle RectEndTracker = new Rectangle(
				leftEndTracker,
				m_RectRange.Top - 9,			// Fehler im Zoomslider, da hier an der Muitte des RectRanges angezeigt wird.
				(int)(m_WidthTracker),
				(int)(m_HeightTracker));
			
			//polygon for endtracker
			Point p1 = new Point(RectEndTracker.Left, RectEndTracker.Top);
			// The marker shape is a slanted quadrilateral: the right edge runs from 4 px below the
			// top to 2 px above the bottom, and the left edge from the top to 6 px above the
			// bottom.
			Point p2 = new Point(RectEndTracker.Right, RectEndTracker.Top + 4);
			Point p3 = new Point(RectEndTracker.Right, RectEndTracker.Top + m_HeightTracker - 2);
			Point p4p = new Point(RectEndTracker.Left, RectEndTracker.Bottom - 6);

			// This 3x2 white patch is drawn last, over the end marker, so the range line still
			// looks continuous where the marker covers it.
			Rectangle RectTopLine = new Rectangle(RectEndTracker.Left, m_RectRange.Top, 3, 2);

			//to draw closed figure
			Point[] ptot = new Point[5] {p1, p2, p3, p4p, p1};

			//sets a highligt tracker path
			System.Drawing.Drawing2D.GraphicsPath GraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			GraphicsPath.AddPolygon(ptot);

			//Shadow
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// The shadow is rendered before the fill so the fill covers its inner part and only
			// the bottom-right edge stays visible.
			Shadow s = new Shadow(GraphicsPath, Shadow.ShadowStyle.BottomRight);
			s.Enabled = Enabled;
			s.Render(g);

			//backgound tracker
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			using(SolidBrush brush = new SolidBrush(col.GetBlackBlue()))
			{
				g.FillPolygon(brush, ptot);
			}
			using(Pen pen = new Pen(col.GetWhite()))
			{			
				g.DrawPolygon(pen, ptot);

				p1 = new Point(RectBkTracker.Left, RectBkTracker.Top);								// p1 and ctot are used again for background tracker
				p2 = new Point(RectBkTracker.Right, RectBkTracker.Top + 4);
				p3 = new Point(RectBkTracker.Right, RectBkTracker.Top + m_HeightTracker - 2);
				p4p = new Point(RectBkTracker.Left, RectBkTracker.Bottom - 6);
				ptot = new Point[5] {p1, p2, p3, p4p, p1};								// to draw closed figure

				//sets a highligt tracker path
				GraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
				GraphicsPath.AddPolygon(ptot);

				//Shadow
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				s = new Shadow(GraphicsPath, Shadow.ShadowStyle.BottomRight);
				s.Enabled = Enabled;
				s.Render(g);

				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				using(SolidBrush brush = new SolidBrush(col.GetBlackBlue()))
				{
					g.FillPolygon(brush, ptot);
				}
				g.DrawPolygon(pen, ptot);

				//draw with coral red
				p1 = new Point(m_RectTracker.Left , m_RectTracker.Top);				// p1 and ptot are used again for real tracker
				p2 = new Point(m_RectTracker.Right , m_RectTracker.Top + 4);
				p3 = new Point(m_RectTracker.Right , m_RectTracker.Top + m_HeightTracker - 2);
				p4p = new Point(m_RectTracker.Left , m_RectTracker.Bottom - 6);

				//Filler
				Rectangle RectFiller = new Rectangle(
					m_RectTracker.Left,			// Fehler im Zoomslider, da hier an der Muitte des RectRanges angezeigt wird.
					m_RectRange.Top,			// Fehler im Zoomslider, da hier an der Muitte des RectRanges angezeigt wird.
					(int)(3),
					(int)(2));

				ptot = new Point[5] {p1, p2, p3, p4p, p1};								// to draw closed figure
			
				//sets a highligt tracker path
			
				m_pathTracker.Reset();
				// m_pathTracker is rebuilt on every paint and is the only hit-test shape used by
				// the mouse handlers, so before the first paint no click or hover can reach the
				// marker.
				m_pathTracker.AddPolygon(ptot);

				
				//Shadow
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				s = new Shadow(m_pathTracker, Shadow.ShadowStyle.BottomRight);
				s.Enabled = Enabled;
				s.Render(g);

				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				using(SolidBrush brush = new SolidBrush(RALVONOColor.CoralRed))
				{
					g.FillPolygon(brush, ptot);
				}
				g.DrawPolygon(pen, ptot);

				// Hover and press each paint RedBrown over the CoralRed fill, without a shadow, so
				// the marker darkens while the state lasts.
				if (m_bMouseOver)
				{
					using(SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
					{
						g.FillPolygon(brush, ptot);			// draw more red without shadow
					}
					g.DrawPolygon(pen, ptot);
				}
				
				if (m_bMouseDown)
				{
					using(SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
					{
						g.FillPolygon(brush, ptot);			// draw more red without shadow
					}
					g.DrawPolygon(pen, ptot);
				}

				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

				using(SolidBrush brush = new SolidBrush(RALVONOColor.White))
				{
					// The white filler is skipped at the start position, so the start marker is
					// not painted over there.
					if(pos > m_RectRange.Left)
					{
						g.FillRectangle(brush, RectFiller);
					}
					g.FillRectangle(brush, RectTopLine);
				}
			}
		}

		/// <summary>
		/// Draw the vertical tracker
		/// <summary>
		protected override void DrawVTracker(System.Drawing.Graphics g, int pos)
		{
			//upper border for beginning of range indicator
			int upTracker = pos - (int)(m_WidthTracker/2.0);

			// In the vertical orientation width and height are swapped: the marker is 20 px across
			// and 7 px along the track, centred on pos.
			m_RectTracker = new Rectangle(
				m_RectRange.Left - 9,			// Fehler im Zoomslider, da hier an der Muitte des RectRanges angezeigt wird.
				upTracker,
				(int)(m_HeightTracker),
				(int)(m_WidthTracker));

			//------------------ backgnd-tracker ------------------//

			//upper border for zoomslider background tracker
			int upBkTracker = m_RectRange.Top - (int)(m_WidthTracker/2.0) + 1;

			//rectangle for zoomslider background tracker
			Rectangle RectBkTracker = new Rectangle(
				m_RectRange.Left - 9,			// Fehler im Zoomslider, da hier an der Muitte des RectRanges angezeigt wird.
				upBkTracker,
				(int)(m_HeightTracker),
				(int)(m_WidthTracker));

			//------------------ endtracker ------------------//

			//upper border for endtracker
			int upEndTracker = m_RectRange.Bottom - (int)(m_WidthTracker/2.0);

			Rectangle RectEndTracker = new Rectangle(
				m_RectRange.Left - 9,			// Fehler im Zoomslider, da hier an der Muitte des RectRanges angezeigt wird.
				upEndTracker,
				(int)(m_HeightTracker),
				(int)(m_WidthTracker));
			
			//polygon for endtracker
			Point p1 = new Point(RectEndTracker.Left + 4, RectEndTracker.Top);
			Point p2 = new Point(RectEndTracker.Left + m_HeightTracker - 2, RectEndTracker.Top);
			Point p3 = new Point(RectEndTracker.Right - 6, RectEndTracker.Top + m_WidthTracker);
			Point p4p = new Point(RectEndTracker.Left, RectEndTracker.Bottom);

			Rectangle RectTopLine = new Rectangle(m_RectRange.Left, RectEndTracker.Top, 2, 3);

			//to draw closed figure
			Point[] ptot = new Point[5] {p1, p2, p3, p4p, p1};

			//sets a highligt tracker path
			System.Drawing.Drawing2D.GraphicsPath GraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			GraphicsPath.AddPolygon(ptot);

			//Shadow
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			Shadow s = new Shadow(GraphicsPath, Shadow.ShadowStyle.BottomRight);
			s.Enabled = Enabled;
			s.Render(g);

			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			RALVONOColor col = new RALVONOColor(Enabled);
			//backgnd tracker
			using(SolidBrush brush = new SolidBrush(col.GetBlackBlue()))
			{
				g.FillPolygon(brush, ptot);
			}
			using(Pen pen = new Pen(col.GetWhite()))
			{			
				g.DrawPolygon(pen, ptot);

				p1 = new Point(RectBkTracker.Left + 4, RectBkTracker.Top);						// p1 and ctot are used again for background tracker
				p2 = new Point(RectBkTracker.Left + m_HeightTracker - 2, RectBkTracker.Top);
				p3 = new Point(RectBkTracker.Right - 6, RectBkTracker.Top + m_WidthTracker);
				p4p = new Point(RectBkTracker.Left, RectBkTracker.Bottom);
				
				ptot = new Point[5] {p1, p2, p3, p4p, p1};				// to draw closed figure

				//sets a highligt tracker path
				GraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
				GraphicsPath.AddPolygon(ptot);


				//Shadow
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				s = new Shadow(GraphicsPath, Shadow.ShadowStyle.BottomRight);
				s.Enabled = Enabled;
				s.Render(g);
				s.Dispose();

				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				using(SolidBrush brush = new SolidBrush(col.GetBlackBlue()))
				{
					g.FillPolygon(brush, ptot);
				}
				g.DrawPolygon(pen, ptot);

				//draw with coral and rust colors
				p1 = new Point(m_RectTracker.Left + 4, m_RectTracker.Top);						// p1 and ptot are again used for real tracker
				p2 = new Point(m_RectTracker.Left + m_HeightTracker - 2, m_RectTracker.Top);
				p3 = new Point(m_RectTracker.Right - 6, m_RectTracker.Top + m_WidthTracker);
				p4p = new Point(m_RectTracker.Left, m_RectTracker.Bottom);

				Rectangle RectFiller = new Rectangle(
					m_RectRange.Left,			// Fehler im Zoomslider, da hier an der Muitte des RectRanges angezeigt wird.
					m_RectTracker.Top,			// Fehler im Zoomslider, da hier an der Muitte des RectRanges angezeigt wird.
					(int)(2),
					(int)(3));

				ptot = new Point[5] {p1, p2, p3, p4p, p1};				// to draw closed figure

				//sets a highligt tracker path
				
				m_pathTracker.Reset();
				m_pathTracker.AddPolygon(ptot);

				
				//Shadow
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				s = new Shadow(m_pathTracker, Shadow.ShadowStyle.BottomRight);
				s.Enabled = Enabled;
				s.Render(g);
				s.Dispose();

				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				using(SolidBrush brush = new SolidBrush(RALVONOColor.CoralRed))
				{
					g.FillPolygon(brush, ptot);
				}
				g.DrawPolygon(pen, ptot);

				using(SolidBrush brush = new SolidBrush(RALVONOColor.RedBrown))
				{
					if (m_bMouseOver)
					{
						g.FillPolygon(brush, ptot);			// draw more red without shadow
						g.DrawPolygon(pen, ptot);
					}

					if (m_bMouseDown)
					{
						g.FillPolygon(brush, ptot);			// draw more red without shadow
						g.DrawPolygon(pen, ptot);
					}
				}
				
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
				using(SolidBrush brush = new SolidBrush(col.GetWhite()))
				{
					// This compares pos with the left edge, as the horizontal version does, even
					// though pos runs along the vertical axis here.
					if(pos > m_RectRange.Left)
					{
						g.FillRectangle(brush, RectFiller);
					}
					g.FillRectangle(brush, RectTopLine);
				}
			}
		}

		/// <summary>
		/// Draw vertical ticks - no ticks are needed.
		/// <summary>
		protected override void DrawVerticalTicks(System.Drawing.Graphics g, System.Drawing.Pen pen)
		{
		}

		/// <summary>
		/// Draw horizontal ticks - no ticks are needed.
		/// <summary>
		protected override void DrawHorizontalTicks(System.Drawing.Graphics g, System.Drawing.Pen pen)
		{
		}

		/// <summary>
		/// Draw the range line - used as a grey background line.
		/// <summary>
		protected override void DrawRangeRect(System.Drawing.Graphics g, System.Drawing.Brush brush, System.Drawing.Pen pen)
		{	
			RALVONOColor col = new RALVONOColor(Enabled);
			using(SolidBrush b = new SolidBrush(col.GetWhite()))
			{
				g.FillRectangle(b, this.m_RectRange);
			}
		}

		/// <summary>
		/// Draw the focus range - no focus range is needed for.
		/// <summary>
		protected override void DrawFocusRect(System.Drawing.Graphics g, System.Drawing.Color color)
		{
		}

		/// <summary>
		/// CreateControl event handler
		/// Adjustes the control's start size
		/// <summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl ();

			//init control size
			if (this.Orientation == Orientation.Horizontal)
			{
				// When sizing is not allowed, the cross size is forced to 31 px at creation; when
				// it is allowed, the designer size is kept.
				if (this.Size.Height != 31 && m_Sizable == false)
					this.Size = new Size(this.Size.Width, 31);
			}
			else
				if (this.Size.Width != 31 && m_Sizable == false)
					this.Size = new Size(31, this.Size.Height);
		}

		/// <summary>
		/// Resize event handler
		/// Adjustes the control's start size
		/// <summary>
		protected override void OnResize(EventArgs e)
		{
			// The track bar's own layout is replaced by the one below, so the base runs as
			// sizeable and only raises the resize.
			bool bSizeable = m_bSizeable;
			m_bSizeable = true;
			base.OnResize (e);
			m_bSizeable = bSizeable;

			// The range line is recomputed only when IsSizeable is false.
			if(IsSizeable == false)
			{
				//init control size
				if (this.Orientation == Orientation.Horizontal)
				{
					if (this.Size.Height != 31 && m_Sizable == false)
						this.Size = new Size(this.Size.Width, 31);

					// Horizontal range: it starts at width/2 (3) and is width shorter than the
					// client area, and Inflate then removes another 3 px at each end. A 200 px
					// wide control gives X 6 and width 187. The line is vertically centred, one
					// pixel high: height 31 gives Y (29/2) - 1 = 13.
					m_RectRange =	new System.Drawing.Rectangle(	m_WidthTracker/2,
																(int)((this.Height-m_HeightControlMax)/2.0) - 1,
																ClientRectangle.Width-m_WidthTracker,
																m_HeightControlMax);
					m_RectRange.Inflate(-m_WidthTracker/2, 0);
				}
				else
				{
					if (this.Size.Width != 31 && m_Sizable == false)
						this.Size = new Size(31, this.Size.Height);

					// Vertical range: it is placed at half the control width (15 for 31 px), which
					// puts it right of centre, and is 2 px wide; Inflate trims 3 px at the top and
					// bottom.
					m_RectRange =	new System.Drawing.Rectangle(	ClientRectangle.Left + this.Width/2,
																	ClientRectangle.Top + m_WidthTracker/2,
																	m_HeightControlMax,
																	ClientRectangle.Height - m_WidthTracker);
					m_RectRange.Inflate(0, -m_WidthTracker/2);
				}
			}
		}

		/// <summary>
		/// This variable indicates if this control can be resized by the user.
		/// <summary>
		[Browsable(true)]
		public bool Sizable
		{
			// Changing Sizable after the control is created takes effect on the next resize.
			get
			{
				return m_Sizable;
			}
			set
			{
				m_Sizable = value;
			}
		}
	}
}
