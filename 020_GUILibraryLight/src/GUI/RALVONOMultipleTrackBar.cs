/*
 * Implements a track bar with two draggable range markers, Value1 as the lower bound and Value3 as
 * the upper, plus a central tracker, Value2, that the input handlers keep between them. Values
 * become pixels through per-unit step factors computed from the client size and the outer range.
 * SetValue2PixelPos recomputes all three pixel positions, PositionRangeMarks turns them into
 * marker, band and colour rectangles, and OnPaint draws from those rectangles. Mouse, wheel and
 * key handlers convert pointer positions back into values and assign the value properties, which
 * rerun clamp, step size, pixel positions, rectangles, event and repaint in that order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using GUILibraryLight.General;
using GUILibraryLight.Drawing;

namespace GUILibraryLight.GUI
{
/// <summary>
/// Track bar with a range defined by two markers and a tracker inside this range.
/// </summary>
[System.Drawing.ToolboxBitmap(typeof(RALVONOMultipleTrackBar), "RALVONOMultipleTrackBar.bmp" )]
    [System.ComponentModel.ToolboxItem(true)]
    public class RALVONOMultipleTrackBar : RALVONOTrackBar
{
	#region Properties

	/// <summary>
	/// Bounds of the Value1 marker, rebuilt by PositionRangeMarks; used for drawing and, inflated
	/// by 2 pixels, for hit-testing in the mouse handlers.
	/// </summary>
	protected Rectangle					LeftMarkerRect;
	protected Rectangle					RightMarkerRect;
	/// <summary>
	/// Band between the two markers; filled or imaged in MinMaxTracker mode, and a mouse-up inside
	/// it raises EventInnerRegionClicked.
	/// </summary>
	public Rectangle					LeftRightMarkerRect;
	/// <summary>
	/// Exposed through MiddelRangePanel.
	/// </summary>
	protected RALVONOBufferedPanel m_BetweenLeftRightMarkPanel = new RALVONOBufferedPanel();

	/// <summary>
	/// Set by OnMouseDown when a press lands on a marker. Routes OnMouseMove drags to Value1 or
	/// Value3 and is cleared on every mouse-up that is not an early context-menu return.
	/// </summary>
	protected bool						m_bHitLeftMarker;
	protected bool						m_bHitRightMarker;
	protected bool						m_bShowFocus = true;
	/// <summary>
	/// Backs MinMaxTracker: when true, OnPaint skips the filler and centre tracker, and
	/// DrawRangeMarks fills the band between the markers.
	/// </summary>
	protected bool						m_bUseInRangeTracker;

	protected bool						m_bHideLeftMarker;
	/// <summary>
	/// Backs LeftMarkerAutopos and RightMarkerAutopos: a set flag makes the mouse handlers ignore
	/// that marker, while code can still set its value.
	/// </summary>
	protected bool						m_bLeftMarkerAutopos;
	protected bool						m_bRightMarkerAutopos;
	protected bool						m_bHideRightMarker;
	/// <summary>
	/// False until the Value3 setter first runs; it decides whether the Value1 setter clamps Value1
	/// down to Value3 or pushes Value3 up to Value1.
	/// </summary>
	protected bool						m_bValue3Set;

	// member vars
	protected	int						nHeight;

	/// <summary>
	/// Pixels per value unit. m_Value1Step serves Value1 and Value2, m_Value3Step serves Value3.
	/// Example: width 222, tracker width 11, range 0 to 100 gives (222 - 22) / 100 = 2.0.
	/// </summary>
	protected double					m_Value1Step;
	protected double					m_Value3Step;
	protected double					m_MinorStep;

	/// <summary>
	/// Axis coordinates of Value1, Value2 and Value3. They are measured from m_RectRange.Left in
	/// horizontal layout and from m_RectRange.Bottom upward in vertical layout, so larger values
	/// have smaller y.
	/// </summary>
	protected double					m_PixelPos1;
	protected double					m_PixelPos2;
	protected double					m_PixelPos3;

	protected int						m_Value1;
	protected int						m_Value2;
	protected int						m_Value3;
	/// <summary>
	/// Of these, only m_dValue2 is written here, by GetInnem_RectRangeValue, holding the clamped
	/// and possibly rounded tracker value.
	/// </summary>
	protected double					m_dValue1;
	protected double					m_dValue2;
	protected double					m_dValue3;

	/// <summary>
	/// Read through InnerMin and InnerMax; SetValue2PixelPos only compares them.
	/// </summary>
	protected int						m_InnerMax1;
	protected int						m_InnerMin1;

	/// <summary>
	/// Outer range of the Value1 system, also used for Value2. The OuterMin and OuterMax setters
	/// keep it equal to the Value3 system's range below.
	/// </summary>
	protected int						m_OuterMax1;
	protected int						m_OuterMin1;

	protected int						m_InnerMax2;
	protected int						m_InnerMin2;

	protected int						m_OuterMax2;
	protected int						m_OuterMin2;

	/// <summary>
	/// This redeclaration makes it a separate field from the base class's m_SavedPos; it is reset
	/// to (0,0) on each mouse-down.
	/// </summary>
	protected  Point					m_SavedPos;
	
	/// <summary>
	/// When set, drawn over LeftRightMarkerRect in MinMaxTracker mode instead of a FillColor fill.
	/// </summary>
	protected Bitmap m_RangeBitmap;
	protected Bitmap m_BackroundBitmap;
		
	/// <summary>
	/// When true, OnPaint fills MinColorRect, the part up to the Value1 marker, with MinColor and
	/// MaxColorRect, the part from the Value3 marker, with MaxColor.
	/// </summary>
	protected bool m_bBackgroundTwoColorMode;
	protected Color m_cMaxColor=Color.White;
	protected Color m_cMinColor=Color.Black;
	protected Rectangle MaxColorRect;
	protected Rectangle MinColorRect;

	#endregion
		
	#region Events
	/// <summary>
	/// Value events fire only when the stored value actually changes; the region events fire from
	/// OnMouseUp.
	/// </summary>
	public event EventHandler			EventValue1Changed;
	public event EventHandler			EventValue2Changed;
	public event EventHandler			EventValue3Changed;
	public event EventHandler			EventOuterRegionClicked;
	public event EventHandler			EventInnerRegionClicked;

	/// <summary>
	/// Passes the MouseEventArgs as the event argument, so a handler can cast it to read the button
	/// and position.
	/// </summary>
	protected void InnerRegionClicked(MouseEventArgs e)
	{
		if(EventInnerRegionClicked != null)
			EventInnerRegionClicked(this, e);
	}

	protected void OuterRegionClicked(MouseEventArgs e)
	{
		if(EventOuterRegionClicked != null)
			EventOuterRegionClicked(this, e);
	}

	/// <summary>
	/// Virtual so a subclass can react to a changed Value1 without subscribing; the Value1 setter
	/// calls it only when the clamped value differs from the previous one.
	/// </summary>
	protected virtual void Value1Changed()
	{
		if(EventValue1Changed != null)
			EventValue1Changed(this, new EventArgs());
	}

	protected virtual void Value2Changed()
	{
		if(EventValue2Changed != null)
			EventValue2Changed(this, new EventArgs());
	}

	protected virtual void Value3Changed()
	{
		if(EventValue3Changed != null)
			EventValue3Changed(this, new EventArgs());
	}


	#endregion

	#region Constructor
	/// <summary>
	/// The base constructor has already run, so m_WidthTracker is 11. Setting Orientation calls the
	/// overridden OnOrientationChanged, which lays out markers from pixel positions that are still
	/// zero.
	/// </summary>
	public RALVONOMultipleTrackBar()
	{
		m_bShowTicks			= false;
		Orientation			    = Orientation.Horizontal;

		LeftMarkerRect			= Rectangle.Empty;
		RightMarkerRect 		= Rectangle.Empty;

		m_bHitLeftMarker		= m_bHitRightMarker = false;

		// member vars
		nHeight					= 12;

		// All three pixel positions start at one tracker width until the first resize or value
		// assignment recomputes them.
		m_PixelPos1				= m_PixelPos2 = m_PixelPos3 = this.m_WidthTracker;
		
		MaxColorRect = Rectangle.Empty;
		MinColorRect = Rectangle.Empty;
		
	}
	#endregion

	#region Calculations
	protected override void OnResize(EventArgs e)
	{
		// The base handler already calls the overridden CalcStepSize; the steps below repeat that
		// and then lay out markers and tracker for the new size.
		base.OnResize(e);

		// Step sizes come first because SetValue2PixelPos multiplies value offsets by them.
		CalcStepSizeForValue_1();
		CalcStepSizeForValue_3();

		SetValue1PixelPos(m_Value1);
		SetValue1PixelPos(m_Value3);
		// Computes the pixel positions of all three values, not just Value2; the SetValue1PixelPos
		// calls above do nothing.
		SetValue2PixelPos(this.m_Value2);
		// Runs last because it reads m_PixelPos1 and m_PixelPos3.
		PositionRangeMarks();
	}

	#endregion
	
	#region Rendering

	/// Rendering ...
	protected override void OnPaint(PaintEventArgs e)
	{
		// Any exception thrown while painting is swallowed, so the layers after the failing one
		// are simply not drawn for that frame.
		try
		{
		RALVONOColor LColor = new RALVONOColor(Enabled);
		// Layers are painted back to front: background, image, two-colour areas, border, focus
		// frame, filler, tracker and then markers, so later layers cover earlier ones.
		Graphics g = e.Graphics;

		// private Background and border
		using(SolidBrush brush = new SolidBrush((GUIRender.NewStyle==true) ? RALVONOColor.AgateGray :LColor.GetDustyGray()))
		{
			g.FillRectangle(brush, m_RectRange);
		}

		if(BackroundImage != null)
			g.DrawImage(BackroundImage, m_RectRange);					

		
		// The rectangles come from PositionRangeMarks; they are painted after the background
		// image, so they cover it.
		if(BackgroundTwoColorMode == true)
		{
		using(SolidBrush cMax = new SolidBrush(MaxColor))
		{
			g.FillRectangle(cMax, MaxColorRect);
		}
		using(SolidBrush cMin = new SolidBrush(MinColor))
		{
			g.FillRectangle(cMin, MinColorRect);
		}
		}
		
		using(Pen penB = new Pen(LColor.GetBlackBlue()))
		{
			// Width and height are reduced by one because DrawRectangle covers one pixel more than
			// its size, which keeps the border inside m_RectRange.
			g.DrawRectangle(penB,  m_RectRange.X, m_RectRange.Y, m_RectRange.Width - 1, m_RectRange.Height - 1);
		}

		// draw focus rect
		if (Focused && ShowFocusRect)
		{
			// The focus frame spans the whole client area, not just the track.
			Rectangle winRect = new Rectangle(0,0, Width - 1, Height - 1);
			Draw.RoundedRectangle(g, RALVONOColor.CoralRed, winRect , new Size(3,3));
		}
		
		
		// Draw filling
		if(this.ColorFiller && !this.MinMaxTracker)
		{
			if(this.m_bUseGradientFillColor == true)
			{
				// Filler and tracker both use m_PixelPos2 truncated to whole pixels.
				DrawFiller(g, (int)m_PixelPos2);		// simple filling
			}
			else
				DrawFiller(g, (int)m_PixelPos2);		// simple filling
		}


		// Draw tracker
		if(!MinMaxTracker)
			// center tracker
			if (Orientation == Orientation.Horizontal)
				DrawHTracker(g, (int)m_PixelPos2);
			else
				DrawVTracker(g, (int)m_PixelPos2);

		// Markers are drawn after the tracker so they overlap it where the two meet.
		DrawRangeMarks(g);
		}catch {}
	}



	/// <summary>
	/// Builds each visible marker as a closed polygon inside its rectangle, shadows it unless the
	/// tracker sits on that marker's value, and fills it dark with a white outline. In
	/// MinMaxTracker mode it then fills the band between the markers.
	/// </summary>
	private void DrawRangeMarks(Graphics g)
	{
		// left arrow
		if(!m_bHideLeftMarker)
		{
		Point[] LeftRangeMarker;
		Point t1;
		Point t2;
		Point t3;
		Point t4;
		
		if (Orientation == Orientation.Horizontal)
		{
			// Horizontal left marker: flat bottom, vertical right edge and a slope from mid-left
			// up to the top. Example: rect X=100, Y=2, W=5, H=15 gives (100,17), (100,10),
			// (105,2), (105,17).
			t1 = new Point(LeftMarkerRect.Left,					LeftMarkerRect.Bottom);
			t2 = new Point(LeftMarkerRect.Left,					LeftMarkerRect.Bottom - LeftMarkerRect.Height / 2);
			t3 = new Point(LeftMarkerRect.Left + m_WidthTracker/2,LeftMarkerRect.Top);
			t4 = new Point(LeftMarkerRect.Left + m_WidthTracker/2,LeftMarkerRect.Bottom);
		}
		else
		{
			t1 = new Point(LeftMarkerRect.Right,					LeftMarkerRect.Top);
			t2 = new Point(LeftMarkerRect.Right,					LeftMarkerRect.Bottom);
			t3 = new Point(LeftMarkerRect.Left + m_WidthTracker/2,LeftMarkerRect.Bottom);
			t4 = new Point(LeftMarkerRect.Left,					    LeftMarkerRect.Top);
		}
		// Repeats t1 so the point list closes explicitly.
		Point[] pts = {t1, t2, t3, t4, t1};
		LeftRangeMarker = pts;

		GraphicsPath leftMarketPath = new GraphicsPath();
		leftMarketPath.AddPolygon(LeftRangeMarker);

		// The shadow is skipped when the tracker value equals Value1, that is, when the tracker
		// sits on this marker.
		if(Value2 != Value1)
		{
			Shadow TrackerShadow = new Shadow(leftMarketPath, Shadow.ShadowStyle.BottomRight);
			TrackerShadow.Enabled = this.Enabled;
			TrackerShadow.Render(g);
		}

		// Antialiasing is turned off so the 1-pixel polygon edges stay crisp; the setting stays on
		// the Graphics for the remaining drawing.
		g.SmoothingMode  = SmoothingMode.None;
		RALVONOColor clr = new RALVONOColor();

		using(System.Drawing.Pen whitePen = new Pen(clr.GetWhite()))
		{
			whitePen.Width = 1f;
			using(SolidBrush bgBrush = new SolidBrush(clr.GetBlackBlue()))
			{
				g.FillPolygon(bgBrush, LeftRangeMarker);
			}

			g.DrawPolygon(whitePen, LeftRangeMarker);
		}

		leftMarketPath.Dispose();
		}

		// right arrow
		if(!m_bHideRightMarker)
		{
		Point[] RightRangeMarker;
		Point t1;
		Point t2;
		Point t3;
		Point t4;
		
		if (Orientation == Orientation.Horizontal)
		{
			t1 = new Point(RightMarkerRect.Left,						RightMarkerRect.Bottom);
			t2 = new Point(RightMarkerRect.Left,						RightMarkerRect.Top);
			t3 = new Point(RightMarkerRect.Right,						RightMarkerRect.Bottom - RightMarkerRect.Height / 2);
			t4 = new Point(RightMarkerRect.Right,						RightMarkerRect.Bottom);

			// set LeftRightMarker
			LeftRightMarkerRect.Location = new Point(LeftMarkerRect.Right + 1, m_RectRange.Top + 1);
			// The band starts one pixel after the left marker, ends one pixel before the right
			// marker and is inset one pixel top and bottom. Example: left marker right edge 105
			// and right marker left edge 200 give X 106 and width 94.
			LeftRightMarkerRect.Size = new Size(RightMarkerRect.Left - LeftMarkerRect.Right - 1, m_RectRange.Height - 2);
		}
		else
		{
			t1 = new Point(RightMarkerRect.Right,					RightMarkerRect.Bottom);
			t2 = new Point(RightMarkerRect.Right,					RightMarkerRect.Top);
			t3 = new Point(RightMarkerRect.Right - RightMarkerRect.Width / 2,RightMarkerRect.Top);
			t4 = new Point(RightMarkerRect.Left,					RightMarkerRect.Bottom);
 
			// set middle rect
			LeftRightMarkerRect.Location = new Point(m_RectRange.Left + 1, RightMarkerRect.Bottom + 1);
			// In vertical layout the Value3 marker lies above the Value1 marker, so the band runs
			// from below the right marker down to above the left marker.
			LeftRightMarkerRect.Size = new Size(m_RectRange.Width - 2, LeftMarkerRect.Top - RightMarkerRect.Bottom - 1);
		}


		Point[] pts = {t1, t2, t3, t4, t1};
		RightRangeMarker = pts;


		GraphicsPath rightMarketPath = new GraphicsPath();
		rightMarketPath.AddPolygon(RightRangeMarker);

		// As for the left marker, the shadow is omitted when the tracker value equals Value3.
		if(Value2 != Value3)
		{
			Shadow TrackerShadow = new Shadow(rightMarketPath, Shadow.ShadowStyle.BottomRight);
			TrackerShadow.Enabled = this.Enabled;
			TrackerShadow.Render(g);
			TrackerShadow.Dispose();
		}

		RALVONOColor clr = new RALVONOColor();

		g.SmoothingMode  = SmoothingMode.None;
		using(System.Drawing.Pen whitePen = new Pen(clr.GetWhite()))
		{
			whitePen.Width = 1f;
			using(SolidBrush bgBrush = new SolidBrush(clr.GetBlackBlue()))
			{
				g.FillPolygon(bgBrush, RightRangeMarker);
			}
			g.DrawPolygon(whitePen, RightRangeMarker);
		}

		rightMarketPath.Dispose();
		}

		// all together
		if(MinMaxTracker)
		{
			// if image draw it 
			if(m_RangeBitmap != null)
			{
				// The image is stretched to the band rectangle.
				g.DrawImage(m_RangeBitmap, LeftRightMarkerRect);
			}
			else
			{
			using(SolidBrush brush = new SolidBrush(FillColor))
			{
				g.FillRectangle(brush, this.LeftRightMarkerRect);
			}
			}

		}
	}

	/// <summary>
	/// Converts m_PixelPos1 and m_PixelPos3 into marker rectangles half a tracker thick, then
	/// derives the band and the two colour rectangles from them. It runs after every value change,
	/// resize and orientation change.
	/// </summary>
	private void PositionRangeMarks()
	{
		// Horizontal
		if(Orientation==Orientation.Horizontal)
		{
			// left marker
			LeftMarkerRect = new Rectangle((int)m_PixelPos1-m_WidthTracker/2, m_RectRange.Top+2, m_WidthTracker/2, m_HeightTracker);
			// The horizontal Value1 marker ends at its pixel and the Value3 marker starts at its
			// pixel. Example: pos1 111.7 with width 11 gives X=106, W=5, right edge 111.
			RightMarkerRect = new Rectangle((int)m_PixelPos3, m_RectRange.Top+2, m_WidthTracker/2, m_HeightTracker);

			// set middle rect
			LeftRightMarkerRect.Location = new Point(LeftMarkerRect.Right + 1, m_RectRange.Top + 1);
			LeftRightMarkerRect.Size = new Size(RightMarkerRect.Left - LeftMarkerRect.Right - 1, m_RectRange.Height - 2);
			
			// set Max Min Color Rect
			MaxColorRect = new Rectangle (RightMarkerRect.X,m_RectRange.Top, m_RectRange.Right-RightMarkerRect.X, m_RectRange.Height);
			MinColorRect = new Rectangle (m_RectRange.Left, m_RectRange.Top, LeftMarkerRect.Right , m_RectRange.Height);
		}
		// Vertical
		else
		{
			// In vertical layout the Value1 marker hangs below its pixel and the Value3 marker
			// sits above its pixel, each half a tracker height tall.
			LeftMarkerRect = new Rectangle(m_RectRange.Left+1, (int)m_PixelPos1, m_WidthTracker, m_HeightTracker/2 );
			RightMarkerRect = new Rectangle(m_RectRange.Left+1, (int)m_PixelPos3-m_HeightTracker/2, m_WidthTracker, m_HeightTracker/2);

			// set middle rect
			LeftRightMarkerRect.Location = new Point(m_RectRange.Left + 1, RightMarkerRect.Bottom + 1);
			LeftRightMarkerRect.Size = new Size(m_RectRange.Width - 2, LeftMarkerRect.Top - RightMarkerRect.Bottom - 1);

			// set Max Min Color Rect
			MaxColorRect = new Rectangle (m_RectRange.Left,m_RectRange.Top, m_RectRange.Width ,RightMarkerRect.Y );
			MinColorRect = new Rectangle (m_RectRange.Left,LeftMarkerRect.Top, m_RectRange.Width ,m_RectRange.Bottom - LeftMarkerRect.Top );
		}
	}

	/// <summary>
	/// Draws "thumb" for horizontal scrollbar
	/// </summary>
	/// <param name="g"></param>
	/// <param name="pos">Position of the tracker</param>
	protected override void DrawHTracker(Graphics g, int pos)
	{
		// set position
		m_TrackerPosition = pos - m_WidthTracker/2;

		// Centres the tracker on pos. Example: pos 150, width 11, height 15, range top 0 gives
		// X=145, Y=2, Right=156, Bottom=17.
		m_RectTracker = new Rectangle(m_TrackerPosition, m_RectRange.Top+2, m_WidthTracker, m_HeightTracker);

		// set center triangles
		Point p1 = new Point(m_RectTracker.Left,				m_RectTracker.Bottom);
		Point p2 = new Point(m_RectTracker.Left,				m_RectTracker.Bottom - m_RectTracker.Height / 2);
		Point p3 = new Point(m_RectTracker.Left + m_RectTracker.Width / 2,		m_RectTracker.Top);
		Point p4 = new Point(m_RectTracker.Right,				m_RectTracker.Bottom - m_RectTracker.Height / 2);
		Point p5 = new Point(m_RectTracker.Right,				m_RectTracker.Bottom);


		// An upward-pointing pentagon. With the numbers above: (145,17), (145,10), (150,2),
		// (156,10), (156,17), closed at p1.
		Point[] pts = {p1, p2, p3, p4, p5, p1};


		GraphicsPath TrackerPath = new GraphicsPath();
		TrackerPath.AddPolygon(pts);
		// A shadow is drawn only in the old render style.
		if(GUIRender.NewStyle == false)
		{
		Shadow TrackerShadow = new Shadow(TrackerPath, Shadow.ShadowStyle.BottomRight);
		TrackerShadow.Enabled = this.Enabled;
		TrackerShadow.Render(g);
		TrackerShadow.Dispose();
		}

		// Point is a value type, so these shifts do not alter pts; only the gray highlight lines
		// below use the inset points.
		p2.X += 1;
		p3.Y += 1;
		p4.X -= 1;

		RALVONOColor clr = new RALVONOColor();

		g.SmoothingMode  = SmoothingMode.None;
		using(System.Drawing.Pen whitePen = new Pen(clr.GetWhite()))
		{
			whitePen.Width = 1f;
			
			using(SolidBrush bgBrush = new SolidBrush(clr.GetBlackBlue()))
			{
				g.FillPolygon(bgBrush, pts);
			}

			g.DrawPolygon(whitePen, pts);
			
			using(SolidBrush bgBrushYellow = new SolidBrush(RALVONOColor.RedBrown))
			{
				// Hovering repaints the pentagon in RedBrown over the dark fill.
				if(m_bMouseOver)
				{
					g.FillPolygon(bgBrushYellow, pts);
					g.DrawPolygon(whitePen, pts);
				}
				
				using(System.Drawing.Pen grayPen = new Pen(clr.GetAgateGray()))
				{
					g.DrawLine(grayPen, p2, p3);
					g.DrawLine(grayPen, p4, p3);
				}

				// if clicked raise up tracker
				if(m_bMouseDown)
				{
				g.FillPolygon(bgBrushYellow, pts);
				g.DrawPolygon(whitePen, pts);

				// raise up
				p1.Y -= 1;
				p5.Y -= 1;
				g.DrawLine(whitePen, p1, p5);
				g.DrawLine(whitePen, p2, p3);
				g.DrawLine(whitePen, p4, p3);
				}

				
			}
		}

		TrackerPath.Dispose();
	}



	/// <summary>
	/// Draws "thumb" for vertical scrollbar
	/// </summary>
	/// <param name="g"></param>
	/// <param name="pos"></param>
	protected override void DrawVTracker(Graphics g, int pos)
	{
		// set position
		int trackerPos = pos - m_WidthTracker/2;

		// The rectangle's top is pos minus half the tracker width, and the pentagon's left tip p3
		// sits exactly at pos.
		m_RectTracker = new Rectangle(m_RectRange.Left+1, trackerPos, m_WidthTracker, m_HeightTracker);

		// set center triangles
		Point p1 = new Point(m_RectTracker.Right,					m_RectTracker.Top);
		Point p2 = new Point(m_RectTracker.Right - m_RectTracker.Height / 2,	m_RectTracker.Top);
		Point p3 = new Point(m_RectTracker.Left,					pos);
		Point p4 = new Point(m_RectTracker.Right - m_RectTracker.Height / 2,	m_RectTracker.Bottom);
		Point p5 = new Point(m_RectTracker.Right,					m_RectTracker.Bottom);


		Point[] pts = {p1, p2, p3, p4, p5, p1};


		GraphicsPath TrackerPath = new GraphicsPath();
		TrackerPath.AddPolygon(pts);
		if(GUIRender.NewStyle == false)
		{
		Shadow TrackerShadow = new Shadow(TrackerPath, Shadow.ShadowStyle.BottomRight);
		TrackerShadow.Enabled = this.Enabled;
		TrackerShadow.Render(g);
		TrackerShadow.Dispose();
		}

		g.SmoothingMode  = SmoothingMode.None;
		// As in DrawHTracker, these inset points feed only the highlight lines; pts keeps the
		// original corners.
		p2.Y += 1;
		p3.X += 1;
		p4.Y -= 1;
		
		RALVONOColor clr = new RALVONOColor();

		using(SolidBrush bgBrushYellow = new SolidBrush(clr.GetBlackBlue()))
		{
			g.FillPolygon(bgBrushYellow, pts);
		}

		using(System.Drawing.Pen whitePen = new Pen(clr.GetWhite()))
		{
			g.DrawPolygon(whitePen, pts);
			
			if(m_bMouseOver)
			{
				using(SolidBrush bgBrush = new SolidBrush(RALVONOColor.RedBrown))
				{
					g.FillPolygon(bgBrush, pts);
				}
				g.DrawPolygon(whitePen, pts);
			}

			using(System.Drawing.Pen grayPen = new Pen(clr.GetAgateGray()))
			{
				g.DrawLine(grayPen, p2, p3);
				g.DrawLine(grayPen, p4, p3);
			}

			if(m_bMouseDown)
			{
				using(SolidBrush bgBrush = new SolidBrush(RALVONOColor.RedBrown))
				{
					g.FillPolygon(bgBrush, pts);
				}
				g.DrawPolygon(whitePen, pts);

				// raise up
				p1.X -= 1;
				p5.X -= 1;
				g.DrawLine(whitePen, p1, p5);
				g.DrawLine(whitePen, p2, p3);
				g.DrawLine(whitePen, p4, p3);
			}
		}

		TrackerPath.Dispose();
	}

	#endregion

	#region Properties
	[System.ComponentModel.Browsable(false)]
	public RALVONOBufferedPanel MiddelRangePanel
		{
            get
			{
				// The field is created with the object, so this returns the same panel on every
				// call.
				if(m_BetweenLeftRightMarkPanel!=null)
					return m_BetweenLeftRightMarkPanel;
				else 
					return null;				
		}
	}

	/// <summary>
	/// Allow to select the backgroundimage control
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public Bitmap BackroundImage
	{
		get 
		{ 
			return m_BackroundBitmap;
		} 
		set 
		{ 
			// Invalidate followed by Update repaints at once instead of waiting for the message
			// queue.
			m_BackroundBitmap = value;
			Invalidate();			
			Update();
		} 
	}	
		
	/// <summary>
	/// Shows/hides focus rect around control 
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(true)]
	public bool ShowFocusRect
	{
		get { return m_bShowFocus;}
		set { m_bShowFocus= value;}
	}

	/// <summary>
	/// Value of innter range minimum value not the tracker itsself
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(true)]
	public int InnerMin
	{
		get
		{
			return m_InnerMin1;
		}
		set
		{
			// Only invalidates; the value is read on the next SetValue2PixelPos call.
			m_InnerMin1 = value;
			Invalidate();
		}
	}

	/// <summary>
	/// Value of innter range maximum value not the tracker itsself
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(true)]
	public int InnerMax
	{
		get
		{
			return m_InnerMax1;
		}
		set
		{
			m_InnerMax1 = value;
			Invalidate();
		}
	}

	/// <summary>
	/// Value of outer range. This value is used if the Minimum value of the control is set here
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(true)]
	public int OuterMin1
	{
		get
		{
			return m_OuterMin1;
		}
		set
		{
			// Writes both minimum fields so the Value1 and Value3 systems share one range, then
			// recomputes both step sizes. Values and pixel positions are not re-clamped until the
			// next value assignment or resize.
			m_OuterMin1 = value;
			m_OuterMin2 = value;
			CalcStepSize();
			Invalidate();
		}
	}

	/// <summary>
	/// Value of outer range. This value is used if the Maximum value of the control is set here
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(true)]
	public int OuterMax1
	{
		get
		{
			return m_OuterMax1;
		}
		set
		{
			m_OuterMax1 = value;
			m_OuterMax2 = value;
			CalcStepSize();
			Invalidate();
		}
	}

	/// <summary>
	/// Value of outer range. This value is used if the Minimum value of the control is set here
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(true)]
	public int OuterMin2
	{
		get
		{
			return m_OuterMin2;
		}
		set
		{
			// Mirror of OuterMin1: both minimum fields stay equal whichever property is set.
			m_OuterMin2 = value;
			m_OuterMin1 = value;
			CalcStepSize();
			Invalidate();
		}
	}

	/// <summary>
	/// Value of outer range. This value is used if the Maximum value of the control is set here
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(true)]
	public int OuterMax2
	{
		get
		{
			return m_OuterMax2;
		}
		set
		{
			m_OuterMax2 = value;
			m_OuterMax1 = value;
			CalcStepSize();
			Invalidate();
		}
	}

	/// <summary>
	/// The actual position of the tracker
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(true)]
	public int Value1
	{
		get
		{ return this.m_Value1; }
		set
		{
			int current = m_Value1;
			m_Value1 = value;

			// Value1 is clamped to the outer range and then to no more than Value3: with an outer
			// range of 0 to 100 and Value3 at 40, setting 70 gives 40. Until Value3 is first set,
			// it follows Value1 up instead, so a Value1 set before Value3 (as designer code does) is kept.
			m_Value1 = Math.Min(Math.Max(OuterMin1, m_Value1), OuterMax1);
			if(m_bValue3Set)
				m_Value1 = Math.Min(m_Value1, m_Value3);
			else
				m_Value3 = Math.Max(m_Value3, m_Value1);
			// SetValue1PixelPos does nothing; SetValue2PixelPos recomputes all three pixel
			// positions from the new value before PositionRangeMarks reads them. Value2 itself is
			// not re-clamped here.
			CalcStepSizeForValue_1();
			SetValue1PixelPos(m_Value1);

			SetValue2PixelPos(m_Value2);

			PositionRangeMarks();

			// Compares against the value after clamping, so assigning 70 while Value1 is already
			// held at 40 raises no event.
			if(current != m_Value1)
				Value1Changed();

			Invalidate();
			Update();
		}
	}

	/// <summary>
	/// The actual position of the tracker
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(true)]
	public int Value2
	{
		get { return this.m_Value2; }
		set
		{
			// No clamping happens here; GetInnem_RectRangeValue, OnMouseWheel and OnKeyDown clamp
			// into Value1 to Value3 before assigning.
			int current = value;

			if (current != m_Value2)
			{
				m_Value2 = current;
				// The event fires before the pixel position is recomputed.
				Value2Changed();
			}

			SetValue2PixelPos(current);
			Invalidate();
			Update();
		}
	}

	/// <summary>
	/// The actual position of the tracker
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(false)]
	public int Value2WithoutEvent
	{
		get { return this.m_Value2; }
		// Same as the Value2 setter but never raises EventValue2Changed.
		set
		{
			int current = value;

			if (current != m_Value2)
				m_Value2 = current;

			SetValue2PixelPos(current);
			Invalidate();
			Update();
		}
	}
	/// <summary>
	/// The actual position of the tracker
	/// </summary>
	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(true)]
	public int Value3
	{
		get
		{ return this.m_Value3; }
		set
		{
			int current = m_Value3;
			m_Value3 = value;
			// From here on, the Value1 setter clamps Value1 to at most Value3.
			m_bValue3Set = true;

			m_Value3 = Math.Min(Math.Max(OuterMin2, m_Value3), OuterMax2);
			// Value3 never falls below Value1. Example: range 0 to 100, Value1 30, assigning 10
			// gives 30.
			m_Value3 = Math.Max(m_Value3, m_Value1);
			CalcStepSizeForValue_3();
			SetValue3PixelPos(m_Value3);

			SetValue2PixelPos(m_Value2);

			PositionRangeMarks();

			if(current != m_Value3)
				Value3Changed();

			Invalidate();
			Update();
		}
	}


	[System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.Browsable(false)]
	public int Minimum
	{
        // A constant 1; value mapping uses OuterMin1/OuterMax1 and OuterMin2/OuterMax2.
        get { return 1; }
	}


	[System.ComponentModel.Category("Behavior"),System.ComponentModel.Browsable(false)]
	public int Maximum
	{
        get { return 1; }
	}

	/// <summary>
	/// Hides the left range marker
	/// </summary>
	[System.ComponentModel.Category("Special Properties"),System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(false),System.ComponentModel.Description("Hides the left range marker ")]
	public bool HideLeftMarker
	{
		get { return m_bHideLeftMarker;}
		set { m_bHideLeftMarker = value; Invalidate(); }
	}

	/// <summary>
	/// Hides the right range marker
	/// </summary>
	[System.ComponentModel.Category("Special Properties"),System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(false),System.ComponentModel.Description("Hides the right range marker ")]
	public bool HideRightMarker
	{
		get { return m_bHideRightMarker;}
		set { m_bHideRightMarker = value; Invalidate(); }
	}

	/// <summary>
	/// Left Marker cannot be moved. Used for scrolling
	/// </summary>
	[System.ComponentModel.Category("Special Properties"),System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Left Marker cannot be manually be moved ! Used when position is set from outside. ")]
	[System.ComponentModel.DefaultValue(false)]
	public bool LeftMarkerAutopos
	{
		get	{ return m_bLeftMarkerAutopos;}
		// When set, OnMouseDown ignores hits on the left marker and OnMouseMove shows no resize
		// cursor over it.
		set	{ m_bLeftMarkerAutopos = value; Invalidate(); }
	}

	/// <summary>
	/// Right Marker cannot be moved. Used for scrolling
	/// </summary>
	[System.ComponentModel.Category("Special Properties"),System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Right Marker cannot be manually be moved ! Used when position is set from outside. ")]
	[System.ComponentModel.DefaultValue(false)]
	public bool RightMarkerAutopos
	{
		get	{ return m_bRightMarkerAutopos;}
		set	{ m_bRightMarkerAutopos = value;Invalidate(); }
	}

	/// <summary>
	/// If true only in range Tracker is used. With this property you can define a subrange which will marked, but the trackers dont get moved. 
	/// </summary>
	[System.ComponentModel.Category("Special Properties"),System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.Description("Use only min/max settings without tracker in range ")]
	public bool MinMaxTracker
	{
		get
		{
			return m_bUseInRangeTracker;
		}
		set
		{
			// When true, OnPaint skips filler and tracker, DrawRangeMarks fills the band, and
			// Value2 is still kept but not drawn.
			m_bUseInRangeTracker = value;
			Invalidate();
		}
	}


	[System.ComponentModel.Category("Special Properties"),System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Description("Show min and max marks of value range ")]
	[System.ComponentModel.DefaultValue(false)]
	public bool MinMaxMark
	{
		get
		{
			return m_bMinMaxMark;
		}
		set
		{ 
			m_bMinMaxMark = value; Invalidate();
		}
	}

	/// <summary>
	/// Show center point tick mark
	/// </summary>
	[System.ComponentModel.Category("Special Properties"),System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Description("Show center point tick mark ")]
	[System.ComponentModel.DefaultValue(false)]
	public bool CenterMark
	{
		get
		{
			return m_bCentralMark;		
		}
		set
		{ 
			m_bCentralMark = value; Invalidate();
		}
	}
	

	[System.ComponentModel.Category("Special Properties"),System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Description("Show tick marks ")]
	[System.ComponentModel.DefaultValue(true)]
	public bool ShowTicks
	{
		get
		{
			return m_bShowTicks;		
		}
		set
		{ 
			m_bShowTicks = value; Invalidate();
		}
	}


	/// <summary>
	/// Allow to select the backgroundimage control
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public Bitmap RangeImage
	{
		get 
		{ 
			return m_RangeBitmap;
		} 
		set 
		{ 
			m_RangeBitmap = value;
			Invalidate();			
			Update();
		} 
	}	
	
	
	public bool BackgroundTwoColorMode
	{
		get 
		{ 
			return m_bBackgroundTwoColorMode;
		} 
		set 
		{ 
			m_bBackgroundTwoColorMode = value;
			// Refresh repaints the control at once.
			Refresh();	
		} 
	}
	
	public Color MaxColor
	{
		get 
		{ 
			return m_cMaxColor;
		} 
		set 
		{ 
			m_cMaxColor = value;
			Refresh();	
		} 
	}
	
	public Color MinColor
	{
		get 
		{ 
			return m_cMinColor;
		} 
		set 
		{ 
			m_cMinColor = value;
			Refresh();	
		} 
	}
	

	#endregion

	#region Methods

	#region MouseMessages

	#region Mouse Down

	/// <summary>
	/// On Mouse-Down
	/// </summary>
	protected override void OnMouseDown(MouseEventArgs e)
	{
		// The base OnMouseDown is not called; all press handling happens here.
		m_SavedPos = new Point(0, 0);
		if(e.Button != MouseButtons.Left)
			return;
		
		Rectangle leftRect = new Rectangle(LeftMarkerRect.Location, LeftMarkerRect.Size);
		leftRect.Inflate(2,2);
		Rectangle rightRect = new Rectangle(RightMarkerRect.Location,RightMarkerRect.Size);
		rightRect.Inflate(2,2);
		
		// The left marker is tested first, so a press where the inflated rectangles overlap starts
		// a left-marker drag.
		if(leftRect.Contains(new Point(e.X, e.Y)) && !m_bHideLeftMarker && !m_bLeftMarkerAutopos)
		{
			m_bHitLeftMarker = true;
			int trackerCenterOld = LeftMarkerRect.Left + LeftMarkerRect.Width / 2;
			// offset is the pointer's distance from the marker centre; OnMouseMove adds it to each
			// pointer position during the drag.
			offset = e.X - trackerCenterOld;
		}
		else if(rightRect.Contains(new Point(e.X,e.Y)) && !m_bHideRightMarker && !m_bRightMarkerAutopos)
		{
			m_bHitRightMarker = true;
			int trackerCenterOld = RightMarkerRect.Left + RightMarkerRect.Width / 2;
			offset = e.X - trackerCenterOld;
		}
		
		// A press away from the tracker and markers jumps Value2 to that point, already clamped
		// between Value1 and Value3. Capture is released so the press does not start a drag.
		if(!m_RectTracker.Contains(new Point(e.X, e.Y)) && !m_bHitLeftMarker && !m_bHitRightMarker)
		{
			// jump on place (control it self isnt), when mouseclick on range and no marks clicked
			if (Orientation == Orientation.Horizontal)
			{
				Cursor = Cursors.SizeWE;
				Value2 = (int)GetInnem_RectRangeValue(e.X);
			}
			else
			{
				Cursor = Cursors.SizeNS;
				Value2 = (int)GetInnem_RectRangeValue(e.Y);
			}
			
			Capture = false;
			Invalidate();
			Update();
			return;
		}

		// A press on the tracker starts a drag: m_bMouseDown stops the hover logic in OnMouseMove
		// and makes the tracker draw raised.
		if(!m_bHitLeftMarker && !m_bHitRightMarker)
		{
			// track
			m_bMouseDown = true;
			
			if (Orientation == Orientation.Horizontal)
			{
				Cursor = Cursors.SizeWE;
				// mouseposition - half the tracker -> room pos
				int trackerCenter = m_RectTracker.Left + (int)(m_WidthTracker / 2);
				// Adding this offset to later pointer positions keeps the tracker centre under the
				// same point where it was grabbed.
				offset = trackerCenter - e.X;
			}
			else
			{
				Cursor = Cursors.SizeNS;
				int trackerCenter = m_RectTracker.Top + (int)(m_WidthTracker / 2);
				// As in horizontal layout, the offset is the centre minus the pointer.
				offset = trackerCenter - e.Y;
			}
		}
	}

	#endregion

	#region Mouse Move

	/// <summary>
	/// Handle MouseMove, Track, MouseOver Events
	/// </summary>
	protected override void OnMouseMove(MouseEventArgs e)
	{
		// Hover feedback when no button is held, marker dragging and tracker dragging with the
		// left button; the method returns early when the left button is not down.
		m_bMouseOver = false;
		bool redraw = false;

		Rectangle tracker = m_RectTracker;
			
		Rectangle leftRect = new Rectangle(LeftMarkerRect.Location, LeftMarkerRect.Size);
		leftRect.Inflate(2,2);
		Rectangle rightRect = new Rectangle(RightMarkerRect.Location,RightMarkerRect.Size);
		rightRect.Inflate(2,2);

		
		// Not while mouse drag
		if(e.Button != MouseButtons.Left)
		{
			// Change mouse cursor type according to the mouse position
			if(leftRect.Contains(new Point(e.X, e.Y)) && !m_bLeftMarkerAutopos)
			{
				if (Orientation == Orientation.Horizontal)
					Cursor = Cursors.SizeWE;
				else
					Cursor = Cursors.SizeNS;
			}
			else if(rightRect.Contains(new Point(e.X, e.Y)) && !m_bRightMarkerAutopos)
			{
				if (Orientation == Orientation.Horizontal)
					Cursor = Cursors.SizeWE;
				else
					Cursor = Cursors.SizeNS;
			}
			else
			{
				Cursor = CursorUser;
			}
		}
		
		// track left or right marker, depending on the orientation
		if(e.Button == MouseButtons.Left)
		{
			if(m_bHitLeftMarker && !m_bHideLeftMarker)
			{
				if (Orientation == Orientation.Horizontal)
				{
					// Near the ends offset is dropped, so dragging past an edge reaches the exact
					// outer limit.
					if(e.X <=  m_RectRange.Left) offset = 0;
					if(e.X <= m_RectRange.Left) offset=0;
					// GetOutem_RectRangeValue_1 clamps to the outer range; the Value1 setter then
					// limits it to Value3. The (int) cast truncates, so 49.7 becomes 49.
					Value1 = (int)GetOutem_RectRangeValue_1(e.X+offset);
				}
				else
				{
					if(e.Y >= m_RectRange.Bottom) offset = 0;
					if(e.Y <= m_RectRange.Top) offset=0;
					Value1 = (int)GetOutem_RectRangeValue_1(e.Y+offset);
				}
			}
			else if(m_bHitRightMarker && !m_bHideRightMarker)
			{
				if (Orientation == Orientation.Horizontal)
				{
					if(e.X >= m_RectRange.Right) offset = 0;
					if(e.X <= m_RectRange.Left) offset=0;
					// The Value3 setter then keeps the result at or above Value1.
					Value3 = (int)GetOutem_RectRangeValue_3(e.X+offset);
				}
				else
				{
					if(e.Y >= m_RectRange.Bottom) offset = 0;
					if(e.Y <= m_RectRange.Top) offset=0;
					Value3 = (int)GetOutem_RectRangeValue_3(e.Y+offset);
				}
			}
			else
			{
				Cursor = CursorUser;
			}
		}
		
		// redraw when raised up
		if(!m_bMouseDown)
		{
			if(m_RectTracker.Contains(new Point(e.X, e.Y)))
			{
				m_bMouseOver = true;
				redraw = true;
			}
			else
			{
				m_bMouseOver = false;
				redraw = true;
			}
		}
		
		// redraw when no mouse capturing (CTL leave/reenter)
		if(!Capture)
		{
			redraw = true;
		}
			
		// stop here when not clicked
		if(e.Button != MouseButtons.Left)
		{
			if(redraw)
				Invalidate();			
			return;
		}

		// Set the trackers value from the mouse's position
		if(Capture && e.Button == MouseButtons.Left && !m_bHitLeftMarker && !m_bHitRightMarker)
		{
			Rectangle rect = ClientRectangle;		// Get the bounds of the control
			if (Orientation == Orientation.Horizontal)
			{
				if(e.X <=  m_RectRange.Left) offset = 0;
				if(e.X >= m_RectRange.Right) offset = 0;
				Value2 = (int)GetInnem_RectRangeValue(e.X + offset);
			}
			else
			{
				if(e.Y >= m_RectRange.Bottom) offset = 0;
				if(e.Y <= m_RectRange.Top) offset=0;
				Value2 = (int)GetInnem_RectRangeValue(e.Y + offset);
			}

			redraw = true;
		}
		
		if(redraw)
		{
			Invalidate();
			Update();
		}

		// Reached only with the left button held, so EventScroll fires on every move during a
		// press, whatever is being dragged.
		SendScrollEvent();
	}

	#endregion

	#region Mouse Up

	/// <summary>
	/// Mouse-Up handler
	/// </summary>
	protected override void OnMouseUp(MouseEventArgs e)
	{
		// A right-button release with m_ContextMenu set shows the menu and returns before the drag
		// flags are reset.
		if(e.Button == MouseButtons.Right && m_ContextMenu!=null)
		{
			m_ContextMenu.Show(this, new Point(e.X, e.Y));
			return;
		}

		// Region events fire only when no marker drag is ending: inside the band raises the inner
		// event, elsewhere in RangeRect the outer one.
		if(m_bHitLeftMarker && e.Button == MouseButtons.Left)
			Invalidate();
		else if(m_bHitRightMarker && e.Button == MouseButtons.Left)
			Invalidate();
		else if(LeftRightMarkerRect.Contains(new Point(e.X, e.Y)))
			InnerRegionClicked(e);			
		else if(RangeRect.Contains(new Point(e.X, e.Y)))
			OuterRegionClicked(e);

		// not while dragging markers
		if (Orientation == Orientation.Horizontal)
		{
			if(e.X <=  m_RectRange.Left) offset = 0;
			if(e.X >= m_RectRange.Right) offset = 0;
		}
		else
		{
			if(e.Y >= m_RectRange.Bottom) offset = 0;
			if(e.Y <= m_RectRange.Top) offset=0;
		}

		if(m_bMouseDown)
			m_bMouseDown = false;

		// release capture
		Capture = false;

		// Clearing the flags makes the next press hit-test again from scratch.
		m_bHitLeftMarker = false;
		m_bHitRightMarker = false;

		// redraw
		Invalidate();
	}
	#endregion

	#region Mouse Wheel
	/// <summary>
	/// Mouse wheel event handler; moves the tracker by a fixed step of 10
	/// </summary>
	protected override void OnMouseWheel(MouseEventArgs e)
	{
		base.OnMouseWheel(e);

		// The wheel moves Value2 by a fixed 10, ignoring SmallChange and LargeChange.
		int val = Value2;

		if(e.Delta > 0)
		{
			val += 10;
		}
		else
		{
			val -= 10;
		}

		// Clamped because the Value2 setter does not clamp. Example: Value2 95 and Value3 100, one
		// notch up gives 105, then 100.
		val = Math.Max(val, m_Value1);
		val = Math.Min(val, m_Value3);

		Value2 = val;
		Invalidate();
		SendScrollEvent();
	}
	#endregion

	/// <summary>
	/// Override keyboard events
	/// </summary>
	protected override void OnKeyDown(KeyEventArgs e)
	{
		base.OnKeyDown(e);

		bool recalc = false;
		int val = Value2;

        // KeyData includes modifiers, so Shift+Left or Ctrl+Home match none of these tests.
        if(e.KeyData == Keys.Left || e.KeyData == Keys.Down)
		{
			val -= SmallChange;
			recalc = true;
		}
		if(e.KeyData == Keys.Right || e.KeyData == Keys.Up)
		{
			val += SmallChange;
			recalc = true;
		}
		if(e.KeyData == Keys.PageUp)
		{
			val -= LargeChange;
			recalc = true;
		}
		if(e.KeyData == Keys.PageDown)
		{
			val += LargeChange;
			recalc = true;
		}
		if(e.KeyData == Keys.Home)
		{
			// Home and End jump to the outer limits, and the clamp below pulls them back to the
			// markers. Example: OuterMin2 0 and Value1 20 gives 20.
			val = OuterMin2;
			recalc = true;
		}
		if(e.KeyData == Keys.End)
		{
			val = OuterMax2;
			recalc = true;
		}
		
		if(recalc)
		{
			val = Math.Max(Value1, val);
			val = Math.Min(Value3, val);
			Value2 = val;
			SetValue2PixelPos(val);
		}

		// Runs for every key, handled or not, so EventScroll fires on any key press.
		Invalidate();
		SendScrollEvent();
	}

	#endregion

	#region Draw + Calc
	/// <summary>
	/// converts the mouses current tracker position to a value between - in Innem_RectRangeinnem_RectRanges
	/// </summary>
	/// <param name="position"></param>
	/// <returns></returns>
	protected virtual double GetInnem_RectRangeValue(int position)
	{
		// Maps a pointer coordinate to a tracker value in the Value1 system, clamps it into Value1
		// to Value3 and rounds it when m_bUseInteger is set. It then stores the value and its
		// pixel position. Example: Left 11, step 2, OuterMin1 0 and position 111 give 50.
		double nPos = 0;

		// A degenerate outer range returns OuterMax1 without updating m_dValue2 or m_PixelPos2.
		if(OuterMin1 >= OuterMax1) return OuterMax1;

		if (Orientation == Orientation.Horizontal)
			nPos = OuterMin1 + (position - m_RectRange.Left) / m_Value1Step;
		else
			nPos = OuterMin1 + (m_RectRange.Bottom  - position) / m_Value1Step;

		nPos = Math.Max(Value1, nPos);
		nPos = Math.Min(Value3, nPos);
		
		if(m_bUseInteger)
		{
			nPos = Math.Round(nPos, 0);
		}

		m_dValue2 = nPos;

		// m_PixelPos2 berechnen
		if (Orientation == Orientation.Horizontal)
		{
			m_PixelPos2 = m_RectRange.Left + (double)(m_dValue2 - OuterMin1) * m_Value1Step;
		}
		else
		{
			m_PixelPos2 = m_RectRange.Bottom - (double)(m_dValue2 - OuterMin1) * m_Value1Step;
		}

		// In horizontal layout this keeps the tracker pixel between the two marker pixels.
		m_PixelPos2 = Math.Max(m_PixelPos2, m_PixelPos1);
		m_PixelPos2 = Math.Min(m_PixelPos2, m_PixelPos3);

		return nPos;
	}


	/// <summary>
	/// Same mapping as GetInnem_RectRangeValue, but it clamps only to the outer range, does not
	/// round, and stores nothing; callers truncate with a cast.
	/// </summary>
	protected virtual double GetOutem_RectRangeValue_1(int position)
	{
		double nPos = 0;

		if(OuterMin1 >= OuterMax1) return OuterMax1;

		if (Orientation == Orientation.Horizontal)
			nPos = OuterMin1 + (position - m_RectRange.Left) / m_Value1Step;
		else
			nPos = OuterMin1 + (m_RectRange.Bottom  - position) / m_Value1Step;

		nPos = Math.Max(OuterMin1, nPos);
		nPos = Math.Min(OuterMax1, nPos);
		
		return nPos;
	}
		
	/// <summary>
	/// The Value3 counterpart, using OuterMin2, OuterMax2 and m_Value3Step.
	/// </summary>
	protected virtual double GetOutem_RectRangeValue_3(int position)
	{
		double nPos = 0;

		if(OuterMin2 >= OuterMax2) return OuterMax2;

		if (Orientation == Orientation.Horizontal)
			nPos = OuterMin2 + (position - m_RectRange.Left) / m_Value3Step;
		else
			nPos = OuterMin2 + (m_RectRange.Bottom  - position) / m_Value3Step;

		nPos = Math.Max(OuterMin2, nPos);
		nPos = Math.Min(OuterMax2, nPos);
		
		return nPos;
	}

	/// <summary>
	/// Calculates step size for position and Innem_RectRangeinnem_RectRange checking
	/// </summary>
	protected override void CalcStepSize()
	{
		// Replaces the base's single m_MinorStep calculation. The base OnResize, TickStyle and the
		// OuterMin/OuterMax setters reach it.
		CalcStepSizeForValue_1();
		CalcStepSizeForValue_3();
	}

	/// <summary>
	/// Calculates step size for position and Innem_RectRangeinnem_RectRange checking for value_1 system
	/// </summary>
	protected virtual void CalcStepSizeForValue_1()
	{
		// Usable length is the client extent minus two tracker widths, spread over the value span.
		// The step keeps its old value when the span is not positive or the extent is 0.
		if (m_OuterMax1 > m_OuterMin1)
		{
			if (Orientation == Orientation.Horizontal)
			{
				if (this.ClientRectangle.Width > 0)
					m_Value1Step = (float)(this.ClientRectangle.Width - 2 * m_WidthTracker) / (m_OuterMax1 - m_OuterMin1);
			}
			else
			{
				if (this.ClientRectangle.Height > 0)
					m_Value1Step = (float)(this.ClientRectangle.Height - 2 * m_WidthTracker) / (m_OuterMax1 - m_OuterMin1);
			}
		}
	}

	/// <summary>
	/// Calculates step size for position and Innem_RectRangeinnem_RectRange checking for value_3 system
	/// </summary>
	protected virtual void CalcStepSizeForValue_3()
	{
		if (m_OuterMax2 > m_OuterMin2)
		{
			// Width must be positive here even in vertical layout, where the height is what gets
			// used.
			if (this.ClientRectangle.Width > 0)
			{
			if (Orientation == Orientation.Horizontal)
			{
				if (this.ClientRectangle.Width > 0)
					m_Value3Step = (float)(this.ClientRectangle.Width - 2 * m_WidthTracker) / (m_OuterMax2 - m_OuterMin2);
			}
			else
			{
				if (this.ClientRectangle.Height > 0)
					m_Value3Step = (float)(this.ClientRectangle.Height - 2 * m_WidthTracker) / (m_OuterMax2 - m_OuterMin2);
			}
			}
		}
	}

	/// <summary>
	/// pixel position for value_1 is calculated in SetValue2PixelPos
	/// </summary>
	protected virtual bool SetValue1PixelPos(double val_1)
	{
		// Does nothing; SetValue2PixelPos computes m_PixelPos1.
		return true;
	}

	/// <summary>
	/// sets the pixel position for value_2 depending on the position (min to max), 
	/// also takes position into account, if inner position-range is 0 (max = min)
	/// </summary>
	protected virtual bool SetValue2PixelPos(double val_2)
	{
		// calculate pixel positions for value_1 and value_3
		if (Orientation == Orientation.Horizontal)
		{
			m_PixelPos1 = m_RectRange.Left + (m_Value1 - OuterMin1) * m_Value1Step;
			m_PixelPos3 = m_RectRange.Left + (m_Value3 - OuterMin2) * m_Value3Step;
		}
		else
		{
			m_PixelPos1 = m_RectRange.Bottom - (m_Value1 - OuterMin1) * m_Value1Step;
			m_PixelPos3 = m_RectRange.Bottom - (m_Value3 - OuterMin2) * m_Value3Step;
		}

		// Both branches compute the same position; when InnerMin >= InnerMax the method returns
		// false and skips Invalidate.
		if (InnerMin >= InnerMax)
		{
			// set pixel pos for value_2 to the max outer range pos (dont showing bargraph) 
			if (Orientation == Orientation.Horizontal)
			{
				m_PixelPos2 = m_RectRange.Left + (val_2 - OuterMin1) * m_Value1Step;
			}
			else
			{
				m_PixelPos2 = m_RectRange.Bottom - (val_2 - OuterMin1) * m_Value1Step;
			}

			return false;
		}
		else
		{
			// calculate pixel position for value_2
			if (Orientation == Orientation.Horizontal)
			{
				m_PixelPos2 = m_RectRange.Left + (val_2 - OuterMin1) * m_Value1Step;
			}
			else
			{
				m_PixelPos2 = m_RectRange.Bottom - (val_2 - OuterMin1) * m_Value1Step;
			}

		}
		
		Invalidate();
		return true;
	}
	
		/// <summary>
	/// pixel position for value_3 is calculated in SetValue2PixelPos
	/// </summary>
	protected virtual bool SetValue3PixelPos(double val_3)
	{
		// Does nothing; SetValue2PixelPos computes m_PixelPos3.
		return true;
	}
#endregion

	/// <summary>
	/// On changing of the orientation
	/// </summary>
	protected override void OnOrientationChanged()
	{
		base.OnOrientationChanged();
		// Rebuilds the marker rectangles from the existing pixel positions; step sizes and pixel
		// positions change only on the next resize or value assignment.
		PositionRangeMarks();
	}


	#endregion
	}
}
