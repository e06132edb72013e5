/*
 * Mutable three-coordinate point in double precision, filled by its constructor.
 */
namespace ChartControl
{
	public class XYZPoint
	{
		public double X;
		public double Y;
		public double Z;
		public XYZPoint(double _x, double _y, double _z)
		{
			X = _x;
			Y = _y;
			Z = _z;
		}
	}
}
