/*
 * Holds a mosaic's bounding rectangle: start and end corners, center, size, area and a validity
 * flag, all set once through the constructor and cleared by Reset.
 */
using EvvaTra.ScanningTemplate;

namespace RenvaVel.MosaicApp1
{
    class MosaicDataRect
    {
        /// <summary>
        /// Stores the point references as given, without copying, so the caller and this object
        /// share the same XYPoint instances.
        /// </summary>
        public MosaicDataRect(XYPoint center, XYPoint rangeStart, XYPoint rangeEnd, double width, double height, double area, bool isValid)
        {
            Center = center;
            RangeStart = rangeStart;
            RangeEnd = rangeEnd;
            Width = width;
            Height = height;
            Area = area;
            IsValid = isValid;
        }

        /// <summary>
        /// Zeroes the existing points in place instead of replacing them, so any other holder of
        /// those XYPoint instances also sees zeros; a null point throws here.
        /// </summary>
        public void Reset()
        {
            RangeStart.X = 0;
            RangeStart.Y = 0;
            RangeEnd.X = 0;
            RangeEnd.Y = 0;
            Center.X = 0;
            Center.Y = 0;
            Height = 0;
            Width = 0;
            Area = 0;
            IsValid = false;
        }

        public XYPoint Center { get; set; }
        public XYPoint RangeStart { get; set; }
        public XYPoint RangeEnd { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Area { get; set; }
        public bool IsValid { get; set; }

    }
}
