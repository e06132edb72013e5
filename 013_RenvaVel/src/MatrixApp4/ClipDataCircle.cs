/*
 * Bundles a circle's center, radius, area and validity flag, which the constructor fills and Reset
 * clears.
 */
using EvvaTra.ScanningTemplate;

namespace RenvaVel.MatrixApp4 {

    /// <summary>
    /// Wrapper class.
    /// </summary>
    class ClipDataCircle {
        public ClipDataCircle(XYPoint center, double radius, double area, bool isValid) {
            Center = center;
            Radius = radius;
            Area = area;
            IsValid = isValid;
        }

        /// <summary>
        /// Zeroes the existing Center object in place, so any code holding that same point sees the
        /// change, and a null Center throws.
        /// </summary>
        public void Reset() {
            Center.X = 0;
            Center.Y = 0;
            Radius = 0;
            Area = 0;
            IsValid = false;
        }

        public XYPoint Center { get; set; }
        public double Radius { get; set; }
        public double Area { get; set; }
        public bool IsValid { get; set; }
    }
}
