/*
 * Builds GraphicsPath outlines, and Region objects from them, for plain rectangles and rectangles
 * with rounded corners. Each Region method wraps the path from its matching Path method, so the
 * shapes are defined once. A corner Size is the bounding box of the quarter-ellipse arc, so the
 * rounding radius is half of it. Paths run clockwise from the top edge, alternating straight edges
 * with 90-degree arcs, and each is closed into one figure.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using VelmeTro.GUI;

namespace VelmeTro.General {
	/// <summary>
	/// Summary description for Regions.
	/// </summary>
	public class Regions {
		/// <summary>
		/// A closed figure holding only the given rectangle.
		/// </summary>
		public static GraphicsPath PathOfRectangle(Rectangle r) {
			GraphicsPath gp = new GraphicsPath();
			gp.AddRectangle(r);
			gp.CloseFigure();
			return gp;
		}

		public static Region RegionOfRectangle(Rectangle r) {
			return new Region(PathOfRectangle(r));
		}
		
		/// <summary>
		/// Rounds all four corners with the same ellipse size. It returns an empty path when the
		/// rectangle is narrower or shorter than s. With r at (0,0,100,40) and s at (10,10), the
		/// top edge runs from X 5 to 95, and the first arc starts at 270 degrees in the box
		/// (90,0,10,10).
		/// </summary>
		public static GraphicsPath PathOfRoundedRect(Rectangle r, Size s) {
			GraphicsPath gp = new GraphicsPath();
			if(r.Width < s.Width || r.Height < s.Height) return gp;
			gp.AddLine(r.Left+s.Width/2, r.Top, r.Right-s.Width/2, r.Top);
			gp.AddArc(r.Right-s.Width, r.Top, s.Width, s.Height, 270, 90);
			gp.AddLine(r.Right, r.Top+s.Height/2, r.Right, r.Bottom-s.Height/2);
			gp.AddArc(r.Right-s.Width, r.Bottom-s.Height, s.Width, s.Height, 0, 90);
			gp.AddLine(r.Right-s.Width/2, r.Bottom, r.Left+s.Width/2, r.Bottom);
			gp.AddArc(r.Left, r.Bottom-s.Height, s.Width, s.Height, 90, 90);
			gp.AddLine(r.Left, r.Bottom-s.Height/2, r.Left, r.Top+s.Height/2);
			gp.AddArc(r.Left, r.Top, s.Width, s.Height, 180, 90);
			gp.CloseFigure();
			return gp;
		}

		public static Region RegionOfRoundedRect(Rectangle r, Size s) {
			return new Region(PathOfRoundedRect(r, s));
		}

		/// <summary>
		/// Rounds only the corners named by type and draws the rest as square corners; any other
		/// RoundedCorner value leaves the path empty. Unlike PathOfRoundedRect, it makes no size
		/// check.
		/// </summary>
		public static GraphicsPath PathOfSpecialRoundedRect(Rectangle r, Size s, RoundedCorner type) {
			GraphicsPath gp = new GraphicsPath();
			switch(type) {
				case RoundedCorner.Top:
					gp.AddLine(r.Left+s.Width/2, r.Top, r.Right-s.Width/2, r.Top);
					gp.AddArc(r.Right-s.Width, r.Top, s.Width, s.Height, 270, 90);
					gp.AddLine(r.Right, r.Top+s.Height/2, r.Right, r.Bottom);
					gp.AddLine(r.Right, r.Bottom, r.Left, r.Bottom);
					gp.AddLine(r.Left, r.Bottom, r.Left, r.Top+s.Height/2);
					gp.AddArc(r.Left, r.Top, s.Width, s.Height, 180, 90);
					break;
				case RoundedCorner.Bottom:
					gp.AddLine(r.Left, r.Top, r.Right, r.Top);
					gp.AddLine(r.Right, r.Top, r.Right, r.Bottom-s.Height/2);
					gp.AddArc(r.Right-s.Width, r.Bottom-s.Height, s.Width, s.Height, 0, 90);
					gp.AddLine(r.Right-s.Width/2, r.Bottom, r.Left+s.Width/2, r.Bottom);
					gp.AddArc(r.Left, r.Bottom-s.Height, s.Width, s.Height, 90, 90);
					gp.AddLine(r.Left, r.Bottom-s.Height/2, r.Left, r.Top);
					break;
				case RoundedCorner.Left:
					gp.AddLine(r.Left+s.Width/2, r.Top, r.Right, r.Top); 
					gp.AddLine(r.Right, r.Top, r.Right, r.Bottom);
					gp.AddLine(r.Right, r.Bottom, r.Left+s.Width/2, r.Bottom);
					gp.AddArc(r.Left, r.Bottom-s.Height, s.Width, s.Height, 90, 90);
					gp.AddLine(r.Left, r.Bottom-s.Height/2, r.Left, r.Top+s.Height/2); 
					gp.AddArc(r.Left, r.Top, s.Width, s.Height, 180, 90);
					break;
				case RoundedCorner.Right:
					gp.AddLine(r.Left, r.Top, r.Right-s.Width/2, r.Top);
					gp.AddArc(r.Right-s.Width, r.Top, s.Width, s.Height, 270, 90);
					gp.AddLine(r.Right, r.Top+s.Height/2, r.Right, r.Bottom-s.Height/2);
					gp.AddArc(r.Right-s.Width, r.Bottom-s.Height, s.Width, s.Height, 0, 90);
					gp.AddLine(r.Right-s.Width/2, r.Bottom, r.Left, r.Bottom);
					gp.AddLine(r.Left, r.Bottom, r.Left, r.Top);
					break;
				case RoundedCorner.TopLeft:
					gp.AddLine(r.Left+s.Width/2, r.Top, r.Right, r.Top);
					gp.AddLine(r.Right, r.Top, r.Right, r.Bottom);
					gp.AddLine(r.Right, r.Bottom, r.Left, r.Bottom);
					gp.AddLine(r.Left, r.Bottom, r.Left, r.Top+s.Height/2);
					gp.AddArc(r.Left, r.Top, s.Width, s.Height, 180, 90);
					break;
				case RoundedCorner.TopRight:
					gp.AddLine(r.Left, r.Top, r.Right-s.Width/2, r.Top);
					gp.AddArc(r.Right-s.Width, r.Top, s.Width, s.Height, 270, 90);
					gp.AddLine(r.Right, r.Top+s.Height/2, r.Right, r.Bottom);
					gp.AddLine(r.Right, r.Bottom, r.Left, r.Bottom);
					gp.AddLine(r.Left, r.Bottom, r.Left, r.Top);
					break;
				case RoundedCorner.BottomLeft:
					gp.AddLine(r.Left, r.Top, r.Right, r.Top);
					gp.AddLine(r.Right, r.Top, r.Right, r.Bottom);
					gp.AddLine(r.Right, r.Bottom, r.Left+s.Width/2, r.Bottom);
					gp.AddArc(r.Left, r.Bottom-s.Height, s.Width, s.Height, 90, 90);
					gp.AddLine(r.Left, r.Bottom-s.Height/2, r.Left, r.Top);
					break;
				case RoundedCorner.BottomRight:
					gp.AddLine(r.Left, r.Top, r.Right, r.Top);
					gp.AddLine(r.Right, r.Top, r.Right, r.Bottom-s.Height/2);
					gp.AddArc(r.Right-s.Width, r.Bottom-s.Height, s.Width, s.Height, 0, 90);
					gp.AddLine(r.Right-s.Width/2, r.Bottom, r.Left, r.Bottom);
					gp.AddLine(r.Left, r.Bottom, r.Left, r.Top);
					break;
			}
			gp.CloseFigure();
			return gp;
		}

		public static Region RegionOfSpecialRoundedRect(Rectangle r, Size s, RoundedCorner type) {
			return new Region(PathOfSpecialRoundedRect(r, s, type));
		}

		/// <summary>
		/// Uses sTop for the upper two corners and sBottom for the lower two. Only sTop is checked
		/// against the rectangle's size, and too small a rectangle gives an empty path.
		/// </summary>
		public static GraphicsPath PathOfCollapsedRoundedRect(Rectangle r, Size sTop, Size sBottom) {
			GraphicsPath gp = new GraphicsPath();
			if(r.Width < sTop.Width || r.Height < sTop.Height) return gp;
			gp.AddLine(r.Left+sTop.Width/2, r.Top, r.Right-sTop.Width/2, r.Top);
			gp.AddArc(r.Right-sTop.Width, r.Top, sTop.Width, sTop.Height, 270, 90);
			gp.AddLine(r.Right, r.Top+sTop.Height/2, r.Right, r.Bottom-sBottom.Height/2);
			gp.AddArc(r.Right-sBottom.Width, r.Bottom-sBottom.Height, sBottom.Width, sBottom.Height, 0, 90);
			gp.AddLine(r.Right-sBottom.Width/2, r.Bottom, r.Left+sBottom.Width/2, r.Bottom);
			gp.AddArc(r.Left, r.Bottom-sBottom.Height, sBottom.Width, sBottom.Height, 90, 90);
			gp.AddLine(r.Left, r.Bottom-sBottom.Height/2, r.Left, r.Top+sTop.Height/2);
			gp.AddArc(r.Left, r.Top, sTop.Width, sTop.Height, 180, 90);
			gp.CloseFigure();
			return gp;
		}

		/// <summary>
		/// The region follows the path built with the two corner sizes.
		/// </summary>
		public static Region RegionOfCollapsedRoundedRect(Rectangle r, Size sTop, Size sBottom) {
			return new Region(PathOfCollapsedRoundedRect(r, sTop, sBottom));
		}
	}
}
