/*
 * One graph sample. ToPointF turns AxisValue into X and Value into Y, narrowing both to float,
 * while PauseAfter is carried along unchanged.
 */
using System.Drawing;

namespace CommonDataStructures
{
	public struct PhysicalGraphValue
	{
		public double Value;
		public double AxisValue;
		public bool PauseAfter;

		//******************************
		public PointF ToPointF()
		{
			return new PointF((float)this.AxisValue, (float)this.Value);
		}


	}
}
