namespace Triangulator.Geometry
{
	/// <summary>
	/// This class represents a point. It is a minimal class with only the methods important for
	/// triangle-polygon meshing
	/// </summary>
	public class Point
	{
		/// <summary>
		/// Point coordinates
		/// </summary>
		protected double _X;
		/// <summary>
		/// Point coordinates
		/// </summary>
		protected double _Y;
		/// <summary>
		/// Create a point
		/// </summary>
		/// <param name="x">X coordinate</param>
		/// <param name="y">Y coordinate</param>
		public Point(double x, double y)
		{
			_X = x;
			_Y = y;
		}

		/// <summary>
		/// The X coordinate
		/// </summary>
		public double X
		{
			set
			{
				_X = value;
			}
			get
			{
				return _X;
			}
		}
		/// <summary>
		/// The Y coordinate
		/// </summary>
		public double Y
		{
			set
			{
				_Y = value;
			}
			get
			{
				return _Y;
			}
		}
		/// <summary>
		/// Tests 2D coordinates for equality
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals2D(Point other)
		{
			// Exact comparison of doubles with no tolerance, so 0.1 + 0.2 and 0.3 compare unequal.
			// other must not be null.
			return this.X == other.X && this.Y == other.Y;
		}
	}
}
