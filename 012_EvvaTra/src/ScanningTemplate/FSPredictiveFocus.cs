/*
 * Fits a plane z = A·x + B·y + C through three measured focus points and uses it to predict the
 * focus height Z at any X, Y position. Callers store the points with SetMeasuredFocusPoints or the
 * properties, then call ComputeParameter, then GetPredictiveFocusPoint. Storing points does not
 * refresh A, B and C, and until ComputeParameter runs they stay 0, so predictions give Z = 0.
 */
namespace EvvaTra.ScanningTemplate
{
    public class FSPredictiveFocus
    {
        private FSVector3D m_MeasuredPoint1;
        private FSVector3D m_MeasuredPoint2;
        private FSVector3D m_MeasuredPoint3;
        private double m_ParameterA;
        private double m_ParameterB;
        private double m_ParameterC;

        #region constructor
        public FSPredictiveFocus()
        {
            m_MeasuredPoint1 = new FSVector3D();
            m_MeasuredPoint2 = new FSVector3D();
            m_MeasuredPoint3 = new FSVector3D();
        }
        #endregion

        #region Public Methods: pridictive focus
        /// <summary>
        /// Keeps X and Y, overwrites Z with the plane height and returns the same vector. With A =
        /// 2, B = 3 and C = 1, the point (2, 1) gets Z = 4 + 3 + 1 = 8.
        /// </summary>
        public FSVector3D GetPredictiveFocusPoint(FSVector3D vector)
        {
            vector.Z = m_ParameterA * vector.X + m_ParameterB * vector.Y + m_ParameterC;
            return vector;
        }

        public void SetMeasuredFocusPoints(FSVector3D measuredPoint1, FSVector3D measuredPoint2, FSVector3D measuredPoint3)
        {
            this.MeasuredPoint1 = measuredPoint1;
            this.MeasuredPoint2 = measuredPoint2;
            this.MeasuredPoint3 = measuredPoint3;
        }

        /// <summary>
        /// Solves the three plane equations by Cramer's rule. The shared denominator is twice the
        /// signed area of the points' triangle in XY. It is 0 when the points are collinear or
        /// coincide in XY, and then all three parameters become 0, a flat Z = 0 plane. Example:
        /// (0,0,1), (1,0,3) and (0,1,4) give denominator 1, so A = 2, B = 3 and C = 1.
        /// </summary>
        public void ComputeParameter()
        {
            double x1 = m_MeasuredPoint1.X;
            double y1 = m_MeasuredPoint1.Y;
            double z1 = m_MeasuredPoint1.Z;

            double x2 = m_MeasuredPoint2.X;
            double y2 = m_MeasuredPoint2.Y;
            double z2 = m_MeasuredPoint2.Z;

            double x3 = m_MeasuredPoint3.X;
            double y3 = m_MeasuredPoint3.Y;
            double z3 = m_MeasuredPoint3.Z;

            // The test is exact, so nearly collinear points pass it and can give very large
            // slopes.
            if ((-x2 * y1 + x3 * y1 + x1 * y2 - x3 * y2 - x1 * y3 + x2 * y3) != 0)
            {
                m_ParameterA = -(-y2 * z1 + y3 * z1 + y1 * z2 - y3 * z2 - y1 * z3 + y2 * z3) / (-x2 * y1 + x3 * y1 + x1 * y2 - x3 * y2 - x1 * y3 + x2 * y3);
            }
            else
            {
                m_ParameterA = 0;
            }

            if ((-x2 * y1 + x3 * y1 + x1 * y2 - x3 * y2 - x1 * y3 + x2 * y3) != 0)
            {
                m_ParameterB = -(x2 * z1 - x3 * z1 - x1 * z2 + x3 * z2 + x1 * z3 - x2 * z3) / (-x2 * y1 + x3 * y1 + x1 * y2 - x3 * y2 - x1 * y3 + x2 * y3);
            }
            else
            {
                m_ParameterB = 0;
            }

            if ((-x2 * y1 + x3 * y1 + x1 * y2 - x3 * y2 - x1 * y3 + x2 * y3) != 0)
            {
                m_ParameterC = -(x3 * y2 * z1 - x2 * y3 * z1 - x3 * y1 * z2 + x1 * y3 * z2 + x2 * y1 * z3 - x1 * y2 * z3) / (-x2 * y1 + x3 * y1 + x1 * y2 - x3 * y2 - x1 * y3 + x2 * y3);
            }
            else
            {
                m_ParameterC = 0;
            }
        }

        #endregion

        #region Public Proprieties
        public FSVector3D MeasuredPoint1
        {
            get
            {
                return m_MeasuredPoint1;
            }
            set
            {
                m_MeasuredPoint1 = value;
            }
        }

        public FSVector3D MeasuredPoint2
        {
            get
            {
                return m_MeasuredPoint2;
            }
            set
            {
                m_MeasuredPoint2 = value;
            }
        }

        public FSVector3D MeasuredPoint3
        {
            get
            {
                return m_MeasuredPoint3;
            }
            set
            {
                m_MeasuredPoint3 = value;
            }
        }

        /// <summary>
        /// Read-only. Only ComputeParameter sets it.
        /// </summary>
        public double ParameterA
        {
            get
            {
                return m_ParameterA;
            }
        }

        public double ParameterB
        {
            get
            {
                return m_ParameterB;
            }
        }

        public double ParameterC
        {
            get
            {
                 return m_ParameterC;
            }
        }
        #endregion
    }
}
