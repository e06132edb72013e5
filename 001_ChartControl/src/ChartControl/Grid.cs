using System;
using CommonDataStructures;
using System.Drawing;

namespace ChartControl
{
	/// <summary>
	/// Class that controls the grid lines of the chart control
	/// </summary>
	public class Grid : ChartItem
	{
		protected PointF m_StartPoint;
		protected PointF m_EndPoint;
		protected Color m_LineColor;
		protected Color m_IntermediateLineColor;
		public Color BackColor;
		protected Pen m_LinePen;
		protected Pen m_IntermediateLinePen;
		protected float m_LineWidth;
		protected RectangleF m_ChartArea;
		
		protected double m_YMajorSteps;
		protected double m_XMajorSteps;
        public double Xmin;
		public double Ymin;
		public double Ymax=10;
		public double Xmax=10;

		protected ChartAxisCalculator m_AxisCalculator_X=new ChartAxisCalculator();
		protected ChartAxisCalculator m_AxisCalculator_Y=new ChartAxisCalculator();
		
		protected EScalingType m_eXScaling;
		protected EScalingType m_eYScaling;

		protected int m_nLargeTickCount_Y;
		protected int m_nLargeTickCount_X;
		/// <summary>
		/// Constructor
		/// </summary>
		public Grid()
		{
			m_StartPoint = new PointF(0,0);
			m_EndPoint=new PointF(0,0);

			// The grid allows 15 major ticks per axis, not the calculator default of 12.
			m_AxisCalculator_X.MaxMajorTicks = 15;
			m_AxisCalculator_X.MaxMinorTicks = 5;
			
			m_AxisCalculator_Y.MaxMajorTicks=15;
			m_AxisCalculator_Y.MaxMinorTicks=5;
			
			m_YMajorSteps=10;
			m_XMajorSteps=10;
			
			m_nLargeTickCount_Y=11;
			m_nLargeTickCount_X=11;

			LineWidth=1;
			LineColor=Color.Black;
			m_IntermediateLineColor=Color.DarkGreen;
			LinePen=new Pen(LineColor,LineWidth);
			// This pen keeps half the line width. UpdateDrawingTools never rebuilds it.
			m_IntermediateLinePen=new Pen(m_IntermediateLineColor,LineWidth/2);

			m_eXScaling=EScalingType.LINEAR;
			m_eYScaling=EScalingType.LINEAR;

			BackColor=Color.White;
		}

