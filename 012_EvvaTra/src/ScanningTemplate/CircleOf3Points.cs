/*
 * Computes the circle through three points. The constructor copies the X and Y of three XYZAPoint
 * objects into XYPoint entries, and GetCircleRadius and GetCircleCenter evaluate closed-form
 * formulas on them. Both methods set PointsSuccessfullDetermined, so the flag reflects whichever
 * method ran last, and it stays false until one runs. Collinear or coincident points make the
 * denominators zero, and the result then falls back to 0.
 */
using System;
using System.Collections;

namespace EvvaTra.ScanningTemplate
{
    class CircleOf3Points
    {
        private bool pointsSuccessfullDetermined;

        private readonly System.Collections.ArrayList listOfPoints = new System.Collections.ArrayList();

        //Constructor of the CircleOf3Points class member
        public CircleOf3Points(ArrayList points)
        {
            // Any count other than three leaves listOfPoints empty, and the later listOfPoints[0]
            // lookups then throw ArgumentOutOfRangeException. Each element must be an XYZAPoint,
            // or the foreach cast throws. Z and A are discarded.
            if (points.Count == 3)
            {
                foreach (XYZAPoint p in points)
                {
                    var xyPointElement = new XYPoint(p.X, p.Y);
                    listOfPoints.Add(xyPointElement);

                }
            }
        }

        public bool PointsSuccessfullDetermined
        {
            get { return pointsSuccessfullDetermined; }
        }

        //this function calculates the radius of the circle that is determined by the three Circle edge points!
        public double GetCircleRadius()
        {
            double circleRadius = 0;

            double P1X = ((XYPoint)listOfPoints[0]).X;
            double P1Y = ((XYPoint)listOfPoints[0]).Y;

            double P2X = ((XYPoint)listOfPoints[1]).X;
            double P2Y = ((XYPoint)listOfPoints[1]).Y;

            double P3X = ((XYPoint)listOfPoints[2]).X;
            double P3Y = ((XYPoint)listOfPoints[2]).Y;
            // Q, R and S are the squared side lengths |P1P2|², |P1P3|² and |P2P3|², and T is the
            // square of twice the triangle area, so 0.5·√(QRS/T) equals abc/(4·area). For (1,0),
            // (0,1) and (-1,0): Q=2, R=4, S=2 and T=4, giving a radius of 0.5·√4 = 1.
            double Q = Math.Pow(P1X, 2) - 2 * P1X * P2X + Math.Pow(P2X, 2) + Math.Pow(P1Y - P2Y, 2);
            double R = Math.Pow(P1X, 2) - 2 * P1X * P3X + Math.Pow(P3X, 2) + Math.Pow(P1Y - P3Y, 2);
            double S = Math.Pow(P2X, 2) - 2 * P2X * P3X + Math.Pow(P3X, 2) + Math.Pow(P2Y - P3Y, 2);
            double T = (P3X * (-P1Y + P2Y) + P2X * (P1Y - P3Y) + P1X * (-P2Y + P3Y)) * (P3X * (-P1Y + P2Y) + P2X * (P1Y - P3Y) + P1X * (-P2Y + P3Y));

            // T is zero exactly when the points are collinear, which includes repeated points.
            if (T != 0)
            {
                circleRadius = 0.5 * Math.Sqrt(Q * R * S / T);
                pointsSuccessfullDetermined = true;
            }
            else
            {
                circleRadius = 0;
                pointsSuccessfullDetermined = false;
            }

            return circleRadius;



        }

        public XYPoint GetCircleCenter()
        {
            // Starts at (0,0), which is also what collinear input returns.
            XYPoint circleCenter = new XYPoint(0, 0);
            double P1X = ((XYPoint)listOfPoints[0]).X;
            double P1Y = ((XYPoint)listOfPoints[0]).Y;
            double P2X = ((XYPoint)listOfPoints[1]).X;
            double P2Y = ((XYPoint)listOfPoints[1]).Y;
            double P3X = ((XYPoint)listOfPoints[2]).X;
            double P3Y = ((XYPoint)listOfPoints[2]).Y;

            //determine the X - coordinate of the center point
            double X = Math.Pow(P3X, 2) * (P1Y - P2Y) + (Math.Pow(P1X, 2) + (P1Y - P2Y) * (P1Y - P3Y)) * (P2Y - P3Y) + Math.Pow(P2X, 2) * (-P1Y + P3Y);
            // N is twice the signed triangle area, the negation of T's inner factor before it is
            // squared. For (1,0), (0,1) and (-1,0), X=0 and N=4, so the center X is 0. The Y part
            // likewise gives 0, so the center is (0,0).
            double N = 2 * (P3X * (P1Y - P2Y) + P1X * (P2Y - P3Y) + P2X * (-P1Y + P3Y));
            if (N != 0)
            {
                circleCenter.X = X / N;
                pointsSuccessfullDetermined = true;
            }
            else
            {
                circleCenter.X = 0;
                pointsSuccessfullDetermined = false;
            }

            // determine the Y - coordinate of the center point
            double Y = -Math.Pow(P2X, 2) * P3X + Math.Pow(P1X, 2) * (-P2X + P3X) + P3X * (Math.Pow(P1Y, 2) - Math.Pow(P2Y, 2)) +
                        P1X * (Math.Pow(P2X, 2) - Math.Pow(P3X, 2) + Math.Pow(P2Y, 2) - Math.Pow(P3Y, 2)) +
                        P2X * (Math.Pow(P3X, 2) - Math.Pow(P1Y, 2) + Math.Pow(P3Y, 2));

            // M is the same expression as N, so both checks agree, and the flag ends up as this
            // check sets it.
            double M = 2 * (P3X * (P1Y - P2Y) + P1X * (P2Y - P3Y) + P2X * (-P1Y + P3Y));
            if (M != 0)
            {
                circleCenter.Y = Y / M;
                pointsSuccessfullDetermined = true;
            }
            else
            {
                circleCenter.Y = 0;
                pointsSuccessfullDetermined = false;
            }



            return circleCenter;
        }
    }


    //class members to build a plate XYZ point
    public class XYZAPoint
    {
        public XYZAPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
            A = 0;
        }

        public XYZAPoint(double x, double y, double z, double a)
        {
            X = x;
            Y = y;
            Z = z;
            A = a;
        }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double A { get; set; }
    }

    //class members to build a XY point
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
