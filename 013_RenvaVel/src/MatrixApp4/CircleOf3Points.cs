using System;
using EvvaTra.ScanningTemplate;
using System.Collections;

namespace RenvaVel.MatrixApp4 {

    /// <summary>
    /// This class provides methods for calculating the center point and the radius of three points 
    /// which are located on the same circle - circumference.
    /// </summary>   
    class CircleOf3Points {
        /// <summary>
        /// List of 2D points.
        /// </summary>
        private readonly ArrayList listOfPoints = new ArrayList();
        private bool pointsSuccessfullDetermined;

        /// <summary>
        /// Constructor for the class. Inits the points for the calculation.
        /// </summary>
        public CircleOf3Points(ArrayList points) {
            // Any other count leaves the list empty, and the Get methods then throw on the first
            // index.
            if (points.Count == 3) {
                // Each element must be an XYZAPoint or the cast throws; only X and Y are kept.
                foreach (XYZAPoint point in points) {
                    XYPoint tmpPoint = new XYPoint(point.X, point.Y);

                    listOfPoints.Add(tmpPoint);
                }
            }
        }

        /// <summary>
        /// Getter for the success flag.
        /// </summary>
        public bool PointsSuccessfullDetermined{
            get {
                return pointsSuccessfullDetermined;
            }
        }

        /// <summary>
        /// Calculates the circle radius of the given three 2D points.
        /// </summary>
        /// <returns>Circle - radius</returns>
        public double GetCircleRadius() {
            double a = 0;
            double x1 = ((XYPoint)listOfPoints[0]).X;
            double y1 = ((XYPoint)listOfPoints[0]).Y;
            double x2 = ((XYPoint)listOfPoints[1]).X;
            double y2 = ((XYPoint)listOfPoints[1]).Y;
            double x3 = ((XYPoint)listOfPoints[2]).X;
            double y3 = ((XYPoint)listOfPoints[2]).Y;

            // Squared distance between points 1 and 2; second and third are the 1-3 and 2-3
            // distances.
            double first = x1 * x1 - 2 * x1 * x2 + x2 * x2 + (y1 - y2) * (y1 - y2);
            double second = x1 * x1 - 2 * x1 * x3 + x3 * x3 + (y1 - y3) * (y1 - y3);
            double third = x2 * x2 - 2 * x2 * x3 + x3 * x3 + (y2 - y3) * (y2 - y3);
            // Square of twice the triangle area; zero when the points are collinear or two
            // coincide.
            double tmp = (x3 * (-y1 + y2) + x2 * (y1 - y3) + x1 * (-y2 + y3)) * (x3 * (-y1 + y2) + x2 * (y1 - y3) + x1 * (-y2 + y3));

            // R = abc / (4 * area). Example: (1,0), (0,1), (-1,0) give first 2, second 4, third 2,
            // tmp 4, so a = 0.5 * sqrt(16/4) = 1.
            if (tmp != 0) {
                a = 0.5 * Math.Sqrt(first * second * third / tmp);
                pointsSuccessfullDetermined = true;
            } else {
                a = 0;
                pointsSuccessfullDetermined = false;
            }

            return a;
        }

        /// <summary>
        /// Calculates the circle center of the given three 2D points.
        /// </summary>
        /// <returns>Circle - center</returns>
        public XYPoint GetCircleCenter() {
            XYPoint center = new XYPoint(0, 0);
            double x1 = ((XYPoint)listOfPoints[0]).X;
            double y1 = ((XYPoint)listOfPoints[0]).Y;
            double x2 = ((XYPoint)listOfPoints[1]).X;
            double y2 = ((XYPoint)listOfPoints[1]).Y;
            double x3 = ((XYPoint)listOfPoints[2]).X;
            double y3 = ((XYPoint)listOfPoints[2]).Y;
            double xTmp = x3 * x3 * (y1 - y2) + (x1 * x1 + (y1 - y2) * (y1 - y3)) * (y2 - y3) + x2 * x2 * (-y1 + y3);
            // Same determinant as in GetCircleRadius, zero for collinear or coincident points.
            double xDenominator = 2 * (x3 * (y1 - y2) + x1 * (y2 - y3) + x2 * (-y1 + y3));

            // Example: (1,0), (0,1), (-1,0) give xTmp 0 and xDenominator -4, so X = 0.
            if (xDenominator != 0) {
                center.X = xTmp / xDenominator;
                pointsSuccessfullDetermined = true;
            } else {
                center.X = 0;
                pointsSuccessfullDetermined = false;
            }

            double yTmp = -(x2 * x2 * x3) + x1 * x1 * (-x2 + x3) + x3 * (y1 * y1 - y2 * y2) + x1 * (x2 * x2 - x3 * x3 + y2 * y2 - y3 * y3) + x2 * (x3 * x3 - y1 * y1 + y3 * y3);
            // Equal to xDenominator, so the two branches below always agree and the flag reflects
            // both.
            double yDenominator = 2 * (x3 * (y1 - y2) + x1 * (y2 - y3) + x2 * (-y1 + y3));

            if (yDenominator != 0) {
                center.Y = yTmp / yDenominator;
                pointsSuccessfullDetermined = true;
            } else {
                center.Y = 0;
                pointsSuccessfullDetermined = false;
            }

            return center;
        }
    }
}
