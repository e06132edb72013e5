using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using VelmeTro.GUI;
using VelmeTro.General;

namespace VelmeTro.Drawing
{
	/// <summary>
	/// Static class, which contains methods to draw various stuff.
	/// </summary>
	public class Draw
	{
		// Methods...
		#region DrawingMethods

		#region Draw3DRectangle

		/// <summary>
		/// Draws a rectangle filled with a linear gradient
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="r">Rectangle</param>
		/// <param name="cDark">Darker Color</param>
		/// <param name="cLight">Lighter Color</param>
		/// <param name="Mode">Direction of the gradient</param>
		public static void GradientRectangle(Graphics g, Rectangle r,Color cDark,Color cLight, System.Drawing.Drawing2D.LinearGradientMode Mode)
		{
			// The gradient spans exactly the filled rectangle, so cDark and cLight fall on its
			// opposite edges. The brush is not disposed.
			LinearGradientBrush br=new LinearGradientBrush(r,cDark,cLight,Mode);
			g.FillRectangle(br,r);
		}
		#endregion

		#region RoundedRectangle
		/// <summary>
		/// Draws a Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <returns>The GraphingPath used to draw the Rounded Rectangle</returns>
		public static GraphicsPath RoundedRectangle(Graphics g, Color color, Rectangle r, Size s)
		{
			Pen pen=new Pen(color);

			GraphicsPath path=new GraphicsPath();

			// A corner size larger than the rectangle in either dimension gives an empty path, and
			// nothing is drawn.
			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				// Each straight edge stops half a corner size from the rectangle's ends. That is
				// where the adjacent quarter-ellipse (size s) starts, so the segments join without
				// gaps. Example: with s=10×10, the top line runs from Left+5 to Right-5.
				path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right - s.Width/2,r.Top);

				// AddArc angles are clockwise from the positive x axis in screen space. Starting
				// at 270 and sweeping 90 traces the top-right corner, and the corners go round
				// clockwise.
				path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

				path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom - s.Height/2);

				path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

