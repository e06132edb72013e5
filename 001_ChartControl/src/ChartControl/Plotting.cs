/*
 * Converts between chart world values and screen pixels for linear and base-10 logarithmic axes,
 * and for a projected Z axis drawn at angle AlphaZ from the origin. A ScaleTransform holds world
 * ranges (0 to 100 by default) and the screen anchors Origin and EndPoint_X/Y/Z. Every transform
 * recomputes its scale factor from these on each call, so callers set the anchors and
 * SetWorldCoordinates first and may change them at any time. Screen Y grows downward, so the Y
 * transforms subtract from Origin.Y. When a factor cannot be computed, transforms return fixed
 * fallback values instead of throwing. GetNiceLogScaling is a static helper that widens ranges to
 * whole decades for log axes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VelmeTro.GUI;

using CommonDataStructures;
using System.Drawing.Printing;


namespace ChartControl
{
	#region Enumerations
	/// <summary>
	/// Axis format.
	/// </summary>
	public enum EAxisFormat
	{
		/// <summary>
		/// Normal axis
		/// </summary>
		eNormal = 0,

		/// <summary>
		/// Axis in scientific notation
		/// </summary>
		eScientific = 1,
	}
	#endregion

	#region Plotting - Auto scaling of graph - Class 
	public class ScaleTransform 
	{
		#region Public Members:

		/// <summary>
		/// World ranges per axis. SetWorldCoordinates replaces a pair only when its min is strictly
		/// below its max.
		/// </summary>
		public double m_xmin, m_xmax, m_ymin, m_ymax, m_zmin, m_zmax;
		public double AlphaZ
		{
			get
			{
				return m_Alpha;
			}
			set
			{
				m_Alpha = value;
			}
		}


		#endregion
		#region Private Declarations
		/// <summary>
		/// Angle in radians of the projected Z axis, measured counter-clockwise on screen from the
		/// X axis; PI/4 draws it up and to the right.
		/// </summary>
		private double m_Alpha = System.Math.PI / 4; //The alpha representing the Z Axis angle, 45°

		/// <summary>
		/// World units per screen pixel, rewritten by CalculateScalingFactor on every linear
		/// transform call.
		/// </summary>
		private double m_dZScaleFactor, m_dYScaleFactor, m_dXScaleFactor;

		/// <summary>
		/// Decades (log10 units) per screen pixel, used by the log axes.
		/// </summary>
		private double m_dXLogScaleFactor, m_dYLogScaleFactor;
		
		private System.Drawing.RectangleF m_ChartArea;

		public System.Drawing.PointF m_Origin; //Origin of ScaleTransform 0/0
		
		public System.Drawing.PointF EndPoint_X; //X Axis End Point

		public System.Drawing.PointF EndPoint_Y; //Y Axis End Point
	
		public System.Drawing.PointF EndPoint_Z; //Z Axis End Point
		#endregion
		#region public ScaleTransform()
		public ScaleTransform()
		{
			m_xmin = 0;
			m_xmax = 100;

			m_ymin = 0;
			m_ymax = 100;

			m_zmin = 0;
			m_zmax = 100;

			m_Origin = EndPoint_X = EndPoint_Y = EndPoint_Z = new PointF(0,0);

		}
		#endregion

		#region public static void GetNiceLogScaling()
		/// <summary>
		/// Each nonzero limit is first rounded to three significant digits, keeping its sign, and
		/// then pushed outward to whole powers of ten. Example: xmin 0.0347 stays 0.0347 after
		/// rounding, then floor(log10) = -2 gives 0.01; xmax 2340 stays 2340, then ceil(log10) = 4
		/// gives 10000. Axes whose scaling is not eLog are left untouched.
		/// </summary>
		public static void GetNiceLogScaling(EScalingType XScaling, ref double xmin, ref double xmax, EScalingType YScaling, ref double ymin, ref double ymax)
		{
			double o = 0;
			int sign = 1;

			//Those Nice Logs Auto Scaling for the X Axis
			if (XScaling == EScalingType.eLog)
			{
				//Always round the xmin's to nice values if not equal 0
				if (xmin != 0)
				{
					if (xmin < 0)
						sign = -1;

					xmin = System.Math.Abs(xmin);

					// o is the decade exponent: multiplying by 10^-o brings the value into [1, 10)
					// before it is rounded to two decimals.
					o = System.Math.Floor(System.Math.Log10(xmin));
					xmin = xmin * System.Math.Pow(10, -o);
					xmin = System.Math.Round(xmin, 2);
					xmin = xmin * (System.Math.Pow(10, o) * sign);
				}


				//Always round the xmax's to nice values if not equal 0
				if (xmax != 0)
				{
					sign = 1;
					if (xmax < 0)
						sign = -1;

					xmax = System.Math.Abs(xmax);

					o = System.Math.Floor(System.Math.Log10(xmax));
					xmax = xmax * System.Math.Pow(10, -o);
					xmax = System.Math.Round(xmax, 2);
					xmax = xmax * (System.Math.Pow(10, o) * sign);
				}

				//Now make axis singly logarithmic
				if (xmin > 0 && xmax > 0)
				{
					double a = System.Math.Log10(xmax);
					double b = System.Math.Log10(xmin);
				
					a = System.Math.Ceiling(a);
					b = System.Math.Floor(b);

					xmax = System.Math.Pow(10, a);
					xmin = System.Math.Pow(10, b);
				}
				

			}

			//Those Nice Logs Auto Scaling for the Y Axis
			if (YScaling == EScalingType.eLog)
			{
				if (ymin != 0)
				{
					sign = 1;
					if (ymin < 0)
						sign = -1;

					ymin = System.Math.Abs(ymin);

					o = System.Math.Floor(System.Math.Log10(ymin));
					ymin = ymin * System.Math.Pow(10, -o);
					ymin = System.Math.Round(ymin, 2);
					ymin = ymin * (System.Math.Pow(10, o) * sign);
				}
				else
				{
					// A zero ymin becomes 0.1 so that the Log10 below has a positive argument. For
					// example, ymin 0 and ymax 350 end as 0.1 to 1000. A zero xmin gets no such
					// substitute.
					ymin = 0.1;
				}

				if (ymax != 0)
				{
					sign = 1;
					if (ymax < 0)
						sign = -1;

					ymax = System.Math.Abs(ymax);

					o = System.Math.Floor(System.Math.Log10(ymax));
					ymax = ymax * System.Math.Pow(10, -o);
					ymax = System.Math.Round(ymax, 2);
					ymax = ymax * (System.Math.Pow(10, o) * sign);

				}
			
				if (ymax > 0)
				{
					double a = System.Math.Log10(ymax);
					double b = System.Math.Log10(ymin);
				
					a = System.Math.Ceiling(a);
					b = System.Math.Floor(b);

					ymax = System.Math.Pow(10, a);
					ymin = System.Math.Pow(10, b);
				}
			}
		}

		#endregion

		#region public void SetWorldCoordinates()
		/// <summary>
		/// Each axis pair is checked separately, so an invalid Y range does not block a valid X or
		/// Z update. Equal or reversed limits keep the previous pair.
		/// </summary>
		public void SetWorldCoordinates(double xmin, double xmax, double ymin, double ymax, double zmin, double zmax)
		{
			if ( xmin < xmax )
			{
				m_xmin = xmin;
				m_xmax = xmax;
			}
			if ( ymin < ymax )
			{
				m_ymin = ymin;
				m_ymax = ymax;
			}
			if ( zmin < zmax )
			{
				m_zmin = zmin;
				m_zmax = zmax;
			}
		}
		#endregion

		#region private bool CheckDouble(double dbl)
		private bool CheckDouble(double dbl)
		{
			bool bOK = true;
			bOK &= (!double.IsNaN(dbl));
			bOK &= (!double.IsNegativeInfinity(dbl));
			bOK &= (!double.IsPositiveInfinity(dbl));
			bOK &= (!double.IsInfinity(dbl));
			return bOK;
		}
		#endregion

		#region private bool CalculateScalingFactor(out double ScaleFactor, double min, double max, double Length)
		
		/// <summary>
		/// The result is world units per pixel, (max - min) / Length; for example, 0 to 100 over
		/// 400 pixels gives 0.25. A non-positive span or length returns false and leaves
		/// ScaleFactor at 1.
		/// </summary>
		private bool CalculateScalingFactor(out double ScaleFactor, double min, double max, double Length)
		{
			ScaleFactor = 1;
			
			//Check if it is a number
			if(!CheckDouble(max) && !CheckDouble(min) && !CheckDouble(Length))
				return false;
			
			//Check divion by zero
			if (max - min > 0 && Length > 0)
				ScaleFactor = (max - min) / Length;
			else return false;
			return true;
		}
		#endregion

		#region Scaling Functions
		public bool CalculateScalingFactorX()
		{
			return CalculateScalingFactor(out m_dXScaleFactor, m_xmin, m_xmax, Length_X);
		}
		public bool CalculateScalingFactorY()
		{
			return CalculateScalingFactor(out m_dYScaleFactor, m_ymin, m_ymax, Length_Y);
		}
		public bool CalculateScalingFactorZ()
		{
			return CalculateScalingFactor(out m_dZScaleFactor, m_zmin, m_zmax, Length_Z);
		}

		/// <summary>
		/// The log factor is decades per pixel: 1 to 1000 over 300 pixels gives 3 / 300 = 0.01.
		/// Both limits must be positive for Log10 to be defined. On false, the previous
		/// m_dXLogScaleFactor is kept.
		/// </summary>
		private bool CalculateLogXScalingFactor()
		{
			//Check divion by zero and 0^n operation

			if (Length_X > 0 && m_xmax > 0 && m_xmin > 0)
			{
				double upperEnd = System.Math.Log10(m_xmax) - System.Math.Log10(m_xmin);

				m_dXLogScaleFactor = upperEnd / Length_X;
				return true;
			}
			else
			return false;

		}

		private bool CalculateLogYScalingFactor()
		{
			//Check divion by zero and 0^n operation

			if (Length_Y > 0 && m_ymax > 0 && m_ymin > 0)
			{
				double upperEnd = System.Math.Log10(m_ymax) - System.Math.Log10(m_ymin);

				m_dYLogScaleFactor = upperEnd / Length_Y;
				return true;
			}
			else
				return false;

		}
		#endregion

		#region Transform double to float
		/// <summary>
		/// Inverse of TransWorldToScreen_X: with factor 0.25 and Origin.X 50, pixel 130 maps back
		/// to 20. Returns 1.0 when the factor cannot be computed.
		/// </summary>
		public double TransScreenToWorld_X(float Xs)
		{
			if (this.CalculateScalingFactorX())
			{
				double dbl = m_xmin + (Xs - m_Origin.X) * m_dXScaleFactor;
				return (double) dbl;
			}
			else return 1.0;
		}

		public double TransLogScreenToWorld_X(float Xs)
		{
			double dbl = 1.0;
			if (this.CalculateLogXScalingFactor())
			{
				// Adds the pixel offset, converted to decades, to log10(xmin) and raises 10 to the
				// result. With xmin 1 and factor 0.01, 100 pixels right of the origin gives 10.
				double exponent = (double)(System.Math.Log10((double) m_xmin) + (Xs - Origin.X) * this.m_dXLogScaleFactor);
				dbl = System.Math.Pow(10,exponent);
			}
			return dbl;
		}

		public double TransScreenToWorld_Y(float Ys)
		{
			if (this.CalculateScalingFactorY())
			{
				// Uses Origin.Y - Ys because pixels above the origin have smaller Ys but larger
				// world Y.
				double dbl =  m_ymin + (m_Origin.Y - Ys) * m_dYScaleFactor;
				return (double) dbl;
			}
			else return 1.0;
		}

		public double TransLogScreenToWorld_Y(float Ys)
		{
			double dbl = 1.0;
			if (this.CalculateLogYScalingFactor())
			{
				double exponent = (double)(System.Math.Log10((double) m_ymin) + (m_Origin.Y - Ys)* m_dYLogScaleFactor);
				dbl = System.Math.Pow(10, exponent);
			}
			return dbl;
		}

		public double TransScreenToWorld_Z(System.Drawing.PointF Zs)
		{
			if (this.CalculateScalingFactorZ())
			{
				// Uses the straight-line distance from the origin, so a point off the Z axis is
				// read by its distance alone.
				double length = this.CalcVectorLength(m_Origin, Zs); //Calculates the vector length

				double dbl =  m_zmin + length * m_dZScaleFactor;	
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}

		/// <summary>
		/// Scales the world offset to pixels and splits it along AlphaZ: at 45 degrees, a 100-pixel
		/// length moves about 70.7 right and 70.7 up. Returns (0, 0), not the origin, when the Z
		/// factor fails.
		/// </summary>
		public System.Drawing.PointF TransWorldToScreen_Z(double Zw)
		{
			System.Drawing.PointF pt = new System.Drawing.Point(0,0);
			if (this.CalculateScalingFactorZ())
			{
				double dbl =  (Zw - m_zmin) / m_dZScaleFactor;

				double dblX = dbl * System.Math.Cos(m_Alpha);
				double dblY = dbl * System.Math.Sin(m_Alpha);

				pt.X = (float) dblX + m_Origin.X;
				pt.Y = - (float) dblY + m_Origin.Y;	
				
				return pt;
			}
			else return pt; //No 0 devisor
		}

		public double TransWorldToScreen_X(double Xw)
		{
			if (CalculateScalingFactorX())
			{
				// Example: xmin 0, xmax 100, Origin.X 50 and EndPoint_X.X 450 give factor 0.25, so
				// world 20 lands at 50 + 20 / 0.25 = 130.
				double dbl = m_Origin.X + (Xw - m_xmin) / m_dXScaleFactor;
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}

		public double TransLogWorldToScreen_X(double Xw)
		{
			if (CalculateLogXScalingFactor())
			{
				// Non-positive values have no logarithm and are placed at screen X 0; the Y
				// version uses Origin.Y instead.
				if (Xw > 0)
				{
					double dbl = m_Origin.X + (System.Math.Log10((double) Xw) - System.Math.Log10((double) m_xmin)) / m_dXLogScaleFactor;
					return (double) dbl;
				}
				else return 0;	
			}
			else return 1.0; //No 0 devisor
		}

		public double TransWorldToScreen_Y(double Yw)
		{
			if (CalculateScalingFactorY())
			{
				// Example: ymin 0, ymax 50, Origin.Y 300 and EndPoint_Y.Y 100 give factor 0.25, so
				// world 10 lands at 300 - 40 = 260.
				double dbl = m_Origin.Y - (Yw - m_ymin) / m_dYScaleFactor;
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}

		public double TransLogWorldToScreen_Y(double Yw)
		{
			if (CalculateLogYScalingFactor())
			{
				if (Yw > 0)
				{
					double dbl = m_Origin.Y - (System.Math.Log10((double) Yw) - System.Math.Log10((double) m_ymin)) / m_dYLogScaleFactor;
					return (double) dbl;
				}
				else return (double) m_Origin.Y; 

			}
			else return 1.0; //No 0 devisor
		}

		public double TransWorldToScreenLenght_DX(double dXw)
		{
			if (CalculateScalingFactorX())
			{
				double dbl = dXw / m_dXScaleFactor;
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}

		/// <summary>
		/// Takes log10 of its argument, so dXw is a ratio rather than a difference: 10 gives the
		/// pixel width of one decade, which is 100 pixels with factor 0.01.
		/// </summary>
		public double TransLogWorldToScreenLenght_DX(double dXw)
		{
			if (CalculateLogXScalingFactor())
			{
				double dbl = System.Math.Log10((double) dXw) / m_dXLogScaleFactor;
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}

		public double TransWorldToScreenLenght_DY(double dYw)
		{
			if (CalculateScalingFactorY())
			{
				double dbl = dYw / m_dYScaleFactor;
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}

		public double TransLogWorldToScreenLenght_DY(double dYw)
		{
			if (CalculateLogYScalingFactor())
			{
				double dbl = System.Math.Log10((double) dYw) / m_dYLogScaleFactor;
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}

		public double TransScreenToWorldLenght_DX(double dXs)
		{
			if (CalculateScalingFactorX())
			{
				double dbl = dXs * m_dXScaleFactor;
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}

		/// <summary>
		/// The result is in decades, not world units; 100 pixels times 0.01 gives 1 decade.
		/// </summary>
		public double TransLogScreenToWorldLenght_DX(double dXs)
		{
			if (CalculateLogXScalingFactor())
			{
				double dbl = dXs * m_dXLogScaleFactor;
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}

		public double TransScreenToWorldLenght_DY(double dYs)
		{
			if (CalculateScalingFactorY())
			{
				double dbl = dYs * m_dYScaleFactor;
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}

		public double TransLogScreenToWorldLenght_DY(double dYs)
		{
			if (CalculateLogYScalingFactor())
			{
				double dbl = dYs * m_dYLogScaleFactor;
				return (double) dbl;
			}
			else return 1.0; //No 0 devisor
		}
		
		#endregion
		#region public System.Drawing.PointF TransScreenToWorld(System.Drawing.PointF point)
		public System.Drawing.PointF TransScreenToWorld(System.Drawing.PointF point)
		{
			PointF pt = new PointF(0,0);
			pt.X = (float)TransScreenToWorld_X(point.X);
			pt.Y = (float)TransScreenToWorld_Y(point.Y);
				
			return pt;
		}
		#endregion

		#region public System.Drawing.PointF TransWorldToScreen(System.Drawing.PointF point)
		public System.Drawing.PointF TransWorldToScreen(System.Drawing.PointF point)
		{
			PointF pt = new PointF(0,0);
		
				pt.X = (float)TransWorldToScreen_X(point.X);
				pt.Y = (float)TransWorldToScreen_Y(point.Y); 
				
			return pt;
		}
		#endregion
		#region public System.Drawing.PointF[] TransWorldToScreen(System.Drawing.PointF[] points)
		/// <summary>
		/// Computes both factors once, then applies the TransWorldToScreen_X/Y formulas inline for
		/// each point. If either factor fails, the returned array keeps its length but holds only
		/// (0, 0) points.
		/// </summary>
		public System.Drawing.PointF[] TransWorldToScreen(System.Drawing.PointF[] points)
		{
			PointF[] list = new PointF[points.GetLength(0)];
			if (CalculateScalingFactorX() && CalculateScalingFactorY())
			{
				for (int i = 0; i < points.Length; i++)
				{
					PointF pt = points[i];
					list[i].X = (float) (m_Origin.X + (pt.X - m_xmin) / m_dXScaleFactor);
					list[i].Y = (float) (m_Origin.Y - (pt.Y - m_ymin) / m_dYScaleFactor);
				}
			}
			return list;
		}
		#endregion

		#region public System.Drawing.PointF[] TransLogWorldToScreen(System.Drawing.PointF[] points)
		/// <summary>
		/// Non-positive coordinates map to X 0 and Y Origin.Y, matching the single-value log
		/// transforms.
		/// </summary>
		public System.Drawing.PointF[] TransLogWorldToScreen(System.Drawing.PointF[] points)
		{
			PointF[] list = new PointF[points.GetLength(0)];
			if (CalculateLogXScalingFactor() && CalculateLogYScalingFactor())
			{
				for (int i = 0; i < points.Length; i++)
				{
					PointF pt = points[i];
					list[i].X = pt.X > 0 ? (float) (m_Origin.X + (System.Math.Log10(pt.X) - System.Math.Log10(m_xmin)) / this.m_dXLogScaleFactor) : 0;
					list[i].Y = pt.Y > 0 ? (float) (m_Origin.Y - (System.Math.Log10(pt.Y) - System.Math.Log10(m_ymin)) / this.m_dYLogScaleFactor) : m_Origin.Y;
				}
			}
			
			return list;
		}
		#endregion
		#region public System.Drawing.PointF TransWorldToScreen(XYZPoint point)
		/// <summary>
		/// Places the X/Y position first and then shifts it along the Z direction. All three
		/// factors must compute, or (0, 0) is returned.
		/// </summary>
		public System.Drawing.PointF TransWorldToScreen(XYZPoint point)
		{
			PointF pt3d = new PointF(0,0);
			if (CalculateScalingFactorX() && CalculateScalingFactorY() && CalculateScalingFactorZ())
			{
				double length = (point.Z - this.m_zmin) / m_dZScaleFactor; //Calculates the vector length
				double tmpZ_x = length * System.Math.Cos(m_Alpha);
				double tmpZ_y = length * System.Math.Sin(m_Alpha);

				pt3d.X = (float) TransWorldToScreen_X(point.X);
				pt3d.X += (float) tmpZ_x;
				pt3d.Y = (float) TransWorldToScreen_Y(point.Y);
				pt3d.Y -= (float) tmpZ_y;
			}

			return pt3d;
		}
		#endregion

		#region Getter and Setter

		public System.Drawing.RectangleF ChartArea
		{
			get 
			{ 
				return m_ChartArea;
			}
			set  
			{ 
				m_ChartArea = value;
			}
		
		}

		/// <summary>
		/// Abs makes the length independent of which side of the origin EndPoint_Y lies on.
		/// </summary>
		public double Length_Y
		{
			get
			{
				return System.Math.Abs(EndPoint_Y.Y - m_Origin.Y);
			}
		}
		#endregion
		#region double Length_X
		public double Length_X
		{
			get
			{
			   return System.Math.Abs(EndPoint_X.X - m_Origin.X);
			}
		}
		#endregion
		#region double Length_Z
		/// <summary>
		/// Euclidean distance, because the Z end point lies diagonally from the origin.
		/// </summary>
		public double Length_Z
		{
			get
			{
				return System.Math.Sqrt(System.Math.Pow((double)(EndPoint_Z.X - m_Origin.X),2) + System.Math.Pow((double)(EndPoint_Z.Y - m_Origin.Y), 2));
			}
		}
		#endregion
		#region double CalcVectorLength(...)
		/// <summary>
		/// The parameter m_Origin shadows the field, so the distance is measured from whichever
		/// point is passed in.
		/// </summary>
		private double CalcVectorLength(System.Drawing.PointF m_Origin, System.Drawing.PointF CurPoint)
		{
			return System.Math.Sqrt(System.Math.Pow((double) (CurPoint.X - m_Origin.X), 2) + System.Math.Pow((double) (CurPoint.Y - m_Origin.Y) , 2));
		}
		#endregion
		public System.Drawing.PointF Origin
		{
			get { return m_Origin; }
			set { m_Origin = value; }
		}
	}
	#endregion

}
