/*
 * A mutable pair of double coordinates, shared by reference when assigned.
 */
namespace RenvaVel.MosaicApp1
{
    public class XYPoint
    {
        public XYPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; } 
        public double Y { get; set; } 
    }
}
