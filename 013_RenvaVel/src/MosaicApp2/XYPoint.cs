/*
 * Mutable point holding two double coordinates, X and Y, set at construction.
 */
namespace RenvaVel.MosaicApp2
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