		/// <summary>
		/// Draws itself
		/// </summary>
		/// <param name="grfx">Graphics objects</param>
		public override void Draw(System.Drawing.Graphics grfx)
		{
			// Any exception in drawing is swallowed. The remaining lines and ResetClip are then
			// skipped.
			try
			{
				// Combined by Intersect with the current clip. The extra pixel keeps the border's
				// right and bottom edges inside.
				grfx.SetClip(new RectangleF(ChartArea.X,ChartArea.Y,ChartArea.Width+1,ChartArea.Height+1),System.Drawing.Drawing2D.CombineMode.Intersect);
				if(XScaling==CommonDataStructures.EScalingType.LINEAR)
					DrawXGridLines(grfx);
				else if(XScaling==CommonDataStructures.EScalingType.LOG)
                    DrawXLogGridLines(grfx);
				if(YScaling==CommonDataStructures.EScalingType.LINEAR)
					DrawYGridLines(grfx);
				else if(YScaling==CommonDataStructures.EScalingType.LOG)
					DrawYLogGridLines(grfx);
				grfx.DrawRectangle(new Pen(Color.Black), ChartArea.X,ChartArea.Y,
					ChartArea.Width,ChartArea.Height);
				grfx.ResetClip();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Draws the vertical grid lines.
		/// </summary>
		private void DrawXGridLines(System.Drawing.Graphics grfx)
		{
			// When a transform is set, its range and area overwrite the public fields.
			if (m_TheTransform != null)
			{
				Xmin = TheTransform.m_xmin;
				Xmax = TheTransform.m_xmax;
				ChartArea = TheTransform.ChartArea;
				m_StartPoint = TheTransform.Origin;
				m_EndPoint = TheTransform.EndPoint_X;
			}

			// The calculator spaces ticks for the visible chart width rather than the full axis
			// length.
			m_AxisCalculator_X.VisibleWidth = (ChartArea.Width);

			if (!m_AxisCalculator_X.CalculateIntermediates(
				Xmin, Xmax, (EndPoint.X - StartPoint.X)))
				return;

			double dPixelPos;
			double dWorldPos;
			// Needs m_TheTransform from here on. The first line is snapped to a multiple of the
			// large interval. The cast truncates toward zero, so offset 7.5 with interval 2 starts
			// at 6, but -7.5 starts at -6.
			double pixelOffset = m_TheTransform.TransScreenToWorld_X(ChartArea.X);
			int factor = (int)(pixelOffset / m_AxisCalculator_X.LargeWorldTickInterval);
			double wp = factor * m_AxisCalculator_X.LargeWorldTickInterval;

			bool bScalingValid = !double.IsNaN(wp) && m_TheTransform.CalculateScalingFactorX();

			// Stops on a non-positive interval, NaN or invalid scaling. It also stops after
			// drawing the first line more than 50 pixels past the right edge.
			for(;
				m_AxisCalculator_X.LargeWorldTickInterval > 0 && !double.IsNaN(wp) && bScalingValid; 
				wp += m_AxisCalculator_X.LargeWorldTickInterval)
			{
				var worldpos = wp;
				dPixelPos = m_TheTransform.TransWorldToScreen_X(worldpos);
				if (double.IsNaN(dPixelPos))
					return;
				grfx.DrawLine(LinePen, (float)dPixelPos, ChartArea.Bottom, (float)dPixelPos, ChartArea.Top);
				if (dPixelPos > m_ChartArea.Right + 50)
					return;
			}

		}

				/// <summary>
				/// Draws the horizontal grid lines.
				/// </summary>
		private void DrawYGridLines(System.Drawing.Graphics grfx)
		{
			if (m_TheTransform != null)
			{
				Ymin = TheTransform.m_ymin;
				Ymax = TheTransform.m_ymax;
				ChartArea = TheTransform.ChartArea;
				m_StartPoint = TheTransform.Origin;
				m_EndPoint = TheTransform.EndPoint_Y;
			}

			// The result is ignored, so with Ymin >= Ymax the previous count and interval are
			// reused. VisibleWidth is never set here, so no span scaling applies.
			m_AxisCalculator_Y.CalculateIntermediates(Ymin, Ymax, EndPoint.Y - StartPoint.Y);
			double dPixelPos;
			for (int i=0;i<m_AxisCalculator_Y.LargeTickCount;i++)
			{
				// Lines start at Ymin itself and are not snapped to the interval as on X.
				double worldpos = (float)(Ymin + i * m_AxisCalculator_Y.LargeWorldTickInterval);
				dPixelPos = m_TheTransform.TransWorldToScreen_Y(worldpos);
				if(Double.IsNaN(dPixelPos))
					break;
				{
					grfx.DrawLine(LinePen, ChartArea.Left ,(float)dPixelPos,ChartArea.Right, (float)dPixelPos);
				}
			}
			grfx.DrawRectangle(LinePen, ChartArea.X,ChartArea.Y,ChartArea.Width,ChartArea.Height);
		}

		/// <summary>
		/// Draws grid lines for the X axis.
		/// </summary>
		private void DrawXLogGridLines(System.Drawing.Graphics grfx)
		{
			double dxMax=1,dxMin=10;
			if(m_TheTransform !=null)
			{
				dxMax=m_TheTransform.m_xmax;
				dxMin=m_TheTransform.m_xmin;
			}
			else
			{
				dxMax=this.Xmax;
				dxMin=this.Xmin;
			}

			// Non-positive bounds have no logarithm. X then falls back to five evenly spaced
			// decades, while Y draws nothing.
			double dLogOffset=0, dLogSpan=5;
			if(!(dxMax<=0) && !(dxMin<=0))
			
			{
				double xMaxexp10 = System.Math.Log10(dxMax);
				double xMinexp10 = System.Math.Log10(dxMin);
				dLogOffset = xMinexp10-System.Math.Floor(xMinexp10);
				dLogSpan = xMaxexp10-xMinexp10;
				
				xMaxexp10 = System.Math.Floor(xMaxexp10);
				xMinexp10 = System.Math.Floor(xMinexp10);
				
				// Decades between the floored exponents. The range 1 to 1000 gives 3 steps and 4
				// major lines. If both bounds share a decade, steps are 0 and the one major line
				// lies at or left of the chart's left edge.
				m_XMajorSteps = (xMaxexp10-xMinexp10);
				m_nLargeTickCount_X =(int)m_XMajorSteps +1;
			}
			else
			{
				m_XMajorSteps = 5;
				m_nLargeTickCount_X =(int)m_XMajorSteps +1;
			}
			for (int i = 0; i < m_nLargeTickCount_X; i++)
			{
				double dPixelPos,dPixelPos2;
				// Major lines are placed by their log10 distance from the begin, like the data.
				// Width 300 over 1 to 1000 puts one every 100 pixels.
				dPixelPos = StartPoint.X+(i-dLogOffset)*((ChartArea.Width)/(dLogSpan));

				if(!double.IsNaN(dPixelPos))
				{
					grfx.DrawLine(LinePen,(float)dPixelPos,
						ChartArea.Bottom,
						(float)dPixelPos,
						ChartArea.Top
						);
				}

				if(i<m_nLargeTickCount_X-1)
				{
					// Minor lines sit at log10(1..10) within each decade. For a 100-pixel decade,
					// 2 falls at 30.1 and 5 at 69.9. 1 and 10 coincide with the major lines.
					for (double tmp=1; tmp <=10; tmp++)
					{
						dPixelPos2 = dPixelPos+((ChartArea.Width)/(dLogSpan))*System.Math.Log10(tmp);
					
						if(!double.IsNaN(dPixelPos2))
						{
							grfx.DrawLine(LinePen,(float)dPixelPos2,
								ChartArea.Bottom,
								(float)dPixelPos2,
								ChartArea.Top
								);
						}
						dPixelPos2=0;
					}
				}
			}
		}

		/// <summary>
		/// Draws grid lines for the Y axis.
		/// </summary>
		private void DrawYLogGridLines(System.Drawing.Graphics grfx)
		{
			double dyMax=1,dyMin=10;
			if(m_TheTransform !=null)
			{
				dyMax=m_TheTransform.m_ymax;
				dyMin=m_TheTransform.m_ymin;
			}
			else
			{
				dyMax=this.Ymax;
				dyMin=this.Ymin;
			}

			if(dyMax<=0 || dyMin<=0)
				return;
			double yMaxexp10 = System.Math.Log10(dyMax);
			double yMinexp10 = System.Math.Log10(dyMin);
			double dLogOffset = yMinexp10-System.Math.Floor(yMinexp10);
			double dLogSpan = yMaxexp10-yMinexp10;

			yMaxexp10 = System.Math.Floor(yMaxexp10);
			yMinexp10 = System.Math.Floor(yMinexp10);

			m_YMajorSteps = (yMaxexp10-yMinexp10);
			m_nLargeTickCount_Y =(int)m_YMajorSteps +1;

			for (int i = 0; i < m_nLargeTickCount_Y; i++)
			{
				double dPixelPos,dPixelPos2;
				// Subtracted because screen Y grows downward while values grow upward.
				dPixelPos = StartPoint.Y-(i-dLogOffset)*((ChartArea.Height)/(dLogSpan));

				if(!double.IsNaN(dPixelPos))
				{
					grfx.DrawLine(LinePen,
						ChartArea.Left,
						(float)dPixelPos,
						ChartArea.Right,
						(float)dPixelPos
						);
				}								

				if(i<m_nLargeTickCount_Y-1)
				{
					for (double tmp=1; tmp <=10; tmp++)
					{
						dPixelPos2 = dPixelPos-((ChartArea.Height)/(dLogSpan))*System.Math.Log10(tmp);
					
						if(!double.IsNaN(dPixelPos2))
						{
							grfx.DrawLine(LinePen,
								ChartArea.Left,
								(float)dPixelPos2,
								ChartArea.Right,
								(float)dPixelPos2
								);
						}
						dPixelPos2=0;
					}
				}
			}

		}

		/// <summary>
		/// Updates the drawing tools (pen)
		/// </summary>
		protected override void UpdateDrawingTools()
		{
			// Called by both the LineColor and LineWidth setters, so LinePen always follows the
			// latest of the two.
			LinePen = new System.Drawing.Pen(LineColor, LineWidth);
		}

		/// <summary>
		/// Scaling mode for x axis
		/// </summary>
		public EScalingType XScaling
		{
			set{m_eXScaling=value;}
			get{return m_eXScaling;}
		}
		
		/// <summary>
		/// Scaling mode for y axis
		/// </summary>
		public EScalingType YScaling
		{
			set{m_eYScaling=value;}
			get{return m_eYScaling;}
		}
		
		/// <summary>
		/// Start point of axis
		/// </summary>
		public PointF StartPoint
		{
			set{
				if (m_StartPoint != value)
				{
					m_StartPoint = value;
				}
			}
			get{return m_StartPoint;}
		}

		/// <summary>
		/// End point of axis
		/// </summary>
		public PointF EndPoint
		{
			set
			{
				if (m_EndPoint != value)
				{
					m_EndPoint = value;
				}
			}
			get{return m_EndPoint;}
		}

		/// <summary>
		/// Chart control area
		/// </summary>
		public RectangleF ChartArea
		{
			set{m_ChartArea=value;}
			get{return m_ChartArea;}
		}

		/// <summary>
		/// Color of the grid lines
		/// </summary>
		public Color LineColor
		{
			set
			{
				m_LineColor = value;
				UpdateDrawingTools();
			}
			get{return m_LineColor;}
		}

		/// <summary>
		/// Drawing pen
		/// </summary>
		public System.Drawing.Pen LinePen
		{
			set{m_LinePen=value;}
			get{return m_LinePen;}
		}

		/// <summary>
		/// Width of the grid lines
		/// </summary>
		public float LineWidth
		{
			set
			{
				m_LineWidth = value;
				UpdateDrawingTools();
			}
			get{return m_LineWidth;}
		}

	}
}
