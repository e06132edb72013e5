/*
 * Holds one mosaic rectangle: center, start and end points, width, height, area and a validity
 * flag.
 */
using System;

namespace RenvaVel.MosaicApp2
{
    class MosaicDataRect
    {
        /// <summary>
        /// Stores arguments as given; width, height and area are not derived from the points, which
        /// are kept by reference.
        /// </summary>
        public MosaicDataRect(XYPoint center, XYPoint rangeStart, XYPoint rangeEnd, double width, double height, double area, Boolean isValid)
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
        /// Zeroes the shared XYPoint objects in place, so other holders of those points also see
        /// zeros.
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
        public Boolean IsValid { get; set; }
    }

}
