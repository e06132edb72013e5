/*
 * Holds a minimum and maximum for each of the X, Y and Z axes as doubles, and nothing here checks
 * that a minimum lies at or below its maximum.
 */
namespace EvvaTra.ScanningTemplate
{
    public class DriveLimits
    {
        /// <summary>
        /// Starts all six bounds at 0.0, so each axis range is a single point until it is set.
        /// </summary>
        public DriveLimits()
        {
            XMin = 0.0;
            XMax = 0.0;
            YMin = 0.0;
            YMax = 0.0;
            ZMin = 0.0;
            ZMax = 0.0;
        }

        public DriveLimits(double xMin, double xMax, double yMin, double yMax, double zMin, double zMax)
        {
            XMin = xMin;
            XMax = xMax;
            YMin = yMin;
            YMax = yMax;
            ZMin = zMin;
            ZMax = zMax;
        }

        public double XMin { get; set; }
        public double XMax { get; set; }
        public double YMin { get; set; }
        public double YMax { get; set; }
        public double ZMin { get; set; }
        public double ZMax { get; set; }
    }
}
