/*
 * Draws four kinds of chart item, each mapped from world to screen through the transform held in
 * m_TheTransform: a z axis with ticks and labels, a crosshair marker, a zoom rectangle, and a bar
 * graph. Every Draw except Zoom's returns at once when no transform is set. ZAxis and BarGraph
 * read their world range and chart area from that transform on each Draw, so they follow any
 * change to it. Colour and width setters call UpdateDrawingTools so the pens and brushes match the
 * new values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using CommonDataStructures;
using CommonDataStructures.SISystem;

namespace ChartControl
{
	#region ZAxis
	/// <summary>
	/// Draws the z axis as a line from the transform's origin to its z end point, with tick marks
	/// and numeric labels in either linear or logarithmic spacing, plus an optional bracketed unit
	/// and description text.
	/// </summary>
	public class ZAxis : ChartItem
	{
		#region Protected Member

		protected string m_Unit = "";
		protected string m_UnitText; // this text is drawn with the axis
		protected string m_DescText; // this text is drawn with the axis
		protected EScalingType m_eScaling;
		protected EAxisFormat m_eAxisFormat;
		/// <summary>
		/// Horizontal alignments used by DrawDescriptionText: the bracketed unit defaults to
		/// right-aligned (Far), and the description keeps the enum default, Near.
		/// </summary>
		private StringAlignment m_TextAlignmentUnit = StringAlignment.Far;
		private StringAlignment m_TextAlignmentXDescription;

		/// <summary>
		/// Used by Draw to pick the exponent that scales tick labels, and by IsNiceNumber, which
		/// overwrites its Value.
		/// </summary>
		protected LMSQuantity m_Quantity;

		// the axis start and end point in world coordinates
		protected double m_wBegin;
		protected double m_wEnd;

		protected PointF m_StartPoint;
		protected PointF m_EndPoint;

		protected RectangleF m_ChartArea;

		// this rectangle is calculated from startpoint and endpoint of the axis
		protected RectangleF m_DrawAxisRect;

		// areas with the description rectangle
		protected RectangleF m_DrawLabelRect;
		protected RectangleF m_DrawDescTextRect;
		
		/// <summary>
		/// Supplies tick counts and world intervals for the linear branch after
		/// CalculateIntermediates has run.
		/// </summary>
		protected ChartAxisCalculator m_AxisCalculator;

		protected int m_nSmallTickCount;
		protected int m_nLargeTickCount;
		
		// the chart tries to calculate this values
		protected int m_nMaxMinorTicks; // = nSmallTicks
		protected int m_nMaxMajorTicks; // = nLargeTickCount

		// number of steps along x axis between two large ticks at the number 10^x
		protected double m_nLargeSteps;
		
		protected double m_nSmallSteps;

		protected double m_dLargePixelInterval;
		protected double m_dSmallPixelInterval;

		protected bool m_bDrawMinorTicks;
		/// <summary>
		/// When true, the linear branch draws no large ticks and no labels; it only evaluates
		/// IsNiceNumber for each value.
		/// </summary>
		protected bool m_bShowNiceTicks;


		protected float m_LineWidth;
		protected float m_TickWidth;

		protected Color m_LabelTextColor;
		protected Color m_LineColor;
		protected Color m_UnitTextColor;
		protected Color m_TickColor;

		protected Font m_UnitTextFont;
		protected Font m_LabelTextFont;

		/// <summary>
		/// Ticks use half of these lengths with integer division, so the defaults give 8 px for
		/// major ticks and 4 px for minor ticks.
		/// </summary>
		protected int m_MajorTickLength;
		protected int m_MinorTickLength;

		protected bool m_bEnableZoom;
		#endregion

		public ZAxis()
		{				
			m_eAxisFormat = EAxisFormat.eScientific; 
            
			m_AxisCalculator = new ChartAxisCalculator();
			m_StartPoint = new PointF(0, 0);
			m_EndPoint = new PointF(0, 0);

			m_DrawDescTextRect = new RectangleF();
			m_DrawLabelRect = new RectangleF();
			
			m_eScaling = EScalingType.eLinear;

			m_wBegin = 0;
			m_wEnd = 0;
			
			// The chained assignments keep the local limits and the calculator's limits equal.
			m_AxisCalculator.MaxMajorTicks = m_nMaxMajorTicks = 15;
			m_AxisCalculator.MaxMinorTicks = m_nMaxMinorTicks = 4;

			m_AxisCalculator.LargeTickCount = m_nLargeTickCount = 10;
			// 10 large ticks times 4 minor ticks gives 40 small ticks by default.
			m_AxisCalculator.SmallTickCount = m_nLargeTickCount * m_nMaxMinorTicks;
			
			m_MinorTickLength = 8;
			m_MajorTickLength = 16;
            
			// This 400 x 300 default stays in place until ChartArea is set. Draw uses it as a
			// clip, and the logarithmic branch uses its Width to space decades.
			m_ChartArea.Width = 400;
			m_ChartArea.Height = 300;

			DrawMinorTicks = true;
			m_bShowNiceTicks = false;

			LineWidth = 1.0f;
			TickWidth = 1.0f;

			DescTextColor =  SystemColors.WindowText;
			LineColor =  SystemColors.WindowText;
			TickColor =  SystemColors.WindowText;
			LabelTextColor =  SystemColors.WindowText;

			m_UnitTextFont
				= new Font("Arial", 10, FontStyle.Regular);
			m_LabelTextFont
				= new Font("Arial", 7, FontStyle.Regular);


			m_Quantity = new LMSQuantity();

			UnitText = "";
		}


		// overridden from ChartItem
		public override void Draw(Graphics grfx)
		{
			// An exception anywhere in drawing is caught by the empty catch, so the axis may be
			// left partly drawn and the clip may not be reset.
			try
			{
				if (m_TheTransform == null) 
					return;

				// World range and pixel end points are refreshed from the transform each time, so
				// they follow zooming and autoscaling.
				WBegin = m_TheTransform.m_zmin;
				WEnd = m_TheTransform.m_zmax;


				StartPoint = m_TheTransform.Origin;
				EndPoint = m_TheTransform.EndPoint_Z;
                
				double dx, dy;

				// calc exponent factor
				int exponent = m_Quantity.GetNiceExponent(m_wEnd - m_wBegin);
				
				// Labels are later divided by 10^exponent; if exponent were 3, a tick at 2500
				// would be labelled 2.5.
				m_Quantity.Value = m_wEnd - m_wBegin;

				switch (m_eAxisFormat)
				{
					case EAxisFormat.eNormal: 
						break;

					case EAxisFormat.eScientific: 

						break;
				}

				// Union adds the chart area to the current clip region instead of replacing it.
				grfx.SetClip(m_ChartArea, CombineMode.Union);
                
				// Gives the calculator the world range and the pixel length along z. Afterwards
				// the tick counts and world intervals read below are valid.
				m_AxisCalculator.CalculateIntermediates(m_wBegin, m_wEnd, (float)m_TheTransform.Length_Z);

				using (Pen penAxisLine = new Pen(LineColor, LineWidth))
				{
					grfx.DrawLine(penAxisLine, StartPoint, EndPoint);
				}


				if (m_eScaling == EScalingType.eLinear)
				{
					Pen penTick = new Pen(TickColor, TickWidth);

					// start at the origin (then use large tick count)
					for (int i = 0; i < m_AxisCalculator.LargeTickCount; i++)
					{
						// Ticks count up from wBegin. With wBegin 0 and an interval of 5 they fall
						// at 0, 5, 10, and so on.
						double val = m_wBegin + i * m_AxisCalculator.LargeWorldTickInterval;
						PointF p = m_TheTransform.TransWorldToScreen_Z(val);
						
						// After scaling and rounding to two decimals, any tick whose label would
						// read 0 gets neither a tick nor a label; that covers the origin when
						// wBegin is 0 and also tiny values such as 0.004.
						val /= Math.Pow(10, exponent);
						val = Math.Round(val, 2);

						if(val != 0)
						{
							// large tick
							if(!m_bShowNiceTicks)
							{
								// The major tick runs from the axis point downward in screen y,
								// with the label placed at the same x and y.
								grfx.DrawLine(penTick, (float)p.X, (float)p.Y, 
									((float)p.X), ((float)p.Y + m_MajorTickLength / 2));

								DrawLabel(grfx, (Single)val, ((Single)p.X), p.Y);
							}
							else
							{
								IsNiceNumber(val);
							}
						}
					}

					// now draw minor ticks
					if (m_bDrawMinorTicks)
					{
						// no labels for small ticks
						for (int i = 0; i < m_AxisCalculator.SmallTickCount; i++)
						{
							// Minor ticks also start at wBegin, so some of them fall on large-tick
							// positions. They are drawn even at zero and never get labels.
							double val = m_wBegin + i * m_AxisCalculator.SmallWorldTickInterval;
							PointF p = m_TheTransform.TransWorldToScreen_Z(val);
							// small tick
							grfx.DrawLine(penTick, (Single)p.X, (Single)p.Y,
								((Single)p.X), ((Single)p.Y + m_MinorTickLength / 2));
						}	
					}

					penTick.Dispose();
				}

				else if (m_eScaling == EScalingType.eLogarithmic)
				{
					// x2 and x1 become the floors of log10 of begin and end. For begin 3 and end
					// 2000 these are 0 and 3, giving 4 ticks labelled 1, 10, 100 and 1000; the
					// first label is a power of ten at or below begin, not begin itself.
					double x1 = 0;
					double x2 = 0;
					if((m_wEnd > 0) && (m_wBegin > 0))
					{
						x1 = Math.Log10(m_wEnd);
						x2 = Math.Log10(m_wBegin);

						x1 = Math.Floor(x1);
						x2 = Math.Floor(x2);

						m_nLargeSteps = Math.Max(x1 - x2, 1);
						m_nLargeTickCount = (int)m_nLargeSteps + 1;
					}
					else
					{
						// A range that is not strictly positive falls back to 5 decades with x2
						// left at 0, so the labels run from 1 to 100000.
						m_nLargeSteps = 5;
						m_nLargeTickCount = (int)m_nLargeSteps + 1;
					}
                    
					Pen penTick = new Pen(TickColor, TickWidth);

					for(int i = 0;i < m_nLargeTickCount;i++)
					{
						double x0 = x2 + i;

						// Decades are spaced evenly across ChartArea.Width, starting at the start
						// point's x, regardless of the transform's z direction. A width of 400
						// over 3 steps spaces them about 133.3 px apart.
						dx = m_StartPoint.X + i * (ChartArea.Width) / m_nLargeSteps;

						// Logarithmic ticks extend half their length both above and below
						// m_DrawAxisRect.Top.
						grfx.DrawLine(penTick, (float)dx, m_DrawAxisRect.Top - m_MajorTickLength / 2, 
							(float)dx, m_DrawAxisRect.Top + m_MajorTickLength / 2);

						double labelValue = Math.Pow(10, x0);

						DrawLabel(grfx, (float)labelValue, (float)dx, (float)m_DrawAxisRect.Top + m_MajorTickLength / 2);
                        
						if (m_bDrawMinorTicks)
						{
							// Minor ticks are only drawn between decades, so none follow the last
							// major tick.
							if(i < m_nLargeTickCount - 1)
							{
								// Factors 2 to 9 are placed at log10(factor) of the decade width;
								// factor 2 sits about 0.301 of the way across, factor 9 about
								// 0.954.
								for (double dFactor = 2; dFactor <= 9; dFactor++)
								{
									dy = dx + ((ChartArea.Width) / m_nLargeSteps) * Math.Log10(dFactor);
									grfx.DrawLine(penTick, (float)dy, m_DrawAxisRect.Top - m_MinorTickLength / 2, 
										(float)dy, m_DrawAxisRect.Top + m_MinorTickLength / 2);
									dy = 0;
								}				
							}
						}
					}
					penTick.Dispose();
				}


				grfx.ResetClip();
			}
			catch // problems when changing between autoscale and nonautoscale!
			{}
		}



		/// <summary>
		/// Returns true when the normed value that LMSQuantity derives from val has a zero fraction
		/// part. It replaces the Value that Draw set earlier.
		/// </summary>
		private bool IsNiceNumber(double val)
		{	
			m_Quantity.Value = val;

			if (m_Quantity.NormedValue.FractionValue == 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Enabling nice ticks also turns off minor ticks; disabling leaves DrawMinorTicks as it
		/// is.
		/// </summary>
		public bool ShowNiceTicks
		{
			set 
			{
				m_bShowNiceTicks = value;
				if (value)
					m_bDrawMinorTicks = false;
			}
		}
		public string Unit
		{
			get {return m_Unit;}
			set {m_Unit=value;}
		}

		public bool EnableZoom
		{
			get {return m_bEnableZoom;}
			set {m_bEnableZoom=value;}
		}

		// starting point of the axis[pixel]
		public PointF StartPoint
		{
			get {return m_StartPoint;}
			set
			{
				if (m_StartPoint != value)
					m_StartPoint = value;
			}
		}

		// end point of the axis[pixel]
		public PointF EndPoint
		{
			get{return m_EndPoint;}
			set
			{
				if (m_EndPoint != value)
					m_EndPoint = value;
			}
		}

		// starting point of the axis in world coordinates
		public double WBegin
		{
			get {return m_wBegin;}
			set
			{
				if (value != m_wBegin)
					m_wBegin = value;
			}
		}
		// end point of the axis
		public double WEnd
		{
			get {return m_wEnd;}
			set
			{
				if (value != m_wEnd)
					m_wEnd = value;
			}
		}

		/// <summary>
		/// Used as the clip in Draw and as the width for logarithmic spacing.
		/// </summary>
		public RectangleF ChartArea
		{
			get {return m_ChartArea;}
			set { m_ChartArea = value;}
		}


		/// <summary>
		/// Only forwards the limit to the calculator; the calculator's SmallTickCount set in the
		/// constructor is not recalculated here.
		/// </summary>
		public int MaxMinorTicks 
		{ 
			get {return m_nMaxMinorTicks;}
			set 
			{ 
				m_nMaxMinorTicks = value;
				m_AxisCalculator.MaxMinorTicks = value;
			}
		}
		public int MaxMajorTicks 
		{
			get {return m_nMaxMajorTicks;}
			set 
			{ 
				m_nMaxMajorTicks = value;
				m_AxisCalculator.MaxMajorTicks = value;
			}
		}

		public bool DrawMinorTicks
		{
			get 
			{
				return m_bDrawMinorTicks;
			}
			set 
			{
				m_bDrawMinorTicks = value;
			}						
		}

		// shape of the line
		public Color LineColor
		{
			get {return m_LineColor;}
			set
			{
				m_LineColor = value; UpdateDrawingTools();
			}
		}
		public Color TickColor
		{
			get {return m_TickColor;}
			set
			{
				m_TickColor = value; UpdateDrawingTools();
			}
		}
		public Color LabelTextColor
		{
			get {return m_LabelTextColor;}
			set
			{
				m_LabelTextColor = value; UpdateDrawingTools();
			}
		}
		/// <summary>
		/// Stored in m_UnitTextColor, and used for both the unit and the description strings.
		/// </summary>
		public Color DescTextColor
		{
			get {return m_UnitTextColor;}
			set
			{
				m_UnitTextColor = value; UpdateDrawingTools();
			}
		}

		public float LineWidth
		{
			get {return m_LineWidth;}
			set {m_LineWidth = value; UpdateDrawingTools();}
		}

		public float TickWidth
		{
			get {return m_TickWidth;}
			set {m_TickWidth = value; UpdateDrawingTools();}
		}

		public RectangleF DrawAxisRect
		{
			get {return m_DrawAxisRect;}
			set {m_DrawAxisRect = value;}
		}

		public int MajorTickLength
		{
			get {return m_MajorTickLength;}
			set {m_MajorTickLength = value;}
		}
		public int MinorTickLength
		{
			get {return m_MinorTickLength;}
			set {m_MinorTickLength = value;}
		}

		public string UnitText
		{
			get {return m_UnitText;}
			set {m_UnitText = value;}
		}
		public string DescText
		{
			get {return m_DescText;}
			set {m_DescText = value;}
		}

		public StringAlignment TextAlignmentUnit
		{
			get {return m_TextAlignmentUnit;}
			set {m_TextAlignmentUnit = value;}
		}
		public StringAlignment TextAlignmentDescription
		{
			get {return m_TextAlignmentXDescription;}
			set {m_TextAlignmentXDescription = value;}
		}

		/// <summary>
		/// Dispose disposes whichever fonts are held at that time, so a font assigned here becomes
		/// owned by the axis. The previously held font is not disposed by the setter.
		/// </summary>
		public Font FontLabelText
		{
			get {return m_LabelTextFont;}
			set {m_LabelTextFont = value;}
		}
		public Font FontDescText
		{
			get {return m_UnitTextFont;}
			set {m_UnitTextFont = value;}
		}

		public EScalingType ZScaling
		{
			get {return m_eScaling;}
			set {m_eScaling = value;}
		}

		public EAxisFormat AxisFormat
		{
			get {return m_eAxisFormat;}
			set {m_eAxisFormat = value;}
		}

		/// <summary>
		/// Draws "[unit]" and the description into the same rectangle, both top-aligned, each with
		/// its own horizontal alignment. UnitText "mm" is shown as "[mm]", and an empty unit as
		/// "[]".
		/// </summary>
		public void DrawDescriptionText(Graphics grfx)
		{
			StringFormat fmt = new StringFormat();
			string sUnitText = "[" + m_UnitText + "]";

			fmt.Alignment = TextAlignmentUnit;
			fmt.LineAlignment = StringAlignment.Near;

			using(  SolidBrush brushUnitText 
					= new SolidBrush(DescTextColor))
			{
				grfx.DrawString(sUnitText, m_UnitTextFont, 
					brushUnitText, m_DrawDescTextRect, fmt);
                           
				fmt.LineAlignment = StringAlignment.Near;
				fmt.Alignment = TextAlignmentDescription;
                
				grfx.DrawString(m_DescText, m_UnitTextFont, 
					brushUnitText, m_DrawDescTextRect, fmt);
			}
			fmt.Dispose();
		}

		/// <summary>
		/// Formats the value with ToString, so the current culture decides the decimal separator.
		/// The text is then shifted left by its measured width so it ends at xScreen, and is
		/// vertically centred on y.
		/// </summary>
		protected void DrawLabel(Graphics grfx, float xWorld, 
			float xScreen, float y)
		{
			// String format for tick labels
			StringFormat fmtTickMarks = new StringFormat();

			fmtTickMarks.Alignment = StringAlignment.Near;
			fmtTickMarks.LineAlignment = StringAlignment.Center;

			// world value as string
			string label = xWorld.ToString();
			// get text size to calculate drawing offset
			SizeF sizefText = grfx.MeasureString(label, m_LabelTextFont);

			xScreen -= sizefText.Width;

			using (SolidBrush brushTickMask 
					   = new SolidBrush(LabelTextColor))
			{
				grfx.DrawString(label, m_LabelTextFont, 
					brushTickMask, xScreen, y, fmtTickMarks);
			}		
		}
		
		// length of a line in 2D
		private float CalcLength(PointF p1, PointF p2)
		{
			// Euclidean distance; for example, (0,0) to (3,4) gives 5.
			return (float)Math.Sqrt(Math.Pow(p2.X-p1.X,2) 
				+ Math.Pow(p2.Y-p1.Y,2)); 
		}

		/// <summary>
		/// Both fonts are disposed whatever the value of disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			{
				m_UnitTextFont.Dispose();
				m_LabelTextFont.Dispose();
			}
			base.Dispose (disposing);
		}
	}
	#endregion

	#region CrossMarker
	/// <summary>
	/// Draws a crosshair: a 5 px circle at the pixel position and four lines from the circle's edge
	/// to the four edges of the chart area.
	/// </summary>
	public class CrossMarker : ChartItem
	{
		#region Protected Member

		/// <summary>
		/// Set by SetPos, which checks bounds, or by SetWorldPos, which does not.
		/// </summary>
		private Point m_PixelPos;
		private Pen m_LinePen;

		private Color m_LineColor;
		private int m_LineWidth;


		/// <summary>
		/// A 6 x 6 square centred on the position and returned by GetMarkerRect. Only SetPos moves
		/// it.
		/// </summary>
		private Rectangle m_CrossRect;

		private bool m_bMove;
		private bool m_bHasToolTip;
		#endregion

		public CrossMarker()
		{
			m_LineWidth = 1;
			m_LineColor = Color.Red;
			
			m_LinePen = new Pen(m_LineColor, (float)m_LineWidth);
			
			m_CrossRect = new Rectangle(0, 0, 6, 6);

			MoveCross = false;
			HasToolTip = true;
		}

		/// <summary>
		/// Returns false and leaves the marker unchanged when there is no transform or the point
		/// lies outside the chart area. A point at (100,50) gives the rectangle (97,47,6,6).
		/// </summary>
		public bool SetPos(Point pos)
		{
			bool bValid = false;

			if ((m_TheTransform != null) && (IsValidPos(pos)))
			{
				m_PixelPos = pos;

				m_CrossRect.X = m_PixelPos.X - 3;
				m_CrossRect.Y = m_PixelPos.Y - 3;
				m_CrossRect.Width = 6;
				m_CrossRect.Height = 6;

				bValid = true;
			}
			return bValid;
		}

		public Rectangle GetMarkerRect()
		{
			return m_CrossRect;
		}

		public override void Draw(Graphics grfx)
        {
			if (m_TheTransform == null) 
				return;

			RectangleF chartArea = m_TheTransform.ChartArea;

			// The lines start 2.5 px from the centre, at the circle's edge, so they do not cross
			// the circle.
			grfx.DrawEllipse(  m_LinePen, 
				m_PixelPos.X - 2.5F, m_PixelPos.Y - 2.5F, 5, 5 );

			grfx.DrawLine(m_LinePen, m_PixelPos.X, 
				m_PixelPos.Y - 2.5F, m_PixelPos.X, chartArea.Top); 

			grfx.DrawLine(m_LinePen, m_PixelPos.X, 
				m_PixelPos.Y + 2.5F, m_PixelPos.X, chartArea.Bottom);

			grfx.DrawLine(m_LinePen, m_PixelPos.X -2.5F, 
				m_PixelPos.Y,chartArea.Left,  m_PixelPos.Y);

			grfx.DrawLine(m_LinePen, m_PixelPos.X +2.5F, 
				m_PixelPos.Y,chartArea.Right, m_PixelPos.Y);

		}


		/// <summary>
		/// Called by the LineColor and LineWidth setters only when the value actually changes.
		/// </summary>
		protected override void UpdateDrawingTools()
		{
			m_LinePen = new Pen(m_LineColor, (float)m_LineWidth);
		}

		/// <summary>
		/// The bounds are inclusive, so a point exactly on a chart-area edge is accepted.
		/// </summary>
		private bool IsValidPos(Point pos)
		{
			bool bValid = true;

			if (m_TheTransform != null)
			{
				bValid &= pos.X >= m_TheTransform.ChartArea.Left;
				bValid &= pos.X <= m_TheTransform.ChartArea.Right;
				bValid &= pos.Y >= m_TheTransform.ChartArea.Top;
				bValid &= pos.Y <= m_TheTransform.ChartArea.Bottom;
			}
			else
				return false;

			return bValid;
		}

		public int LineWidth
		{
			get {return m_LineWidth;}
			set
			{
				if (value != m_LineWidth)
				{
					m_LineWidth = value;
					UpdateDrawingTools();
				}
			}
		}


		/// <summary>
		/// MoveCross and HasToolTip are only stored here; nothing in this class reads them.
		/// </summary>
		public bool MoveCross
		{
			get {return m_bMove;}
			set {m_bMove = value;}
		}
		public bool HasToolTip
		{
			get {return m_bHasToolTip;}
			set {m_bHasToolTip = value;}
		}
		// color of the cross hair
		public Color LineColor
		{
			get {return m_LineColor;}
			set
			{
				if(value != m_LineColor)
				{
					m_LineColor = value;
					UpdateDrawingTools();
				}
			}
		}
		// position of the marker in pixel coordinates
		public Point Pos
		{
			get {return m_PixelPos;}
		}

		/// <summary>
		/// Truncates the transformed coordinates to int, with no bounds check and no update of
		/// m_CrossRect. Without a transform the call does nothing.
		/// </summary>
		public void SetWorldPos(PointF position)
		{
			if(m_TheTransform != null)
				m_PixelPos = new Point(
					(int)m_TheTransform.TransWorldToScreen_X(position.X), 
					(int)m_TheTransform.TransWorldToScreen_Y(position.Y));
		}
	}
	#endregion

	#region Zoom
	/// <summary>
	/// Holds the two corners of a zoom rectangle and draws the polygon last built by
	/// CreateRectPoints.
	/// </summary>
	public class Zoom : ChartItem
	{
		PointF m_pos1;
		PointF m_pos2;

		Pen penLine;
		Color m_BorderColor;

		private bool m_bVisible = true;


		public Zoom()
		{
			m_BorderColor = Color.Gray;
			penLine = new Pen(m_BorderColor, 1.0F);
			m_pos1 = new PointF(0.0F, 0.0F);
			m_pos2 = new PointF(0.0F, 0.0F);
			// Both arrays have a fixed length of 4; CreateRectPoints overwrites them in place.
			m_DataPoints = new PointF[4];
			m_PixelDataPoints = new PointF[4];
		}
		/// <summary>
		/// Draws whatever m_PixelDataPoints holds; before the first CreateRectPoints call that is
		/// four points at (0,0).
		/// </summary>
		public override void Draw(Graphics grfx)
		{	
			if (m_bVisible)
			{
				grfx.DrawPolygon(penLine,m_PixelDataPoints); 
			}
		}
		
		protected override void UpdateDrawingTools()
		{
			penLine = new Pen(BorderColor,1.0F);
		}

		public override bool HasAutoScaleProperties()
		{
			return false;
		}

		public void SetPos1(PointF pos) 
		{
			m_pos1 = pos;
		}
		public void SetPos2(PointF pos) 
		{
			m_pos2 = pos;
		}

		/// <summary>
		/// Clears only the stored corners; the polygon arrays keep their previous contents.
		/// </summary>
		public void Reset() 
		{
			m_pos1 = new PointF(0.0F, 0.0F);
			m_pos2 = new PointF(0.0F, 0.0F);
		}

		public PointF Pos1 
		{
			get {return m_pos1;}
		}
		public PointF Pos2 
		{
			get {return m_pos2;}
		}

		public Color BorderColor
		{
			get {return m_BorderColor;}
			set 
			{	
				if (value != m_BorderColor)
				{
					m_BorderColor = value; 
					UpdateDrawingTools();
				}
			}
		}

		/// <summary>
		/// A corner exactly at (0,0) counts as unset, so the result is true only when both corners
		/// differ from the origin.
		/// </summary>
		private bool IsInitialized()
		{	
			bool bValid = true;

			bValid &= m_pos1 != new Point(0, 0) && m_pos2 != new Point(0,0);

			return bValid;
		}

		/// <summary>
		/// Orders the corners, so argument order does not matter: p1 (50,80) and p2 (10,20) give
		/// (10,20), (50,20), (50,80), (10,80). It uses its arguments, not Pos1 and Pos2. It returns
		/// the internal world array itself, which keeps its old values when there is no transform.
		/// </summary>
		public PointF[] CreateRectPoints(PointF p1, PointF p2)
		{
			float x1 = Math.Min(p1.X, p2.X);
			float x3 = Math.Max(p1.X, p2.X);
			float y1 = Math.Min(p1.Y, p2.Y);
			float y3 = Math.Max(p1.Y, p2.Y);
			float dx1_3 = x3 - x1, dy1_3 = y3 - y1;
			m_PixelDataPoints[0] = new PointF(x1,y1);
			m_PixelDataPoints[1] = new PointF(x1 + dx1_3, y1);
			m_PixelDataPoints[2] = new PointF(x1 + dx1_3, y1 + dy1_3);
			m_PixelDataPoints[3] = new PointF(x1, y1 + dy1_3);

			if (m_TheTransform != null)
			{
				int i = 0;
				foreach(PointF p  in m_PixelDataPoints)
				{
					m_DataPoints[i] 
						= m_TheTransform.TransScreenToWorld(p);
					i++;
				}
			}

			return m_DataPoints;
		}

		public bool Visible
		{
			get {return m_bVisible;}
			set {m_bVisible = value;}
		}
	}
	#endregion

	#region BarGraph
	/// <summary>
	/// Draws one vertical bar for each world data point, from the point's screen y down to the
	/// bottom of the chart area.
	/// </summary>
	public class BarGraph : ChartItem
	{

		protected Pen m_LinePen;
		protected int m_nCount; 
		protected Color m_ColorBorder; 
		protected Color m_ColorBar; 
		protected SolidBrush m_FillerBrush; 
		protected float m_LineWidth; 
		protected DashStyle m_BorderDashStyle; 
		protected RectangleF m_ChartArea;

		protected float m_Width;

		public BarGraph()
		{
			m_FillerBrush = new SolidBrush(m_ColorBar);
			m_ColorBorder = Color.Black;
			m_ColorBar = Color.Gray;
			m_LineWidth = 1.0f;

			m_LinePen = new Pen( m_ColorBorder, m_LineWidth );
			m_FillerBrush = new SolidBrush(m_ColorBar);
			
			m_ChartArea = new RectangleF();
		}


		/// <summary>
		/// Rebuilds both the pen and the brush, so each colour, width or dash-style change resets
		/// all of them.
		/// </summary>
		protected override void UpdateDrawingTools()
		{
			m_LinePen = new Pen( m_ColorBorder, m_LineWidth );
			m_LinePen.DashStyle = m_BorderDashStyle;
			
			m_FillerBrush = new SolidBrush(m_ColorBar);
		}

		//Get the bounds of this item
		public override XYZBounds GetBounds()
		{
			// Returns a default-constructed bounds object whatever the data.
			XYZBounds bounds = new XYZBounds();
            
			return bounds;
		}

		public override void Draw(Graphics grfx)
		{	
			if (m_TheTransform == null) return;

			m_ChartArea = m_TheTransform.ChartArea;

			// Replace discards the earlier clip for the bars; ResetClip at the end clears it.
			grfx.SetClip(m_ChartArea, CombineMode.Replace);

			if ( ValidData  )
			{
				// The world half-width is converted to pixels; DrawBar extends dx on each side, so
				// a bar is twice this wide.
				double dBarWidth = CalcRelativeBarWidth();
				dBarWidth = m_TheTransform.TransWorldToScreenLenght_DX(dBarWidth);
						
				m_PixelDataPoints = CalcPixelPoints( m_DataPoints, grfx );


				try
				{
					foreach(  PointF p in m_PixelDataPoints )
					{
						DrawBar(  grfx, p, (Single)dBarWidth );
					}
				}
				catch
				{}
			}
			
			grfx.ResetClip();
		}

		/// <summary>
		/// Takes the smallest x gap between consecutive points and compares it with the range
		/// divided by (count - 1) for 10 or more points, or by 10 otherwise. The smaller value is
		/// kept and multiplied by 0.4. For x = 0, 1, 2, 4, 8 over range 0 to 8, the gap is 1 and
		/// range/10 is 0.8, giving 0.32. With a single point dxMax stays 0, so the width is 0.
		/// </summary>
		private double CalcRelativeBarWidth()
		{
			double xBarWidth = 0;

			if (m_TheTransform != null)
			{
				double xmin = m_TheTransform.m_xmin;
				double xmax = m_TheTransform.m_xmax;
			
			
				double width = xmax - xmin;
			
				double dxMax = 0;
			
				bool bStart = true;
			
				for (int i = 0; i < m_nCount - 1; i++)
				{
					if(bStart)
					{
						dxMax = m_DataPoints[i + 1].X - m_DataPoints[i].X;
						bStart = false;
					}
					else
						dxMax = Math.Min((m_DataPoints[i + 1].X - m_DataPoints[i].X), dxMax);
				}
			
				if (m_nCount >= 10)
					xBarWidth = width / (m_nCount - 1);
				else
					xBarWidth = width / 10.0;
			
				xBarWidth = Math.Min(dxMax, xBarWidth);
				xBarWidth = xBarWidth * 0.4;

			}

			return xBarWidth;

		}

		/// <summary>
		/// Fills the quadrilateral, then strokes only the left, top and right edges, leaving the
		/// bottom edge unstroked.
		/// </summary>
		protected void DrawBar(Graphics g, PointF point, Single dx )
		{
			PointF p1 = new PointF( point.X - dx, point.Y );
			PointF p2 = new PointF( point.X + dx, point.Y );
                
			PointF p3 = new PointF( point.X + dx, m_ChartArea.Bottom );
			PointF p4 = new PointF( point.X - dx, m_ChartArea.Bottom );

			PointF[] rect = {p1, p2, p3, p4};
			GraphicsPath gp = new GraphicsPath();
			gp.AddPolygon(rect);
			g.FillPath(m_FillerBrush, gp);
			g.DrawLine( m_LinePen, p4, p1 );
			g.DrawLine( m_LinePen, p1, p2 );
			g.DrawLine( m_LinePen, p2, p3 );
			gp.Dispose();

		}

		/// <summary>
		/// The array is sized from points, but the loop runs to m_nCount; these match when the data
		/// came through XYWorldData. With no transform all points stay at (0,0).
		/// </summary>
		protected PointF[] CalcPixelPoints( PointF[] points, Graphics grfx )
		{
			int count = points.GetLength(0);
			PointF[] pixelPointArray = new PointF[count];


			if (m_TheTransform != null)
			{
				for ( int i = 0; i < m_nCount; i++ )
				{
					pixelPointArray[i].X = 
						(float)m_TheTransform.TransWorldToScreen_X(points[i].X);
					pixelPointArray[i].Y = 
						(float)m_TheTransform.TransWorldToScreen_Y(points[i].Y);
				}
			}

			return pixelPointArray;
		}


		public override bool HasAutoScaleProperties()
		{
			return true;
		}

		/// <summary>
		/// Setting the data also records the count and reallocates the pixel array to the same
		/// length.
		/// </summary>
		public PointF[] XYWorldData	
		{
			get { return m_DataPoints; }
			set 
			{ 
				m_nCount = value.GetLength(0);
				m_PixelDataPoints = new PointF[ m_nCount ];
				m_DataPoints = value; 
			}
		}	

		//color of the line to draw
		public Color BorderColor
		{
			get { return m_ColorBorder; }
			set 
			{ 
				m_ColorBorder = value;
				UpdateDrawingTools();
			}
		}	
		public Color BarColor
		{
			get { return m_ColorBar; }
			set 
			{ 
				m_ColorBar = value;
				UpdateDrawingTools();
			}
		}
		//width of the line to draw
		public float LineWidth		
		{
			get { return m_LineWidth; }
			set 
			{ 
				m_LineWidth = value;
				UpdateDrawingTools();
			}
		}
		public DashStyle BorderDashStyle		
		{
			get { return m_BorderDashStyle; }
			set 
			{ 
				m_BorderDashStyle = value;
				UpdateDrawingTools();
			}
		}

	}
	#endregion	

}
