namespace Triangulator.Geometry
{
    /// <summary>
    /// A triangle given by the indices of its three corner points.
    /// </summary>
    public struct Triangle
    {
        /// <summary>
        /// Indices into an external point list, not coordinates. Winding order is not enforced.
        /// </summary>
        public int p1;
        public int p2;
        public int p3;

        public Triangle(int point1, int point2, int point3)
        {
            p1 = point1;
            p2 = point2;
            p3 = point3;
        }
    }
}
