/*
 * Holds a two-dimensional box as two independent Bounds ranges, XBounds and YBounds, and derives a
 * center point, four corner points and a RectangleF from their Min, Max and Center values. Every
 * getter recomputes from the current fields, and as a struct each copy carries its own pair of
 * ranges.
 */
using TaldeVel;
using System.Drawing;

namespace CommonDataStructures.Annotations
{
	public struct AnnBounds
	{
		//***************************
		private void CheckBounds(ROIBounds A)
		{
			this.XBounds.CheckBounds(A.XBounds);
			this.YBounds.CheckBounds(A.YBounds);
		}

		//***************************
		private void CheckBounds(PointF p)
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
			get
			{
				PointF [] apt = new PointF[4];
				// Corners run min-min, max-min, max-max, min-max, so each neighbouring pair, last
				// to first included, shares one edge.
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
				// Width and height are Max minus Min; X from 2 to 10 and Y from 1 to 4 give a
				// rectangle at (2,1) sized 8 by 3.
				return new RectangleF(
					this.XBounds.Min, this.YBounds.Min,
					this.XBounds.Max - this.XBounds.Min,
					this.YBounds.Max - this.YBounds.Min);
			}
		}
	}
}
