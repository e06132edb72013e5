/*
 * Draws a scale bar: a line drawn by the base class, a short perpendicular tick at each end, and a
 * text label giving the bar's length. Draw runs the base drawing first and then adds the end
 * ticks. The DrawLabel override builds the label from the ROI's transformed bounding rectangle and
 * places it using the screen-converted bounds corners. Both the label and the ticks take their
 * direction from the two endpoints in m_DataPoints. Label text is formatted through LMSQuantity,
 * with fewer decimals for larger values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;



using TaldeVel;
using CommonDataStructures.ROIs;
using CommonDataStructures.SISystem;
using Quantification;
namespace ImageConversion.GraphicsObjects {
    /// <summary>
    /// Scale bar graphics object
    /// </summary>

    public class GraphicsObjectScaleBar : GraphicsObjectLine {

        /// <summary>
        /// Backing store for InitialLength; this class only stores and returns it.
        /// </summary>
        protected double m_InitialLength;
        protected PointF m_StartPoint = new PointF(0, 0);
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="roi">linked roi</param>


        public GraphicsObjectScaleBar(SingleROI roi)
            : base(roi) {

            // default values
            LineStyle = DashStyle.Solid;
            ColorLine = Color.White;
            // Sized for the four bounds corners. DrawLabel replaces it only when the transformed
            // bounds supply the same number of points.
            m_BoundsRect = new PointF[4];
        }



        public override void Draw(Graphics g) {

            // The base class draws the line first, so the end ticks drawn next are painted over
            // it.
            base.Draw(g);

            DrawLeftRightEnds(g);
        }
        protected override void DrawLabel(Graphics g) {
            // if no valid data - simply return
            if (ROI == null || m_Transformation == null)
                return;

            // Any exception while building or drawing the label is swallowed, so the frame is
            // drawn without a label.
            try {
                SizeF textsize = new SizeF(50f, 15f);

                PointF pointFKm = new PointF(0f, 0f);


                ROIBounds transformedROIBounds =this.ROI.TransformedBounds;



                int length = transformedROIBounds.BoundsRectPointArray.Length;
                // Converts the world-space corners of the transformed bounds to screen
                // coordinates, which are used to place the label.
                PointF[] screenBoundPoints = m_Transformation.TransWorldToScreen(transformedROIBounds.BoundsRectPointArray);


                if (length == m_BoundsRect.Length) {
                    m_BoundsRect = screenBoundPoints;
                }


                // Anchor point: X is midway between corners 0 and 1, and Y is midway between
                // corners 1 and 2.
                PointF pointLabel = new PointF((screenBoundPoints[0].X + screenBoundPoints[1].X) / 2f, (screenBoundPoints[1].Y + screenBoundPoints[2].Y) / 2f);


                double angle = 0.0;


                float xx = m_DataPoints[1].X - m_DataPoints[0].X;
                float yy = m_DataPoints[1].Y - m_DataPoints[0].Y;

                // Line direction in degrees, in the range -180 to 180. For example, endpoints
                // (0,0) and (10,10) give 45, and (0,0) and (-10,-10) give -135.
                angle = System.Math.Atan2(yy, xx) / System.Math.PI * 180.0;

                var testarray = (PointF[])m_ROI.Vertices.Clone();



                float length_calib = 0f;

                // The measured length comes from the bounding rectangle, not from the screen
                // points. A zero height or zero width gives the other side directly. Otherwise the
                // diagonal is used: width 3 and height 4 give 5.
                var rect = ROI.TransformedBounds.BoundingRect;
                if (rect.Height == 0)
                {
                    length_calib = rect.Width;
                }

                else if (rect.Width == 0)
                {
                    length_calib = rect.Height;
                }
                else
                {
                    length_calib = (float)System.Math.Sqrt(System.Math.Pow(rect.Width, 2) + System.Math.Pow(rect.Height, 2));
                }

                
                string str = "";
                // When both axes share a unit, one total length is shown. Otherwise the width and
                // height are shown separately, each in its own axis unit.
                if (Unit0 == Unit1)
                {
                    str = CreateLengthString(length_calib, Unit0);
                }
                else
                {
                    string st_x = "";
                    // A component is written only when the endpoints differ by at least 2 along
                    // that axis. A nearly axis-aligned bar therefore shows one value plus a stray
                    // space from the format.
                    if (System.Math.Abs(xx)>=2)
                    {
                        st_x = CreateLengthString(rect.Width, Unit0);
                    }
                    string st_y = "";
                    if (System.Math.Abs(yy) >= 2)
                    {
                        st_y = CreateLengthString(rect.Height, Unit1);
                    }
                    str = string.Format("{0} {1}", st_x, st_y);
                }

                // The text is measured with a layout width of 100, so longer strings wrap and the
                // measured height grows.
                SizeF textsizeActual = g.MeasureString(str, FontLabelText, 100);
                // For angles between 0 and 90 or between -180 and -90, the label is moved left by
                // its own width plus 5.
                if ((angle > 0 && angle < 90) || (angle > -180 && angle < -90))
                {
                    // text on the left side of the line
                    pointLabel.X = pointLabel.X - textsizeActual.Width - 5f;
                }
                m_LabelRect = new RectangleF(pointLabel, textsizeActual);

                g.DrawString(str, FontLabelText, new SolidBrush(ColorLine), m_LabelRect);
            }
            catch {
            }
        }


        /// <summary>
        /// Chooses the decimal places from the length of the zero-decimal text. Fewer than 5
        /// characters gives two decimals, exactly 5 gives one, and 6 or more gives none, so larger
        /// values stay short.
        /// </summary>
        private static string CreateLengthString(float length, string Unit)
        {
            string str = "";

            LMSQuantity l = new LMSQuantity((double)length, Unit);
            if (l.ToStringPrecision(0).Length < 5)
            {

                str = new LMSQuantity((double)length, Unit).ToStringPrecision(2);
            }
            else if (l.ToStringPrecision(0).Length < 6)
            {
                str = new LMSQuantity((double)length, Unit).ToStringPrecision(1);
            }
            else
            {
                str = new LMSQuantity((double)length, Unit).ToStringPrecision(0);
            }

            return str;
        }
        /// <summary>
        /// Draw the end marks at both ends of the line
        /// </summary>
        /// <param name="g"></param>
        protected void DrawLeftRightEnds(Graphics g)
        {

            var testarray = (PointF[])m_ROI.Vertices.Clone();
            PointF p0 = new Point(0, 0);
            p0.X = m_DataPoints[1].X - m_DataPoints[0].X;
            p0.Y = m_DataPoints[1].Y - m_DataPoints[0].Y;
            PointF p1 = new Point(0, 0);
            double angle = System.Math.PI;
            // Rotates the direction vector by a quarter turn, giving (-y, x). For example, (10,0)
            // becomes about (0,10), which is perpendicular to the line.
            p1.X = (float)(p0.X * System.Math.Cos(angle / 2) - p0.Y * System.Math.Sin(angle / 2));
            p1.Y = (float)(p0.Y * System.Math.Cos(angle / 2) + p0.X * System.Math.Sin(angle / 2));
            // Half-length of each tick, so each tick spans 14 units centred on its endpoint.
            double length = 7;
            // direction perpendicular to the line
            double angle2 = System.Math.Atan2(p1.Y, p1.X);

            PointF left0 = new PointF(0, 0);
            PointF right0 = new PointF(0, 0);

            PointF left1 = new PointF(0, 0);
            PointF right1 = new PointF(0, 0);


            // Example: for a line from (0,0) to (10,0), angle2 is π/2. The ticks run from (0,7) to
            // (0,-7) and from (10,7) to (10,-7). Equal endpoints give atan2(0,0) = 0, so both
            // ticks are horizontal.
            left0.X = (float)(m_DataPoints[0].X + length * System.Math.Cos(angle2));
            left0.Y = (float)(m_DataPoints[0].Y + length * System.Math.Sin(angle2));
            right0.X = (float)(m_DataPoints[0].X - length * System.Math.Cos(angle2));
            right0.Y = (float)(m_DataPoints[0].Y - length * System.Math.Sin(angle2));
            left1.X = (float)(m_DataPoints[1].X + length * System.Math.Cos(angle2));
            left1.Y = (float)(m_DataPoints[1].Y + length * System.Math.Sin(angle2));
            right1.X = (float)(m_DataPoints[1].X - length * System.Math.Cos(angle2));
            right1.Y = (float)(m_DataPoints[1].Y - length * System.Math.Sin(angle2));

            // Drawing errors are ignored here, which leaves the line without end ticks.
            try {
                g.DrawLine(new Pen(ColorLine, (float)LineWidth), left0, right0);
                g.DrawLine(new Pen(ColorLine, (float)LineWidth), left1, right1);

            } catch {
            }

        }


        protected override void DrawMarker(Graphics g, GraphicsPath path) {

            // Markers are drawn exactly as the base line draws them.
            base.DrawMarker(g, path);
        }
        /// <summary>
        /// Initial Length 
        /// </summary>
        public double InitialLength {
            get { return m_InitialLength; }
            set { m_InitialLength = value; }
        }
        /// <summary>
        /// Line start point
        /// </summary>
        public PointF StartPoint {
            // Stored and returned as given; this class does not read it while drawing.
            get { return m_StartPoint; }
            set { m_StartPoint = value; }
        }
    }
}
