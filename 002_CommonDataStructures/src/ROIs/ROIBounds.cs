using TaldeVel;
using System.Drawing;

namespace CommonDataStructures.ROIs
{
	/// <summary>
	/// Axis-aligned extent of a ROI, with X and Y handled separately; GetBounds of the ROIs widens
	/// it vertex by vertex and child by child.
	/// </summary>
	public struct ROIBounds
	{
		//***************************
		public void CheckBounds(ROIBounds A)
		{
			this.XBounds.CheckBounds(A.XBounds);
			this.YBounds.CheckBounds(A.YBounds);
		}

		//***************************
		public void CheckBounds(PointF p)
		{
			this.XBounds.CheckBounds(p.X);
			this.YBounds.CheckBounds(p.Y);
		}

		//***************************
		public Bounds XBounds;
		public Bounds YBounds;
		//***************************************
		public PointF Center
		{
			get
			{
				PointF pt = new PointF(this.XBounds.Center, this.YBounds.Center);
				return pt;
			}
		}
		//********************
		public PointF[] BoundsRectPointArray
		{
			// The corners run Min/Min, Max/Min, Max/Max, Min/Max.
			get
			{
				PointF [] apt = new PointF[4];
				apt[0] = new PointF(this.XBounds.Min, this.YBounds.Min);
				apt[1] = new PointF(this.XBounds.Max, this.YBounds.Min);
				apt[2] = new PointF(this.XBounds.Max, this.YBounds.Max);
				apt[3] = new PointF(this.XBounds.Min, this.YBounds.Max);
				return apt;
			}
		}
		//***************************************
		public RectangleF BoundingRect
		{
			get
			{
				return new RectangleF(
					this.XBounds.Min, this.YBounds.Min,
					this.XBounds.Max - this.XBounds.Min,
					this.YBounds.Max - this.YBounds.Min);
			}
		}
	}
}
