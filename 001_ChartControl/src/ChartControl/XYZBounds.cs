using TaldeVel;
using System.Drawing;

namespace ChartControl
{
	/// <summary>
	/// The fields are structs, so CheckBounds updates them in place. Copying a field out and
	/// changing it leaves this instance unchanged.
	/// </summary>
	public class XYZBounds
	{


		public	Bounds	XBounds;
		public	Bounds	YBounds;
		public	Bounds	ZBounds;

		// ctor
		public XYZBounds()
		{
			// Both ends start at zero, so the first CheckBounds call only widens from zero and the
			// origin always stays inside the bounds.
			XBounds.Min = XBounds.Max = (float)0.0;
			YBounds.Min = YBounds.Max = (float)0.0;
			ZBounds.Min = ZBounds.Max = (float)0.0;
		}
		/// <summary>
		/// check if "Y" bounds range defines any height, whereas "X" bounds are absolute.
		/// </summary>
		public bool HasValidYBounds()
		{
			// from the interpretation of bounds returns true
			// if any range defines some width.
			bool result = true;
			// Y bounds count as valid when either end is non-zero. For example, 0..0 is invalid,
			// while -1..-1 is valid even though it has no height.
			result &= ((YBounds.Min != 0.0f) || (YBounds.Max != 0.0f));
			return result;
		}

		public void CheckBounds(XYZBounds A)
		{
			XBounds.CheckBounds(A.XBounds);
			YBounds.CheckBounds(A.YBounds);
			ZBounds.CheckBounds(A.ZBounds);
		}

		/// <summary>
		/// A point has no z value, so ZBounds is left unchanged.
		/// </summary>
		public void CheckBounds(PointF p)
		{
			XBounds.CheckBounds(p.X);
			YBounds.CheckBounds(p.Y);
		}

		public void CheckBounds(float x, float y, float z)
		{
			XBounds.CheckBounds((float)x);
			YBounds.CheckBounds((float)y);
			ZBounds.CheckBounds((float)z);
		}

			
		/// <summary>
		/// calculates the center
		/// by defifition of bounds. NOT ALLWAYS DATA CENTER!
		/// this is not the geometric center.
		/// </summary>
		public PointF Center
		{
			get
			{
				return new PointF(XBounds.Center, YBounds.Center);
			}
		}

		
		/// <summary>
		/// The corners run counter-clockwise from min/min: bottom-left, bottom-right, top-right,
		/// then top-left in world coordinates.
		/// </summary>
		public PointF[] BoundsRectPointArray
		{
			get
			{
				PointF[] result = new PointF[4];
				result[0] = (new PointF((float)XBounds.Min,(float)YBounds.Min));
				result[1] = (new PointF((float)XBounds.Max,(float)YBounds.Min));
				result[2] = (new PointF((float)XBounds.Max,(float)YBounds.Max)); 
				result[3] = (new PointF((float)XBounds.Min,(float)YBounds.Max));
				return result;
			}

		}


	}
}
