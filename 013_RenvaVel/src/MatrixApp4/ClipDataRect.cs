/*
 * Bundles a rectangle's center, width, height, area and validity flag, which the constructor fills
 * and Reset clears.
 */
using EvvaTra.ScanningTemplate;

namespace RenvaVel.MatrixApp4 {

    /// <summary>
    /// Wrapper class.
    /// </summary>
    class ClipDataRect {
        public ClipDataRect(XYPoint center, double width, double height, double area, bool isValid) {
            Center = center;
            Width = width;
            Height = height;
            Area = area;
            IsValid = isValid;
        }

        /// <summary>
        /// Writes zero into the Center object passed to the constructor instead of replacing it, so
        /// every holder of that point sees the change, and a null Center throws.
        /// </summary>
        public void Reset() {
            Center.X = 0;
            Center.Y = 0;
            Height = 0;
            Width = 0;
            Area = 0;
            IsValid = false;
        }

        public XYPoint Center { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Area { get; set; }
        public bool IsValid { get; set; }
    }
}
