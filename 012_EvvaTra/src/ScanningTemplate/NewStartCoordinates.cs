/*
 * Carries an X and a Y start coordinate as doubles, set together by the constructor and changeable
 * one at a time through the setters.
 */
namespace EvvaTra.ScanningTemplate
{
    public class NewStartCoordinates
    {
        public NewStartCoordinates(double startCoordinateX, double startCoordinateY)
        {
            StartCoordinateX = startCoordinateX;
            StartCoordinateY = startCoordinateY;
        }

        public double StartCoordinateX { get; set; }
        public double StartCoordinateY { get; set; }
    }
}