				path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left + s.Width/2,	r.Bottom);

				path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

				path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top + s.Height/2);

				path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);

				path.CloseFigure();

				g.DrawPath(pen,path);
			}
			pen.Dispose();
			return path;
		}
		
		/// <summary>
		/// Draws the inverted Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <returns>The GraphingPath used to draw the inverted Rounded Rectangle</returns>
		public static GraphicsPath InversRoundedRectangle(Graphics g, Color color, Rectangle r, Size s)
		{
			Pen pen=new Pen(color);

			GraphicsPath path=new GraphicsPath();

			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				// The ellipse is centred on the top edge (Top - Height/2). Sweeping -90 degrees
				// from -180 makes a quarter that bends into the rectangle, which is what makes the
				// corner inverted.
				path.AddArc (r.Left,					r.Top - s.Height/2,		s.Width,			s.Height,		-180,-90);

				path.AddLine(r.Left+s.Width/2,			r.Top+s.Height/2,		r.Right-s.Width/2,	r.Top+s.Height/2);

				path.AddArc(r.Right - s.Width,	r.Top - s.Height/2,		s.Width,			s.Height,		90,-90);
													
				// The right and left sides run the full height, Top to Bottom. Only the top and
				// bottom edges are inset by half the corner height.
				path.AddLine(r.Right,					r.Top,					r.Right,			r.Bottom);
													
				path.AddArc(r.Right - s.Width,			r.Bottom-s.Height/2,		s.Width,			s.Height,		0,-90);
													
				path.AddLine(r.Right - s.Width/2,		r.Bottom-s.Height/2,	r.Left + s.Width/2,	r.Bottom-s.Height/2);
													
				path.AddArc(r.Left,						r.Bottom-s.Height/2,		s.Width,			s.Height,		270,-90);
													
				path.AddLine(r.Left,					r.Bottom,				r.Left,				r.Top);

				path.CloseFigure();

				g.DrawPath(pen,path);
			}

			pen.Dispose();
			return path;
		}

		/// <summary>
		/// Draws a Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle border</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="bOnlyArcAntiAliasing">Antialiasing (Only the Rounded Arc)</param>
		/// <returns>The GraphingPath used to draw the Rounded Rectangle</returns>
		public static GraphicsPath RoundedRectangle(Graphics g, Color color, Rectangle r, Size s, bool bOnlyArcAntiAliasing)
		{
			if(!bOnlyArcAntiAliasing)
				return RoundedRectangle(g,color,r, s);

			Pen pen=new Pen(color);

			// Smoothing is switched off while the whole outline is drawn, and then the corner arcs
			// are redrawn over it with anti-aliasing. The graphics object is left in AntiAlias
			// mode afterwards, with no restore.
			g.SmoothingMode=SmoothingMode.Default;
			GraphicsPath path = RoundedRectangle(g, color, r, s);

			// The arcs are only added when the corner size fits inside the rectangle, which is the
			// same rule the path builder uses.
			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				g.SmoothingMode=SmoothingMode.AntiAlias;

				// These four arcs use the same boxes and angles as the path's corners, so they
				// land exactly on the corners already drawn.
				g.DrawArc(pen,r.Right - s.Width,	r.Top,					s.Width,s.Height,	270,90);

				g.DrawArc(pen,r.Right - s.Width,	r.Bottom - s.Height,	s.Width,s.Height,	0,90);

				g.DrawArc(pen,r.Left,				r.Bottom - s.Height,	s.Width,s.Height,	90,90);

				g.DrawArc(pen,r.Left,				r.Top,					s.Width,s.Height,	180,90);
			}

			pen.Dispose();
			return path;
		}
		
		/// <summary>
		/// Draws the inverted Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle border</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="bOnlyArcAntiAliasing">Antialiasing (Only the Rounded Arc)</param>
		/// <returns>The GraphingPath used to draw the inverted Rounded Rectangle</returns>
		public static GraphicsPath InversRoundedRectangle(Graphics g, Color color, Rectangle r, Size s, bool bOnlyArcAntiAliasing)
		{
			if(!bOnlyArcAntiAliasing)
				return InversRoundedRectangle(g,color,r, s);

			Pen pen=new Pen(color);

			g.SmoothingMode=SmoothingMode.Default;
			// The whole outline is drawn without smoothing first, and then the four arcs are
			// redrawn over it with anti-aliasing.
			GraphicsPath path = InversRoundedRectangle(g, color, r, s);

			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				g.SmoothingMode=SmoothingMode.AntiAlias;

				// The inverted corners use negative sweeps on ellipses centred on the rectangle
				// edges, so each arc curves inward, toward the rectangle's interior.
				g.DrawArc(pen,r.Left,					r.Top-s.Height/2,	s.Width,s.Height,-180,-90);

				g.DrawArc(pen,r.Right - s.Width,		r.Top - s.Height/2,	s.Width,s.Height,90,-90);

				g.DrawArc(pen,r.Right - s.Width,		r.Bottom-s.Height/2,s.Width,s.Height,0,-90);

				g.DrawArc(pen,r.Left,					r.Bottom-s.Height/2,s.Width,s.Height,270,-90);
			}

			pen.Dispose();
			return path;
		}

		/// <summary>
		/// Draws a Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle border</param>
		/// <param name="penWidth">penWidth</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <returns>The GraphingPath used to draw the Rounded Rectangle</returns>
		public static GraphicsPath RoundedRectangle(Graphics g, Color color, float penWidth, Rectangle r, Size s)
		{
			Pen pen=new Pen(color, penWidth);

			GraphicsPath path=new GraphicsPath();

			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right - s.Width/2,r.Top);

				path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

				path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom - s.Height/2);

				path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

				path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left + s.Width/2,	r.Bottom);

				path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

				path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top + s.Height/2);

				path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);
			}

			// Here CloseFigure and DrawPath are outside the size check. An oversized corner still
			// closes and draws an empty path.
			path.CloseFigure();
			g.DrawPath(pen,path);

			pen.Dispose();
			return path;
		}
		
		/// <summary>
		/// Draws the inverted Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle border</param>
		/// <param name="penWidth">penWidth</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <returns>The GraphingPath used to draw the inverted Rounded Rectangle</returns>
		public static GraphicsPath InversRoundedRectangle(Graphics g, Color color, float penWidth, Rectangle r, Size s)
		{
			Pen pen=new Pen(color, penWidth);

			GraphicsPath path=new GraphicsPath();

			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				path.AddArc (r.Left,				r.Top - s.Height/2,		s.Width,			s.Height,		-180,-90);

				path.AddLine(r.Left+s.Width/2,		r.Top+s.Height/2,		r.Right-s.Width/2,	r.Top+s.Height/2);

				path.AddArc(r.Right - s.Width,		r.Top - s.Height/2,		s.Width,			s.Height,		90,-90);
													
				path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);
													
				path.AddArc(r.Right - s.Width,		r.Bottom-s.Height/2,		s.Width,			s.Height,		0,-90);
													
				path.AddLine(r.Right - s.Width/2,	r.Bottom-s.Height/2,	r.Left + s.Width/2,	r.Bottom-s.Height/2);
													
				path.AddArc(r.Left,					r.Bottom-s.Height/2,		s.Width,			s.Height,		270,-90);
													
				path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);

				path.CloseFigure();
				g.DrawPath(pen,path);
			}

			pen.Dispose();
			return path;
		}

		/// <summary>
		/// Draws a Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle border</param>
		/// <param name="penWidth">penWidth</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="bOnlyArcAntiAliasing">Antialiasing (Only the Rounded Arc)</param>
		/// <returns>The GraphingPath used to draw the Rounded Rectangle</returns>
		public static GraphicsPath RoundedRectangle(Graphics g, Color color, float penWidth, Rectangle r, Size s, bool bOnlyArcAntiAliasing)
		{
			if(!bOnlyArcAntiAliasing)
				return RoundedRectangle(g,color, penWidth,r, s);

			Pen pen=new Pen(color, penWidth);

			// The pen is not disposed in this overload, unlike the others.
			g.SmoothingMode=SmoothingMode.Default;
			GraphicsPath path=RoundedRectangle(g,color, penWidth, r, s);

			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				g.SmoothingMode=SmoothingMode.AntiAlias;

				g.DrawArc(pen,r.Right - s.Width,	r.Top,					s.Width,s.Height,	270,90);

				g.DrawArc(pen,r.Right - s.Width,	r.Bottom - s.Height,	s.Width,s.Height,	0,90);

				g.DrawArc(pen,r.Left,				r.Bottom - s.Height,	s.Width,s.Height,	90,90);

				g.DrawArc(pen,r.Left,				r.Top,					s.Width,s.Height,	180,90);
			}

			return path;
		}
		
		/// <summary>
		/// Draws the inverted Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle border</param>
		/// <param name="penWidth">penWidth</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="bOnlyArcAntiAliasing">Antialiasing (Only the Rounded Arc)</param>
		/// <returns>The GraphingPath used to draw the inverted Rounded Rectangle</returns>
		public static GraphicsPath InversRoundedRectangle(Graphics g, Color color, float penWidth, Rectangle r, Size s, bool bOnlyArcAntiAliasing)
		{
			if(!bOnlyArcAntiAliasing)
				return InversRoundedRectangle(g,color, penWidth,r, s);

			Pen pen=new Pen(color, penWidth);

			g.SmoothingMode=SmoothingMode.Default;

			GraphicsPath path = InversRoundedRectangle(g, color, penWidth, r, s);

			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				g.SmoothingMode=SmoothingMode.AntiAlias;

				g.DrawArc(pen,r.Left,					r.Top-s.Height/2,	s.Width,s.Height,-180,-90);

				g.DrawArc(pen,r.Right - s.Width,		r.Top - s.Height/2,	s.Width,s.Height,90,-90);

				g.DrawArc(pen,r.Right - s.Width,		r.Bottom-s.Height/2,s.Width,s.Height,0,-90);

				g.DrawArc(pen,r.Left,					r.Bottom-s.Height/2,s.Width,s.Height,270,-90);
			}

			pen.Dispose();
			return path;
		}

		/// <summary>
		/// Draws a Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <returns>The GraphingPath used to draw the Rounded Rectangle</returns>
		public static GraphicsPath FillRoundedRectangle(Graphics g, Color color, Rectangle r, Size s)
		{
			Brush br=new SolidBrush(color);

			GraphicsPath path=new GraphicsPath();

			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right - s.Width/2,r.Top);

				path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

				path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom - s.Height/2);

				path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

				path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left + s.Width/2,	r.Bottom);

				path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

				path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top + s.Height/2);

				path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);
			}

			// The fill runs even when the corner size does not fit, but the path is empty then, so
			// nothing is painted.
			path.CloseFigure();

			g.FillPath(br,path);

			br.Dispose();
			return path;
		}

		/// <summary>
		/// Draws a Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		public static GraphicsPath FillInversRoundedRectangle(Graphics g, Color color, Rectangle r, Size s)
		{
			Brush br=new SolidBrush(color);

			// The outline is drawn over the fill in the same colour. This pen is not disposed
			// here.
			Pen pen=new Pen(color);

			GraphicsPath path=new GraphicsPath();

			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				path.AddArc (r.Left,				r.Top - s.Height/2,		s.Width,			s.Height,		-180,-90);

				path.AddLine(r.Left+s.Width/2,		r.Top+s.Height/2,		r.Right-s.Width/2,	r.Top+s.Height/2);

				path.AddArc(r.Right - s.Width,		r.Top - s.Height/2,		s.Width,			s.Height,		90,-90);
								
				path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);
								
				path.AddArc(r.Right - s.Width,		r.Bottom-s.Height/2,		s.Width,			s.Height,		0,-90);
								
				path.AddLine(r.Right - s.Width/2,	r.Bottom-s.Height/2,	r.Left + s.Width/2,	r.Bottom-s.Height/2);
								
				path.AddArc(r.Left,					r.Bottom-s.Height/2,		s.Width,			s.Height,		270,-90);
								
				path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);

				path.CloseFigure();

				// The fill and outline only happen when the corner size fits.
				g.FillPath(br,path);
				g.DrawPath(pen,path);
			}

			br.Dispose();
			return path;
		}

		/// <summary>
		/// Draws a Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle border</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="bOnlyArcAntiAliasing">Antialiasing (Only the Rounded Arc)</param>
		/// <returns>The GraphingPath used to draw the Rounded Rectangle</returns>
		public static GraphicsPath FillRoundedRectangle(Graphics g, Color color, Rectangle r, Size s, bool bOnlyArcAntiAliasing)
		{
			if(!bOnlyArcAntiAliasing)
				return FillRoundedRectangle(g,color,r, s);

			Brush br=new SolidBrush(color);

			Pen pen=new Pen(color);

			g.SmoothingMode=SmoothingMode.Default;

			// The fill is drawn without smoothing first, so its straight edges stay crisp. The
			// arcs drawn afterwards add anti-aliasing only at the corners.
			GraphicsPath path = FillRoundedRectangle(g, color, r, s);

			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				g.SmoothingMode=SmoothingMode.AntiAlias;

				g.DrawArc(pen,r.Right - s.Width,	r.Top,					s.Width,s.Height,	270,90);

				g.DrawArc(pen,r.Right - s.Width,	r.Bottom - s.Height,	s.Width,s.Height,	0,90);

				g.DrawArc(pen,r.Left,				r.Bottom - s.Height,	s.Width,s.Height,	90,90);

				g.DrawArc(pen,r.Left,				r.Top,					s.Width,s.Height,	180,90);
			}

			br.Dispose();
			pen.Dispose();
			return path;
		}
		
		/// <summary>
		/// Draws the inverted Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle border</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="bOnlyArcAntiAliasing">Antialiasing (Only the Rounded Arc)</param>
		/// <returns>The GraphingPath used to draw the inverted Rounded Rectangle</returns>
		public static GraphicsPath FillInversRoundedRectangle(Graphics g, Color color, Rectangle r, Size s, bool bOnlyArcAntiAliasing)
		{
			if(!bOnlyArcAntiAliasing)
				return FillInversRoundedRectangle(g,color,r, s);

			Brush br=new SolidBrush(color);

			Pen pen=new Pen(color);

			g.SmoothingMode=SmoothingMode.Default;

			GraphicsPath path = FillInversRoundedRectangle(g, color, r, s);

			if(r.Width >= s.Width && r.Height >= s.Height)
			{
				g.SmoothingMode=SmoothingMode.AntiAlias;

				g.DrawArc(pen,r.Left,					r.Top-s.Height/2,	s.Width,s.Height,-180,-90);

				g.DrawArc(pen,r.Right - s.Width,		r.Top - s.Height/2,	s.Width,s.Height,90,-90);

				g.DrawArc(pen,r.Right - s.Width,		r.Bottom-s.Height/2,s.Width,s.Height,0,-90);

				g.DrawArc(pen,r.Left,					r.Bottom-s.Height/2,s.Width,s.Height,270,-90);
			}

			br.Dispose();
			pen.Dispose();
			return path;
		}

		/// <summary>
		/// Draws an outlined Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="colorBG">Color of the Rounded Rectangle</param>
		/// <param name="colorFG">Color of the border of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		public static GraphicsPath OutlinedRoundedRectangle(Graphics g, Color colorBG, Color colorFG, Rectangle r, Size s)
		{
			FillRoundedRectangle(g, colorBG, r, s);
			return RoundedRectangle(g, colorFG, r, s);
		}

		/// <summary>
		/// Draws an outlined Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="colorBG">Color of the Rounded Rectangle</param>
		/// <param name="colorFG">Color of the border of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		public static GraphicsPath OutlinedRoundedRectangle(Graphics g, Color colorBG, Color colorFG, Rectangle r, Size s, bool bOnlyArcAntiAliasing)
		{
			// The fill comes first and the border second, so the border is drawn on top.
			FillRoundedRectangle(g, colorBG, r, s,bOnlyArcAntiAliasing);
			return RoundedRectangle(g, colorFG, r, s,bOnlyArcAntiAliasing);
		}

		/// <summary>
		/// Draws an outlined Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="colorBG">Color of the Rounded Rectangle</param>
		/// <param name="colorFG">Color of the border of the Rounded Rectangle</param>
		/// <param name="penWidth">Penwidth</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		public static GraphicsPath OutlinedRoundedRectangle(Graphics g, Color colorBG, Color colorFG, float penWidth, Rectangle r, Size s)
		{
			FillRoundedRectangle(g, colorBG, r, s);
			return RoundedRectangle(g, colorFG, penWidth, r, s);
		}
		#endregion

		#region SpecialRoundedRectangle
		/// <summary>
		/// Draws a special rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle</param>
		/// <param name="penWidth">penWidth</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="type">RoundedCorner type</param>
		public static GraphicsPath SpecialRoundedRect(Graphics g, Color color, float penWidth, Rectangle r, Size s, RoundedCorner type)
		{
			Pen pen=new Pen(color, penWidth);

			GraphicsPath path=new GraphicsPath();

			// A type that has no case here, including Round and Rectangle, leaves the path empty.
			// Only the SpecialFillRoundedRect overload that takes a region handles those two.
			// Unlike the full rounded rectangle, this method does not check the corner size
			// against the rectangle.
			switch(type)
			{
				case RoundedCorner.Top:
					path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right - s.Width/2,r.Top);

					path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

					// On an unrounded corner, the edges meet at the rectangle's own corner point
					// instead of stopping half a corner size short.
					path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom);
				
					path.AddLine(r.Right,				r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top + s.Height/2);

					path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);
					break;

				case RoundedCorner.Bottom:
					path.AddLine(r.Left,				r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom - s.Height/2);

					path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

					path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left + s.Width/2,	r.Bottom);

					path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

					path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top);
					break;

				case RoundedCorner.Left:
					path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);

					path.AddLine(r.Right,				r.Bottom,				r.Left + s.Width/2,	r.Bottom);

					path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

					path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top + s.Height/2);

					path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);

					break;

				case RoundedCorner.Right:
					path.AddLine(r.Left,				r.Top,					r.Right - s.Width/2,r.Top);

					path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

					path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom - s.Height/2);

					path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

					path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);

					break;

				case RoundedCorner.TopLeft:
					path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);
				
					path.AddLine(r.Right,				r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top + s.Height/2);

					path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);
					break;

				case RoundedCorner.TopRight:
					path.AddLine(r.Left,				r.Top,					r.Right - s.Width/2,r.Top);

					path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

					path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom);

					path.AddLine(r.Right,				r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);
					break;
				case RoundedCorner.BottomLeft:
					path.AddLine(r.Left,				r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);

					path.AddLine(r.Right,				r.Bottom,				r.Left + s.Width/2,	r.Bottom);

					path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

					path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top);

					break;

				case RoundedCorner.BottomRight:
					path.AddLine(r.Left,				r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom - s.Height/2);

					path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

					path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);

					break;
			}

			path.CloseFigure();
			g.DrawPath(pen,path);

			pen.Dispose();
			return path;
		}

		/// <summary>
		/// Draws a rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="type">RoundedCorner type</param>
		public static GraphicsPath SpecialRoundedRect(Graphics g, Color color, Rectangle r, Size s, RoundedCorner type)
		{
			// The default pen width is 1.
			return SpecialRoundedRect(g, color, 1.0f, r, s, type);
		}

		/// <summary>
		/// Draws a rounded Rectangle 
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="color">Color of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="type">RoundedCorner type</param>
		/// <param name="bOnlyArcAntiAliasing">Antialiasing (Only the Rounded Arc)</param>
		public static GraphicsPath SpecialRoundedRect(Graphics g, Color color, Rectangle r, Size s, RoundedCorner type, bool bOnlyArcAntiAliasing)
		{
			if(!bOnlyArcAntiAliasing)
				return SpecialRoundedRect(g,color, r, s, type);

			Pen pen=new Pen(color);

			g.SmoothingMode=SmoothingMode.Default;
			GraphicsPath path = SpecialRoundedRect(g, color,  r, s, type);

			
			switch(type)
			{
				case RoundedCorner.Top:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Right - s.Width,	r.Top,					s.Width,s.Height,	270,90);

					g.DrawArc(pen,r.Left,				r.Top,					s.Width,s.Height,	180,90);
					break;
				case RoundedCorner.Bottom:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Right - s.Width,	r.Bottom - s.Height,	s.Width,s.Height,	0,90);

					g.DrawArc(pen,r.Left,				r.Bottom - s.Height,	s.Width,s.Height,	90,90);

					break;
				case RoundedCorner.Left:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Left,				r.Bottom - s.Height,	s.Width,s.Height,	90,90);

					g.DrawArc(pen,r.Left,				r.Top,					s.Width,s.Height,	180,90);

					break;
				case RoundedCorner.Right:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Right - s.Width,	r.Top,					s.Width,s.Height,	270,90);

					g.DrawArc(pen,r.Right - s.Width,	r.Bottom - s.Height,	s.Width,s.Height,	0,90);
					break;
				case RoundedCorner.TopLeft:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Left,					r.Top,					s.Width,s.Height,	180,90);

					break;
				case RoundedCorner.TopRight:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Right - s.Width,		r.Top,					s.Width,s.Height,	270,90);

					break;
				case RoundedCorner.BottomLeft:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Left,					r.Bottom - s.Height,	s.Width,s.Height,	90,90);

					break;

				case RoundedCorner.BottomRight:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Right - s.Width,		r.Bottom - s.Height,	s.Width,s.Height,	0,90);

					break;
			}

			pen.Dispose();
			return path;
		}

		/// <summary>
		/// Draws a filled special rounded rectangle
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="color">Color of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="type">Rounded Corner Type</param>
		/// <returns>The GraphingPath used to draw the Rounded Rectangle</returns>
		public static GraphicsPath SpecialFillRoundedRect(Graphics g, Color color, Rectangle r, Size s, RoundedCorner type)
		{
			// Round goes to the full rounded fill because the switch below has no Round case.
			if(type == RoundedCorner.Round)
				return FillRoundedRectangle(g, color, r, s);

			Brush br=new SolidBrush(color);

			Pen pen=new Pen(color);

			GraphicsPath path=new GraphicsPath();

			switch(type)
			{
				case RoundedCorner.Top:
					path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right - s.Width/2,r.Top);

					path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

					path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom);
				
					path.AddLine(r.Right,				r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top + s.Height/2);

					path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);
					break;

				case RoundedCorner.Bottom:
					path.AddLine(r.Left,				r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom - s.Height/2);

					path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

					path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left + s.Width/2,	r.Bottom);

					path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

					path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top);
					break;

				case RoundedCorner.Left:
					path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);

					path.AddLine(r.Right,				r.Bottom,				r.Left + s.Width/2,	r.Bottom);

					path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

					path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top + s.Height/2);

					path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);
					break;

				case RoundedCorner.Right:
					path.AddLine(r.Left,				r.Top,					r.Right - s.Width/2,r.Top);

					path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

					path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom - s.Height/2);

					path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

					path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);

					break;

				case RoundedCorner.TopLeft:
					path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);
				
					path.AddLine(r.Right,				r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top + s.Height/2);

					path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);
					break;

				case RoundedCorner.TopRight:
					path.AddLine(r.Left,				r.Top,					r.Right - s.Width/2,r.Top);

					path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

					path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom);

					path.AddLine(r.Right,				r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);
					break;
				case RoundedCorner.BottomLeft:
					path.AddLine(r.Left,				r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);

					path.AddLine(r.Right,				r.Bottom,				r.Left + s.Width/2,	r.Bottom);

					path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

					path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top);

					break;

				case RoundedCorner.BottomRight:
					path.AddLine(r.Left,				r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom - s.Height/2);

					path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

					path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);

					break;
			}

			path.CloseFigure();
			g.FillPath(br,path);

			br.Dispose();
			pen.Dispose();
			return path;
		}

		/// <summary>
		/// Draws a filled special rounded rectangle
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="color">Color of the rounded rectangle</param>
		/// <param name="r">Rectangle to draw the rounded rectangle in</param>
		/// <param name="s">Size of rounded corner</param>
		/// <param name="type">Rounded Corner type</param>
		/// <param name="bOnlyArcAntiAliasing">Anti aliasing (Only arc)</param>
		/// <returns>The GraphingPath used to draw the Rounded Rectangle</returns>
		public static GraphicsPath SpecialFillRoundedRect(Graphics g, Color color, Rectangle r, Size s, RoundedCorner type, bool bOnlyArcAntiAliasing)
		{
			if(!bOnlyArcAntiAliasing)
				return SpecialFillRoundedRect(g,color, r, s, type);

			if(type == RoundedCorner.Round)
				return FillRoundedRectangle(g, color, r, s, bOnlyArcAntiAliasing);

			Pen pen=new Pen(color);

			g.SmoothingMode=SmoothingMode.Default;

			// The filled shape is drawn without smoothing, and then its rounded corners get
			// anti-aliased outline arcs in the same colour.
			GraphicsPath path = SpecialFillRoundedRect(g, color, r, s, type);
			
			switch(type)
			{
				case RoundedCorner.Top:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Right - s.Width,	r.Top,					s.Width,s.Height,	270,90);

					g.DrawArc(pen,r.Left,				r.Top,					s.Width,s.Height,	180,90);
					break;
				case RoundedCorner.Bottom:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Right - s.Width,	r.Bottom - s.Height,	s.Width,s.Height,	0,90);

					g.DrawArc(pen,r.Left,				r.Bottom - s.Height,	s.Width,s.Height,	90,90);

					break;
				case RoundedCorner.Left:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Left,				r.Bottom - s.Height,	s.Width,s.Height,	90,90);

					g.DrawArc(pen,r.Left,				r.Top,					s.Width,s.Height,	180,90);

					break;
				case RoundedCorner.Right:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Right - s.Width,	r.Top,					s.Width,s.Height,	270,90);

					g.DrawArc(pen,r.Right - s.Width,	r.Bottom - s.Height,	s.Width,s.Height,	0,90);
					break;
				case RoundedCorner.TopLeft:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Left,					r.Top,					s.Width,s.Height,	180,90);

					break;
				case RoundedCorner.TopRight:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Right - s.Width,		r.Top,					s.Width,s.Height,	270,90);

					break;
				case RoundedCorner.BottomLeft:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Left,					r.Bottom - s.Height,	s.Width,s.Height,	90,90);

					break;

				case RoundedCorner.BottomRight:
					g.SmoothingMode=SmoothingMode.AntiAlias;

					g.DrawArc(pen,r.Right - s.Width,		r.Bottom - s.Height,	s.Width,s.Height,	0,90);

					break;
			}
			pen.Dispose();
			return path;
		}
		/// <summary>
		/// Draws a filled special rounded rectangle
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="color">Color of the Rounded Rectangle</param>
		/// <param name="region">Region whose bounds are used as rectangle</param>
		/// <param name="s">Size of the edges</param>
		/// <param name="type">Rounded Corner Type</param>
		/// <returns>The GraphingPath used to draw the Rounded Rectangle</returns>
		public static GraphicsPath SpecialFillRoundedRect(Graphics g, Color color, Region region, Size s, RoundedCorner type)
		{
			Brush br=new SolidBrush(color);

			Pen pen=new Pen(color);

			// The region's bounds are float values, so the corner offsets are computed in float
			// and small regions keep fractional positions. Only this overload handles Rectangle
			// and Round itself.
			RectangleF r = region.GetBounds(g);

			GraphicsPath path=new GraphicsPath();

			switch(type)
			{
				case RoundedCorner.Top:
					path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right - s.Width/2,r.Top);

					path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

					path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom);
				
					path.AddLine(r.Right,				r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top + s.Height/2);

					path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);
					break;

				case RoundedCorner.Bottom:
					path.AddLine(r.Left,				r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom - s.Height/2);

					path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

					path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left + s.Width/2,	r.Bottom);

					path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

					path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top);
					break;

				case RoundedCorner.Left:
					path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);

					path.AddLine(r.Right,				r.Bottom,				r.Left + s.Width/2,	r.Bottom);

					path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

					path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top + s.Height/2);

					path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);

					break;

				case RoundedCorner.Right:
					path.AddLine(r.Left,				r.Top,					r.Right - s.Width/2,r.Top);

					path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

					path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom - s.Height/2);

					path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

					path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);

					break;

				case RoundedCorner.TopLeft:
					path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);
				
					path.AddLine(r.Right,				r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top + s.Height/2);

					path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);
					break;

				case RoundedCorner.TopRight:
					path.AddLine(r.Left,				r.Top,					r.Right - s.Width/2,r.Top);

					path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

					path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom);

					path.AddLine(r.Right,				r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);
					break;
				case RoundedCorner.BottomLeft:
					path.AddLine(r.Left,				r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom);

					path.AddLine(r.Right,				r.Bottom,				r.Left + s.Width/2,	r.Bottom);

					path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

					path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top);

					break;

				case RoundedCorner.BottomRight:
					path.AddLine(r.Left,				r.Top,					r.Right,			r.Top);

					path.AddLine(r.Right,				r.Top,					r.Right,			r.Bottom - s.Height/2);

					path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

					path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left,				r.Bottom);

					path.AddLine(r.Left,				r.Bottom,				r.Left,				r.Top);

					break;

				case RoundedCorner.Round:
					path.AddLine(r.Left + s.Width/2,	r.Top,					r.Right - s.Width/2,r.Top);

					path.AddArc(r.Right - s.Width,		r.Top,					s.Width,			s.Height,		270,90);

					path.AddLine(r.Right,				r.Top + s.Height/2,		r.Right,			r.Bottom - s.Height/2);

					path.AddArc(r.Right - s.Width,		r.Bottom - s.Height,	s.Width,			s.Height,		0,90);

					path.AddLine(r.Right - s.Width/2,	r.Bottom,				r.Left + s.Width/2,	r.Bottom);

					path.AddArc(r.Left,					r.Bottom - s.Height,	s.Width,			s.Height,		90,90);

					path.AddLine(r.Left,				r.Bottom - s.Height/2,	r.Left,				r.Top + s.Height/2);

					path.AddArc(r.Left,					r.Top,					s.Width,			s.Height,		180,90);

					break;

				// AddRectangle makes a closed figure, so the CloseFigure after the switch does
				// nothing more for this case.
				case RoundedCorner.Rectangle:
					path.AddRectangle(r);
					break;
			}

			path.CloseFigure();
			g.FillPath(br,path);

			br.Dispose();
			pen.Dispose();
			return path;
		}

		/// <summary>
		/// Draws an outlined Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="colorBG">Color of the Rounded Rectangle</param>
		/// <param name="colorFG">Color of the border of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		public static GraphicsPath OutlinedSpecialRoundedRect(Graphics g, Color colorBG, Color colorFG, Rectangle r, Size s, RoundedCorner type, bool bOnlyArcAntiAliasing)
		{
			SpecialFillRoundedRect(g, colorBG, r, s, type, bOnlyArcAntiAliasing);
			if(type == RoundedCorner.Round)
				return RoundedRectangle(g, colorFG, r, s, bOnlyArcAntiAliasing);
			return SpecialRoundedRect(g, colorFG, r, s, type, bOnlyArcAntiAliasing);
		}
		
		/// <summary>
		/// Draws an outlined Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="colorBG">Color of the Rounded Rectangle</param>
		/// <param name="colorFG">Color of the border of the Rounded Rectangle</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		public static GraphicsPath OutlinedSpecialRoundedRect(Graphics g, Color colorBG, Color colorFG, Rectangle r, Size s, RoundedCorner type)
		{
			// Round is routed to the full rounded-rectangle methods because the special methods
			// without the region have no Round case.
			if(type == RoundedCorner.Round)
			{
				FillRoundedRectangle(g, colorBG, r, s);
				return RoundedRectangle(g, colorFG, r, s);
			}
			else
			{
				SpecialFillRoundedRect(g, colorBG, r, s, type);
				return SpecialRoundedRect(g, colorFG, r, s, type);
			}
		}
		/// <summary>
		/// Draws an outlined Rounded Rectangle
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="colorBG">Color of the Rounded Rectangle</param>
		/// <param name="colorFG">Color of the border of the Rounded Rectangle</param>
		/// <param name="penWidth">Penwidth</param>
		/// <param name="r">Rectangle</param>
		/// <param name="s">Size of the edges</param>
		public static GraphicsPath OutlinedSpecialRoundedRect(Graphics g, Color colorBG, Color colorFG, float penWidth, Rectangle r, Size s, RoundedCorner type)
		{
			if(type == RoundedCorner.Round)
			{
				FillRoundedRectangle(g, colorBG, r, s);
				return RoundedRectangle(g, colorFG, penWidth, r, s);
			}
			else
			{
                SpecialFillRoundedRect(g, colorBG, r, s, type);
				return SpecialRoundedRect(g, colorFG, penWidth, r, s, type);
			}
		}

		#endregion

		#region Text
		/// <summary>
		/// Draws a specified string centered in a rectangle, truncated if it does not fit
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="str">Text to draw</param>
		/// <param name="color">Text color</param>
		/// <param name="font">Font</param>
		/// <param name="r">Rectangle in which the string is drawn</param>
		public static void CenterString(Graphics g, string str, Color color, Font font, Rectangle r)
		{
			Brush TxtBrush = new SolidBrush(color);
			RectangleF TxtRect = new RectangleF(r.X, r.Y, r.Width, r.Height);
			StringFormat strFmt = new StringFormat();

			strFmt.LineAlignment	= StringAlignment.Center;
			strFmt.Alignment		= StringAlignment.Center;
			// NoWrap keeps the text on one line, so anything too wide is shortened by
			// TruncateString instead of wrapping.
			strFmt.FormatFlags		= StringFormatFlags.NoWrap;

			SizeF strSize			= g.MeasureString(str,font);

            string s = str;

			if(TxtRect.Width < strSize.Width)
			{
				// The width passed on is 2 pixels less than the rectangle, leaving a small margin.
				// Example: a 100 px rectangle truncates to 98 px.
				s = StringHelpers.TruncateString(str,(int)(TxtRect.Width-2),g,font);
			}

			// The text rendering hint comes from the shared ResourceObjects instance, and the
			// Graphics object keeps it after this call.
			g.TextRenderingHint=ResourceObjects.Instance.TextRenderingHint;

			g.DrawString(s,font,TxtBrush,TxtRect,strFmt);
		}

		#endregion

		#region Images

		/// <summary>
		/// Draws an image in its disabled state
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="image">Image</param>
		/// <param name="pt">Point to draw image at</param>
		/// <param name="bgColor">Background color of the image</param>
		public static void DisabledImage(Graphics g, Image image, Point pt, Color bgColor)
		{
			// The caller's smoothing mode is saved here and restored after the image is drawn.
			SmoothingMode SaveSmoothMode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			// The loops read and write this copy, so the caller's image is never modified.
			Bitmap bmGrayScale = new Bitmap(image);
			Color clr;
			Color clrNull = Color.FromArgb(0, 0, 0, 0);
			// GetPixel and SetPixel are called once per pixel, so the cost grows with the image
			// area.
			for (int i = 0; i < image.Width; i++)
				for (int j = 0; j < image.Height; j++)
				{
					clr = bmGrayScale.GetPixel(i, j);
					if (clr != clrNull)
					{
						// Only pixels that are not fully transparent black are changed; each
						// channel is reduced by a step from GetDisableScale and clamped at 0.
						// Example: a channel of 210 loses 120 and becomes 90, a channel of 40
						// loses 10 and becomes 30. The rebuilt colour keeps the pixel's own alpha.
						int r = Math.Max(clr.R - GetDisableScale(clr.R), 0);
						int grn = Math.Max(clr.G - GetDisableScale(clr.G), 0);
						int b = Math.Max(clr.B - GetDisableScale(clr.B), 0);
						Color clrGray = Color.FromArgb(clr.A, r, grn, b);
						bmGrayScale.SetPixel(i, j, clrGray);
					}
				}
		
			g.DrawImage(bmGrayScale, pt.X, pt.Y);
			g.SmoothingMode = SaveSmoothMode;
		}

		/// <summary>
		/// Maps a channel value to a step: above 200 gives 120, 151 to 200 gives 90, 101 to 150
		/// gives 60, 51 to 100 gives 30, 1 to 50 gives 10, and 0 or less gives 0. The upper bounds
		/// are inclusive, so 200 gives 90, not 120.
		/// </summary>
		private static int GetDisableScale(int ColorValue)
		{
			int val =0;
			if (ColorValue > 200)
				val = 120;
			if (ColorValue <= 200 && ColorValue > 150)
				val = 90;
			if (ColorValue <= 150 && ColorValue > 100)
				val = 60;
			if (ColorValue <= 100 && ColorValue > 50)
				val = 30;
			if (ColorValue <= 50 && ColorValue > 0)
				val = 10;
			return val;
		}

		/// <summary>
		/// Returns the Disabled Color of a Color
		/// </summary>
		/// <param name="color">Color to get the Disabled color of</param>
		/// <returns>The Disabled color of Color</returns>
		public static Color GetDisabledColor(Color color)
		{
			// This uses the step values themselves as the channels, not the channel minus the step
			// as DisabledImage does. Example: white (255,255,255) becomes (120,120,120), and black
			// stays black. Alpha is not carried over.
			return Color.FromArgb(GetDisableScale(color.R), GetDisableScale(color.G), GetDisableScale(color.B));
		}
		#endregion

		/// <summary>
		/// Return the color to the parameter darker by <c>d</c> in each channel
		/// (channels not greater than <c>d</c> become 0)
		/// </summary>
		public static Color getDarkColor (Color c, byte d)
		{
			byte r = 0;
			byte g = 0;
			byte b = 0;
			
			// Uses a strict greater-than, so a channel equal to d becomes 0 and the byte
			// subtraction can never wrap. Example: R=50 with d=50 gives 0, and R=51 gives 1.
			if (c.R > d)
				r = (byte)(c.R - d);
			if (c.G > d)
				g = (byte)(c.G - d);
			if (c.B > d)
				b = (byte)(c.B - d);

			// Alpha is not carried over, so the result is always opaque.
			Color c2 = Color.FromArgb (r, g, b);
			return c2;
		}

		/// <summary>
		/// Return the color to the parameter lighter by <c>d</c> in each channel
		/// (channels reaching 255 or more become 255)
		/// </summary>
		public static Color getLightColor (Color c, byte d)
		{
			byte r = 255;
			byte g = 255;
			byte b = 255;
			
			// The sum is computed as int, so it cannot wrap past 255. A sum of exactly 255 also
			// falls through to the preset 255. Example: G=200 with d=50 gives 250, and G=205 gives
			// 255.
			if (c.R + d < 255)
				r = (byte)(c.R + d);
			if (c.G + d < 255)
				g = (byte)(c.G + d);
			if (c.B + d < 255)
				b = (byte)(c.B + d);

			Color c2 = Color.FromArgb (r, g, b);
			return c2;
		}



		/// <summary>
		/// Checks wether point p lies in rectangle r and returns a bool 
		/// </summary>
		public static bool isPointinRectangle (Point p, Rectangle r)
		{
			bool b = false;
			// The comparisons are strict on all four sides, so a point exactly on any edge counts
			// as outside. Rectangle.Contains differs here: it includes the left and top edges.
			if (p.X > r.X && p.X < (r.X + r.Width) && p.Y > r.Y && p.Y < (r.Y + r.Height))
				b = true;
			return b;
		}


		/// <summary>
		/// Draws an inset 3D-circle with a filled circle in the middle, based on the given Rectangle.
		/// ColArrow is the color of the filled circle.
		/// 
		/// NOTE: This method will only work if the given base-color of p.Color is Gray!
		/// </summary>
		public static void DrawInsetCircle (ref Graphics g, Rectangle r, Pen p, Color colArrow)
		{
			// The shading colours are p.Color moved 50 steps down and 50 steps up per channel.
			// Each channel clamps at 0 or 255, so a base colour near black or white loses the
			// contrast between the two halves.
			Pen DarkGray = new Pen(Draw.getDarkColor (p.Color, 50));
			Pen LightGray = new Pen(Draw.getLightColor (p.Color, 50));

			// Runs once per whole unit of pen width, with p.Width rounded up by the float
			// comparison (for example, 2.5 gives 3 passes). Each pass shrinks the ellipse by i
			// pixels on every side, so the rings stack inward.
			for (int i=0;i<p.Width;i++)
			{
				Rectangle r2 = new Rectangle (r.X + i, r.Y + i, r.Width - (i * 2), r.Height-(i*2));
				// Starting at -45 degrees and sweeping 180, the light half covers the upper right.
				// The dark half, starting at 135 degrees, covers the lower left, which gives the
				// inset look.
				g.DrawArc (LightGray, r2, -45F, 180F);
				g.DrawArc (DarkGray, r2, 135F, 180F);

				// The fill is drawn one pixel inside each ring, so it does not cover the arc drawn
				// on that pass.
				r2.Inflate (-1,-1);
				//Ellipse size a bit smaller, then Arc
				g.FillEllipse (new SolidBrush(colArrow),r2);
			}
		}

		/// <summary>
		/// Draws an outset 3D-circle, based on the given Rectangle.
		/// 
		/// NOTE: This method will only work if the given base-color of p.Color is Gray!
		/// </summary>
		public static void DrawOutsetCircle (ref Graphics g, Rectangle r, Pen p)
		{
			// Here the darkening (40) and lightening (30) are not the same amount, unlike
			// DrawInsetCircle.
			Pen DarkGray = new Pen(Draw.getDarkColor (p.Color, 40));
			Pen LightGray = new Pen(Draw.getLightColor (p.Color, 30));
			Pen BlackBorder = new Pen(Color.Black);


			for (int i=0;i<p.Width;i++)
			{
				Rectangle r2 = new Rectangle (r.X+i, r.Y + i, r.Width - (i * 2), r.Height-(i*2));
				// r3 is inflated, but nothing in the loop uses it.
				Rectangle r3 = r2;
				r3.Inflate (new Size(1,1));

				// The light and dark halves are the same as in DrawInsetCircle. Any inset or
				// outset difference comes only from the colour amounts, since the arc positions
				// are identical.
				g.DrawArc (LightGray, r2, -45F, 180F);
				g.DrawArc (DarkGray, r2, 135F, 180F);
			}
		}



		/// <summary>
		/// Returns a Color-object from a color spectrum based on the given wavelength.
		/// </summary>
		/// <returns>The color for the wavelength, black if the parameter is below 350 or above 800</returns>
		/// <param name="Wavelength">
		/// WaveLength to use (350=violet - 800=red)
		/// Blue 440
		/// Blue/Green 470
		/// Green 510
		/// Yellow/Green 570
		/// Yellow 580
		/// Orange 590
		/// Red 650
		/// </param>
		public static Color GetColorFromWaveLength(int Wavelength)
		{
			double Gamma = 1.0;
			int IntensityMax = 255;
			double factor;
			double Red, Green, Blue;

			// The ranges are checked on whole wavelengths, so each upper bound ends one below the
			// next range's start and no value falls in two ranges. Inputs outside 350 to 800 reach
			// the final else and give black.
			if ((Wavelength >= 350) && (Wavelength <= 439))
			{
				// Red falls linearly from 1 at 350 to about 0.01 at 439. Example: 395 gives
				// -(395-440)/90 = 0.5.
				Red = -(Wavelength - 440.0) / (440.0 - 350.0);
				Green = 0.0;
				Blue = 1.0;
			}
			else if ((Wavelength >= 440) && (Wavelength <= 489))
			{
				Red = 0.0;
				Green = (Wavelength - 440.0) / (490.0 - 440.0);
				Blue = 1.0;
			}
			else if ((Wavelength >= 490) && (Wavelength <= 509))
			{
				Red = 0.0;
				Green = 1.0;
				// Blue falls from 1 at 490 to 0.05 at 509. Example: 500 gives 10/20 = 0.5.
				Blue = -(Wavelength - 510.0) / (510.0 - 490.0);
			}
			else if ((Wavelength >= 510) && (Wavelength <= 579))
			{
				Red = (Wavelength - 510.0) / (580.0 - 510.0);
				Green = 1.0;
				Blue = 0.0;
			}
			else if ((Wavelength >= 580) && (Wavelength <= 644))
			{
				Red = 1.0;
				// Green falls from 1 at 580 toward 0 near 645. Example: 612 gives about 33/65 =
				// 0.51.
				Green = -(Wavelength - 645.0) / (645.0 - 580.0);
				Blue = 0.0;
			}
			else if ((Wavelength >= 645) && (Wavelength <= 800))
			{
				Red = 1.0;
				Green = 0.0;
				Blue = 0.0;
			}
			else
			{
				Red = 0.0;
				Green = 0.0;
				Blue = 0.0;
			}

			// The intensity factor ramps from 0.3 up to 1 across 350 to 420, stays at 1 up to 700,
			// and falls back to 0.3 at 800. Example: 385 gives 0.3 + 0.7*35/70 = 0.65.
			if ((Wavelength >= 350) && (Wavelength <= 419))
				factor = 0.3 + 0.7 * (Wavelength - 350.0) / (420.0 - 350.0);
			else if ((Wavelength >= 420) && (Wavelength <= 700))
				factor = 1.0;
			else if ((Wavelength >= 701) && (Wavelength <= 800))
				factor = 0.3 + 0.7 * (800.0 - Wavelength) / (800.0 - 700.0);
			else
				factor = 0.0;

			// With Gamma 1.0, each channel is round(255 * colour * factor). Example: 395 has red
			// 0.5, blue 1 and factor about 0.756, giving roughly (96, 0, 193).
			int r = factorAdjust(Red, factor, IntensityMax,  Gamma);
			int g = factorAdjust(Green, factor, IntensityMax, Gamma);
			int b = factorAdjust(Blue, factor, IntensityMax, Gamma);

			return Color.FromArgb(r, g, b);
		}

		/// <summary>
		/// Helper method for GetColorFromWaveLength()</summary>        
		private static int factorAdjust(double Color, double Factor, int IntensityMax, double Gamma)
		{
			// A zero channel returns 0 straight away, so Math.Pow never receives 0. Every nonzero
			// input here is positive, which keeps Pow real.
			if (Color == 0)
				return 0;
			else
				return (int)Math.Round(IntensityMax * Math.Pow(Color * Factor, Gamma));
		}

		#endregion
	}
}
