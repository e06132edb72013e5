/*
 * Holds the state of centering measurements on a rectangle and a circle. For each shape it keeps a
 * done flag, current and center positions, measurement positions and a last-point string. The
 * rectangle has two measurement positions and the circle three, the count CircleOf3Points needs,
 * plus a radius. The constructor gives every position property its own new StageCenterPosition, so
 * none is null or shared at the start.
 */
namespace EvvaTra.ScanningTemplate
{
    public class WellChamberCenterData
    {
        public WellChamberCenterData()
        {
            CircleCenterMeasurementAlreadyDone = false;
            RectangleCenterMeasurementAlreadyDone = false;

            // Both last-point strings start as "?" rather than null. CircleRadius is left at 0.
            RectangleLastPt = "?";
            CircleLastPt = "?";
            RectangleCurrentPosition = new StageCenterPosition();
            RectangleCenterPosition = new StageCenterPosition();
            RectangleMeasPos1 = new StageCenterPosition();
            RectangleMeasPos2 = new StageCenterPosition();
            CircleCurrentPosition = new StageCenterPosition();
            CircleCenterPosition = new StageCenterPosition();
            CircleMeasPos1 = new StageCenterPosition();
            CircleMeasPos2 = new StageCenterPosition();
            CircleMeasPos3 = new StageCenterPosition();
        }
        public bool RectangleCenterMeasurementAlreadyDone { get; set; }
        public bool CircleCenterMeasurementAlreadyDone { get; set; }
        public StageCenterPosition RectangleCurrentPosition { get; set; }
        public StageCenterPosition RectangleCenterPosition { get; set; }
        public StageCenterPosition RectangleMeasPos1 { get; set; }
        public StageCenterPosition RectangleMeasPos2 { get; set; }
        public string RectangleLastPt { get; set; }
        public StageCenterPosition CircleCurrentPosition { get; set; }
        public StageCenterPosition CircleCenterPosition { get; set; }
        public StageCenterPosition CircleMeasPos1 { get; set; }
        public StageCenterPosition CircleMeasPos2 { get; set; }
        public StageCenterPosition CircleMeasPos3 { get; set; }
        public double CircleRadius { get; set; }
        public string CircleLastPt { get; set; }
    }

    public class StageCenterPosition
    {
        /// <summary>
        /// Measured starts false, so this flag is the only way to tell an unset position from a
        /// real reading at (0,0).
        /// </summary>
        public StageCenterPosition()
        {
            Measured = false;
            X = 0;
            Y = 0;
        }

        public bool Measured { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
