using System.Drawing;

namespace ChartControl
{
	/// <summary>
	/// Clips chart shapes against the chart area before drawing.
	/// </summary>
	public class Clipper
	{
		/// <summary>
		/// Cuts rect to the clip area widened by margin pixels on every side.
		/// Returns false when nothing of rect lies in that area, so it need not be drawn.
		/// </summary>
		public static bool ClipRect(ref RectangleF rect, RectangleF clipRect, int margin)
		{
			RectangleF area = clipRect;
			area.Inflate(margin, margin);
			if(!rect.IntersectsWith(area))
				return false;
			rect.Intersect(area);
			return true;
		}
	}
}
