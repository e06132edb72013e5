/*
 * Draws a vertical chart axis to the left of the chart area, with an axis line, major and minor
 * ticks, numeric labels and a rotated unit/description caption, for linear or base-10 logarithmic
 * scaling. Draw takes its world range and pixel end points from the inherited m_TheTransform. It
 * lays out three strips (ticks, labels, description) from ChartArea and m_CalculatedWidth, and
 * gets tick spacing from ChartAxisCalculator. CalculateExpAndPrec picks the power of ten that
 * labels are divided by and their rounding, and may rewrite DescText as a side effect.
 * CalculateYAxisDrawRectWidth measures the widest label and stores the total strip width in
 * m_CalculatedWidth, which Draw reads; if it is never called, Draw uses the default of 60 pixels.
 */
#region

using System.Drawing;
using System;
using System.Drawing.Drawing2D;
using CommonDataStructures;

using CommonDataStructures.SISystem;

#endregion

namespace ChartControl
{
	/// <summary>
	/// Summary description for YAxis.
	/// </summary>
	public class YAxis : ChartItem
	{
		#region class members
		// Beginnning of the World Cs
		private double m_wBegin;
		// end of the world coordinate
		private double m_wEnd;
		/// <summary>
		/// When set, each label value is divided by the transform's Y maximum, so a value equal to
		/// that maximum reads as 1.
		/// </summary>
		private bool m_normalize;
		// maximum digits of a label
		protected int m_nMaxLabelDigits = 6;
		protected int m_nMaxLabelLength = 10;
		// Axis Format
		protected EAxisFormat m_eAxisFormat;

		// Start & end point of Y Axis
		protected PointF m_StartPoint;
		protected PointF m_EndPoint;
		protected RectangleF m_ChartArea;
		protected RectangleF m_DrawAxisRect;
		protected RectangleF m_DrawLabelRect;
		protected RectangleF m_DrawDescTextRect;

		// The max number of small and large steps
		protected int m_nSmallTickCount;
		// The number of Large ticks... we are giving user to config ticks 
		protected int m_nLargeTickCount;
		// maximum minor ticks
		protected int m_nMaxMinorTicks; 
		// maximum major ticks
		protected int m_nMaxMajorTicks; 
		// Large ticket factor
		protected double m_nLargeSteps;
		// Small ticket factor
		protected double m_nSmallSteps; 

		protected double m_dLargePixelInterval;
		protected double m_dSmallPixelInterval;
		
		// Draw tick or not
		protected bool m_bDrawMinorTicks;
		protected bool m_bDrawFirstLabel;
		// Width of line & tick
		protected float m_LineWidth;
		protected float m_TickWidth;
		// Colors of Axis's text & Tick & Major
		protected Color m_LabelTextColor;
		protected Color m_DescTextColor;
		protected Color m_LineColor;
		protected Color m_TickColor;
		protected Font  m_DescTextFont;
		protected Font  m_LabelTextFont;

		// Length of major ticks & minor ticks
		protected int m_MajorTickLength;
		protected int m_MinorTickLength;

		// Scaling Type
		protected EScalingType m_eScaling;
		protected bool m_bEnableZoom;
		/// <summary>
		/// Total width of the description, label and tick strips. CalculateYAxisDrawRectWidth
		/// writes it, and Draw reads it to place the description rectangle.
		/// </summary>
		protected int m_CalculatedWidth = 60;

		protected string m_MagnificationText = "";
		protected string m_DescText;

		protected string m_Unit = "";
		protected string m_UnitText = "";

		private StringAlignment m_TextAlignmentYDescription = StringAlignment.Center;
		private StringAlignment m_TextAlignmentUnit = StringAlignment.Far;

		// quantity for nice exponents etc...
		protected LMSQuantity m_Quantity;

		protected ChartAxisCalculator m_AxisCalculator;

		/// <summary>
		/// Caption last produced from the scientific nominator. It is kept so that this caption,
		/// and only it, can be removed from DescText when the exponent falls back into -3..3.
		/// </summary>
		private string m_ExpCaption = "";

		#endregion
		#region public properties
		public bool Normalize
		{
			set { m_normalize = value; }
			get { return m_normalize; }
		}
		#endregion
		#region Constructor
		public YAxis()
		{
			m_eAxisFormat = EAxisFormat.eScientific;
			m_Quantity = new LMSQuantity();
			m_AxisCalculator = new ChartAxisCalculator();

			m_StartPoint = new PointF(0, 0);
			m_EndPoint = new PointF(0, 0);
			m_DrawDescTextRect = new RectangleF();
			m_DrawLabelRect = new RectangleF();
			m_eScaling = EScalingType.eLinear;
			m_wBegin = 0;
			m_wEnd = 1000;
			m_AxisCalculator.MaxMajorTicks = m_nMaxMajorTicks = 15;
			m_AxisCalculator.MaxMinorTicks = m_nMaxMinorTicks = 5; 
			m_AxisCalculator.LargeTickCount = m_nLargeTickCount = 10;
			// The small tick budget is the large count times the minor ticks per interval: 10 * 5
			// = 50.
			m_AxisCalculator.SmallTickCount = m_nSmallTickCount = m_nLargeTickCount * m_nMaxMinorTicks;

			m_MinorTickLength = 6;
			m_MajorTickLength = 10;
			DrawMinorTicks = true;
			m_bDrawFirstLabel = true;

			LineWidth = 1;
			TickWidth = 1;

			DescTextColor = SystemColors.WindowText;
			LineColor = SystemColors.WindowText;
			TickColor = SystemColors.WindowText;
			LabelTextColor = SystemColors.WindowText;
			m_DescTextFont = new Font("Arial", 10f, FontStyle.Regular);
			m_LabelTextFont = new Font("Arial", 7f, FontStyle.Regular);

			DescText="";
			m_DrawDescTextRect = new RectangleF();
		}
        
		#endregion

		#region  flow
		public override void Draw(Graphics grfx)
		{
			try
			{
				if ( m_TheTransform == null )
					return;

				// WBegin only accepts a value below the current end and otherwise stores 0, so the
				// end is raised first when the whole range has moved up. Example: the old range is
				// 0..1000 and the new one 2000..3000. WEnd becomes 3000 first, so WBegin then
				// takes 2000 instead of 0.
				if (m_TheTransform.m_ymin >= m_wEnd)
					WEnd = m_TheTransform.m_ymax;
				WBegin	 = m_TheTransform.m_ymin;
				WEnd	 = m_TheTransform.m_ymax;

				StartPoint	= m_TheTransform.Origin;
				EndPoint	= m_TheTransform.EndPoint_Y;

				m_MagnificationText = "";

				double WYPos, DYPos, YPos;

				int precision = 0;
				// exp is the power of ten each linear label is divided by, and precision is the
				// number of decimals kept after rounding; this call can also replace DescText.
				int exp = CalculateExpAndPrec(ref precision);

				// VERY IMPORTANT! Mind to change oAxisCalculator if area below changes
				/*---------- NEW LAYOUT HANDLING ----------*/
				m_DrawAxisRect.X		= m_ChartArea.Left - (m_MajorTickLength/2+4);
				m_DrawAxisRect.Y		= m_ChartArea.Top;
				// The tick strip is half the major tick length plus 4 pixels wide, using integer
				// division (10/2+4 = 9), and it ends at the chart's left edge.
				m_DrawAxisRect.Width	= (m_MajorTickLength/2+4);
				m_DrawAxisRect.Height	= m_ChartArea.Height;
				
				float descTextWidth =  m_CalculatedWidth;
				// description text rectangle
				m_DrawDescTextRect.X		= m_ChartArea.Left-descTextWidth + 1;
				m_DrawDescTextRect.Y		= m_DrawAxisRect.Top;
				// The description strip is one line of the description font plus 2 pixels wide
				// because its text runs vertically. Its left edge sits m_CalculatedWidth - 1
				// pixels left of the chart area.
				m_DrawDescTextRect.Width	= m_DescTextFont.GetHeight(grfx)+2;
				m_DrawDescTextRect.Height	= m_DrawAxisRect.Height;
				
			
				// label rectangle
				float stringHeight = m_LabelTextFont.GetHeight(grfx)/2;
				m_DrawLabelRect.X = m_DrawDescTextRect.Right;
				m_DrawLabelRect.Y = m_ChartArea.Top + stringHeight;
				// The label strip fills the gap between the description strip and the tick strip
				// and is inset at the top by half a label line; DrawLabel clamps label positions
				// into this band.
				m_DrawLabelRect.Width = m_DrawAxisRect.X - m_DrawDescTextRect.Right;
				m_DrawLabelRect.Height = m_ChartArea.Height  - stringHeight;

				/*---------- NEW LAYOUT HANDLING END----------*/
				grfx.SetClip(m_DrawAxisRect, CombineMode.Union);
				// Each rectangle is merged into the existing clip region rather than replacing it,
				// so drawing is allowed over all strips and the chart area together.
				grfx.SetClip(m_DrawLabelRect, CombineMode.Union);
				grfx.SetClip(m_DrawDescTextRect, CombineMode.Union);
				// react on damages over AxisHost
				grfx.SetClip(m_ChartArea, CombineMode.Union);
				// Tick intervals and counts come from the world range and the pixel height between
				// the start and end points. CalculateYAxisDrawRectWidth repeats this on a copy, so
				// the measured width only fits when both use the same inputs.
				m_AxisCalculator.CalculateIntermediates(m_wBegin, m_wEnd, m_EndPoint.Y - m_StartPoint.Y);
				DrawDescriptionText(grfx);

				// Draw Axis Line : will be the line shown on the Right hand side
				using (Pen TempPen = new System.Drawing.Pen(LineColor, LineWidth))
				{
					// The axis line runs along the right edge of the tick strip, which is the
					// chart area's left edge.
					grfx.DrawLine(TempPen,	
						new PointF(m_DrawAxisRect.Right, m_DrawAxisRect.Bottom),  
						new PointF(m_DrawAxisRect.Right, m_DrawAxisRect.Top));	 //Y Axis
				}
				if (m_eScaling == EScalingType.eLinear)
				{
					// Major ticks start at the range begin and step by the calculator's world
					// interval; the loop stops at the first one past the transform's Y maximum.
					for(int n = 0; n < m_AxisCalculator.LargeTickCount; n++)
					{
						WYPos = (float)(m_wBegin + n * m_AxisCalculator.LargeWorldTickInterval);
						YPos = m_TheTransform.TransWorldToScreen_Y(WYPos);
						// break the loop if is greater than Y end point
						if ( WYPos > m_TheTransform.m_ymax ) 
							break;
						// LARGE DRAWING
						using (Pen TempPen = new System.Drawing.Pen(TickColor, TickWidth))
						{
							// Linear major ticks reach left from the axis line by half their
							// length.
							grfx.DrawLine(TempPen,	    
								(m_DrawAxisRect.Right - m_MajorTickLength/2),  (float)YPos, 
								 m_DrawAxisRect.Right,              			(float)YPos);
						}
						//Draw Labels
						DYPos = WYPos;
						// Example: a tick at 25000 with exp 4 and precision 2, not normalized,
						// gives 25000 / 10^4 = 2.5, which rounds to 2.5.
						if(m_normalize)
							DYPos /= m_TheTransform.m_ymax;
						DYPos /= Math.Pow(10, exp);

						DYPos = Math.Round(DYPos, precision);

                        // With m_bDrawFirstLabel false, the label at n = 0 (the range begin) is
                        // left out while its tick is still drawn.
                        if (m_bDrawFirstLabel)
                        {
                            DrawLabel(grfx, (float)DYPos, m_DrawLabelRect.Right, (float)YPos);
                        }
						else if(n>0)
						{
							DrawLabel(grfx, (float)DYPos, m_DrawLabelRect.Right, (float)YPos);
						}
					} 

                    //SMALL DRAWING
                    if (DrawMinorTicks)
                    {
                        using (Pen SmallPen = new System.Drawing.Pen(TickColor, TickWidth))
                        {
                            // Minor ticks follow the same begin and stop rule with the finer world
                            // interval, and they are half the minor tick length long.
                            for(int m = 0; m < m_AxisCalculator.SmallTickCount; m++)
                            {
                                WYPos = (float)(m_wBegin + m * m_AxisCalculator.SmallWorldTickInterval);
                                YPos = m_TheTransform.TransWorldToScreen_Y(WYPos);
                                // break the loop if is greater than Y end point
                                if ( WYPos > m_TheTransform.m_ymax ) 
                                    break;
                                grfx.DrawLine(SmallPen,	
                                    m_DrawAxisRect.Right-m_MinorTickLength/2, (float)YPos, //x1 y1
                                    m_DrawAxisRect.Right, (float)YPos ); //x2 y2
                            }
                        }
                    }
                }

				else if(EScaling == EScalingType.eLogarithmic)
				{
					// Logarithms need positive bounds, so for a zero or negative begin or end the
					// log scale draws nothing.
					if ( m_wEnd <= 0 || m_wBegin <= 0)
						return;
					using (Pen LargePen = new System.Drawing.Pen(TickColor, TickWidth))
						
					{
						double Log10Max = Math.Log10(m_wEnd);
						double Log10Min = Math.Log10(m_wBegin);
						double Log10Begin = Log10Min;
						double Log10Span = Log10Max - Log10Min;
						// The span is taken before flooring so tick positions stay exact, while
						// the floored values give whole decades. Example: the range 5..2000 gives
						// a span of 3.301 - 0.699 = 2.602 and decades 10^0 through 10^3, which is
						// 4 large ticks.
						Log10Max = Math.Floor(Log10Max);
						Log10Min = Math.Floor(Log10Min);

						m_nLargeSteps = Log10Max - Log10Min;

						// Divide the Transformation into 'steps' user-defined intervals
						m_nLargeTickCount = (int)m_nLargeSteps + 1;

						// Draw the large tick marks
						for (int n = 0; n < m_nLargeTickCount; n++)					
						{
							// WYPos here is a decade exponent, not a world value.
							WYPos = Log10Min + n;
							// Decades are placed by their distance in log10 from the axis begin,
							// scaled so that the full log range spans the chart area height; a
							// decade below the begin gets no tick or label.
							YPos = StartPoint.Y - ((WYPos - Log10Begin) * (ChartArea.Height / Log10Span));
							// LARGE 
							if (YPos < StartPoint.Y + 0.5)
							{
								// Unlike the linear case, log major ticks straddle the axis line,
								// extending half their length to each side.
								grfx.DrawLine(LargePen, 
									m_DrawAxisRect.Right - m_MajorTickLength/2, (float)YPos, 
									m_DrawAxisRect.Right + m_MajorTickLength/2, (float)YPos);

								// The label is the decade value itself, 10 to the exponent,
								// divided only when normalizing; no exponent scaling or rounding
								// applies.
								DYPos =  System.Math.Pow(10, WYPos);
								if (m_normalize)
									DYPos /= m_TheTransform.m_ymax;
							
								DrawLabel(grfx, (float)DYPos, 
									m_DrawLabelRect.Right, (float)YPos);
							}

							// Draw the small ticks
							if (DrawMinorTicks && n < m_nLargeTickCount - 1)
							{
								// Minor ticks mark 2..9 times the decade, each placed log10(i) of
								// a decade above it. None follow the last decade, and those below
								// the start point are skipped.
								for (double i = 2; i <= 9; i++)
								{
									// SMALL
									WYPos =  YPos - (ChartArea.Height / Log10Span * Math.Log10(i));
									if (WYPos < StartPoint.Y + 0.5)
										grfx.DrawLine(LargePen, 
											m_DrawAxisRect.Right - m_MinorTickLength/2, (float)WYPos, 
											m_DrawAxisRect.Right, (float)WYPos);
									WYPos=0;
								}
							}
						}
					}
				}
				// Returns grfx to an unlimited clip region after the unioned rectangles above.
				grfx.ResetClip();
			}
			catch
			{
			}
		}
		#endregion
		#region draw
		/// <summary>
		/// Draws the bracketed unit and then the description into the same rotated strip. The unit
		/// is aligned by m_TextAlignmentUnit and the description by m_TextAlignmentYDescription, so
		/// by default the unit sits at the far end and the description in the middle.
		/// </summary>
		public void DrawDescriptionText(System.Drawing.Graphics grfx)
		{
			var textFormat = new StringFormat();
			// Draw Description text... 
			textFormat.Alignment=StringAlignment.Center;
			textFormat.LineAlignment = StringAlignment.Far;
			textFormat.FormatFlags=StringFormatFlags.DirectionVertical;
			// This local shadows the DescText property and holds only the bracketed unit, e.g.
			// "[mm]" for UnitText "mm"; it stays empty when there is no unit text.
			string DescText = "";
			if(m_UnitText.Length > 0)
				DescText = "[" + m_UnitText + "]";
				// The current transform is saved so it can be restored after the translation and
				// rotation, which would otherwise affect everything drawn later.
				Matrix matrix = grfx.Transform;
			// move the drawing context
			// To Get the bottom left hand corner of label Rect
			grfx.TranslateTransform(m_DrawDescTextRect.Width , 
									m_DrawDescTextRect.Height + m_DrawDescTextRect.Width / 2);
			// Rotating by 180 degrees turns the vertical text so it reads from bottom to top.
			grfx.RotateTransform(180);
			// Draw Unit Text at position of Description
			// the desc text will be drawn later (rect height+width/2... 
			textFormat.Alignment = m_TextAlignmentUnit;
			textFormat.LineAlignment = StringAlignment.Near;
			using (SolidBrush theBrush = new SolidBrush(DescTextColor))
			{
				grfx.DrawString(DescText, m_DescTextFont, theBrush, m_DrawDescTextRect, textFormat);
				textFormat.LineAlignment = StringAlignment.Near;
				textFormat.Alignment = m_TextAlignmentYDescription;
				grfx.DrawString( m_DescText, m_DescTextFont, theBrush, m_DrawDescTextRect, textFormat);
			}
			// redo the transform for context
			grfx.Transform = matrix;
			// dispose tools
			textFormat.Dispose();
		}

		/// <summary>
		/// Draws a numeric label right-aligned at xPos and vertically centred on yPos. yPos is
		/// first clamped so the text stays inside the label strip, apart from a quarter of its
		/// height.
		/// </summary>
		public void DrawLabel(Graphics grfx, float yWorld, float xPos, float yPos)
		{
			var tempFormat = new StringFormat();
			//align labels to the marks
			tempFormat.Alignment= StringAlignment.Far;
			tempFormat.LineAlignment = StringAlignment.Center;
			var strLabel = yWorld.ToString();
			SizeF size = grfx.MeasureString(strLabel, m_LabelTextFont,new PointF(xPos,yPos),tempFormat);
			float heightReduce = size.Height / 4;
			// move clipping
			yPos = Math.Max((float)m_DrawLabelRect.Top + size.Height / 2 - heightReduce, yPos);
			yPos = Math.Min((float)m_DrawLabelRect.Bottom - size.Height / 2 + heightReduce, yPos);

			// draw real labels
			using (SolidBrush theBrush = new SolidBrush(LabelTextColor))
			{
				grfx.DrawString(strLabel, m_LabelTextFont, theBrush,
					xPos, yPos, tempFormat);
			}
		}
		/// <summary>
		/// Returns the power of ten labels are divided by and sets precision, which defaults to 2.
		/// In scientific format without a unit, an exponent beyond ±3 becomes a caption in
		/// DescText; within that range labels stay unscaled with 3 decimals. With a unit, DescText
		/// is replaced by the quantity's unit text and the exponent is kept. Normal format never
		/// scales.
		/// </summary>
		private int CalculateExpAndPrec(ref int precision)
		{
			int exp;
			double value;
			exp = m_Quantity.GetNiceExponent(m_wEnd-m_wBegin);

			value = m_Quantity.Value = m_wEnd-m_wBegin;

			precision = 2;

			switch (m_eAxisFormat)
			{
				case EAxisFormat.eScientific:
					exp = m_Quantity.GetNiceExponent(m_wEnd-m_wBegin);
					if (m_Unit.CompareTo("") == 0)
					{
						if(exp > 3 || exp < -3)
						{
							DescText = m_ExpCaption = m_Quantity.GetScientificNominator(value);
						}
						else
						{
							exp = 0;
							precision = 3;
							// Only a description this method produced earlier is cleared, so text
							// a caller set through DescText survives.
							if (DescText == m_ExpCaption)
								DescText = "";
							m_ExpCaption = "";
						}
					}
					else
						DescText = m_Quantity.GetPotentialBaseUnit(value, m_Unit);
					break;

				case EAxisFormat.eNormal:
					exp = 0;
					break;
			}
			return exp;
		}

		/// <summary>
		/// Returns the total width of the tick, label and description strips and stores it, rounded
		/// up, in m_CalculatedWidth. Without bCalcOptSize the widest label is taken to look like
		/// 9999.99; otherwise the largest major label Draw would produce is measured.
		/// </summary>
		public float CalculateYAxisDrawRectWidth(Graphics grfx, bool bCalcOptSize)
		{
			float rectWidth = 0;

			double longStr = 9999.99;
			if(bCalcOptSize)
			{
				int exp = 0, precision = 0;
				exp = CalculateExpAndPrec(ref precision);
				double wBegin = m_wBegin;
				double wEnd = m_wEnd;
				PointF startP = StartPoint;
				PointF endP = EndPoint;
				
				if(m_TheTransform!=null)
				{
					wBegin = m_TheTransform.m_ymin;
					wEnd = m_TheTransform.m_ymax;
					startP = m_TheTransform.Origin;
					endP = m_TheTransform.EndPoint_Y;
				}
				// A copy of the calculator is used so measuring leaves the one Draw relies on
				// unchanged.
				ChartAxisCalculator oAxisCalculator = new ChartAxisCalculator(m_AxisCalculator);
				oAxisCalculator.CalculateIntermediates(wBegin, wEnd, endP.Y - startP.Y);

				
				if(EScaling == EScalingType.eLinear)
				{
					// The last large tick carries the largest value, scaled and rounded the same
					// way Draw formats its labels.
					longStr = (float)(m_wBegin + (oAxisCalculator.LargeTickCount-1) * oAxisCalculator.LargeWorldTickInterval);
					if (m_normalize  && m_TheTransform != null)
						longStr /= m_TheTransform.m_ymax;
					longStr /= Math.Pow(10, exp);
					longStr = Math.Round(longStr, precision);
				}
				else if (EScaling == EScalingType.eLogarithmic && !( m_wEnd <= 0 || m_wBegin <= 0))
				{
					double Log10Max = Math.Log10(wEnd);
					double Log10Min = Math.Log10(wBegin);
					Log10Max = Math.Floor(Log10Max);
					Log10Min = Math.Floor(Log10Min);

					double m_nLargeSteps = Log10Max - Log10Min;

					// The top decade, 10^floor(log10(end)), gives the largest log label; for an
					// end of 2000 that is 1000.
					double max = Log10Min + ( m_nLargeSteps);
					
					longStr = Math.Pow(10,max);
					if (m_normalize && m_TheTransform != null)
						longStr /= m_TheTransform.m_ymax;
				}
			}

			string strLabel = longStr.ToString();

			// The three terms match Draw's layout: tick strip, label text and description strip.
			// Example: a tick length of 10, a label 30 wide and a 15 pixel font give 9 + 30 + 17 +
			// 1 = 57.
			rectWidth += m_MajorTickLength/2+4;
			rectWidth += grfx.MeasureString(strLabel, m_LabelTextFont).Width;
			rectWidth += m_DescTextFont.GetHeight(grfx) + 2;

			// Set to the next possible int boundery
			rectWidth += 1;
			m_CalculatedWidth = (int)Math.Ceiling(rectWidth);
			return rectWidth;
		}
		#endregion
		#region dispose

		/// <summary>
		/// Disposes both fonts, including any assigned through FontLabelText or FontDescText.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			m_DescTextFont.Dispose();
			m_LabelTextFont.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region properties
		public string Unit
		{
			get {return m_Unit;}
			set { m_Unit = value;}
		}
		public EScalingType EScaling
		{
			get{ return m_eScaling;}
			set{ m_eScaling = value;}
		}
		public bool EnableZoom
		{
			get{return m_bEnableZoom;}
			set{m_bEnableZoom = value;}
		}

		public PointF StartPoint
		{
			get{ return m_StartPoint; }
			set
			{
				if (!m_StartPoint.Equals(value))
				{
					m_StartPoint = value;
				}
			}
		}
		public PointF EndPoint
		{
			get{ return m_EndPoint; }
			set
			{
				if (!m_EndPoint.Equals(value))
				{
					m_EndPoint = value;
				}
			}
		}
		public double WBegin
		{
			set
			{
				// A begin that is not below the current end is replaced by 0, which is why Draw
				// may raise the end before setting the begin.
				if (value < m_wEnd )
					m_wBegin = value;
				else 
					m_wBegin = 0;       // error
				
			}
		}
		public double WEnd
		{
			set
			{
				// An end that is not above the current begin is replaced by 0.
				if (value > m_wBegin)
					m_wEnd = value;
				else 
					m_wEnd = 0;         // error
			}
		}
		public RectangleF ChartArea
		{ 
			get { return m_ChartArea;}
			set { m_ChartArea = value; }
		} 

		public int MaxMinorTicks
		{ 
			get{ return m_nMaxMinorTicks; } 
			set
			{ 
				m_nMaxMinorTicks = value; 
				// Forwarded to the calculator so the next CalculateIntermediates uses the new
				// limit.
				m_AxisCalculator.MaxMinorTicks = value;
			} 
		}

		public int MaxMajorTicks
		{
			get{ return m_nMaxMajorTicks; } 
			set
			{ 
				m_nMaxMajorTicks = value; 
				m_AxisCalculator.MaxMajorTicks = value;
			} 
		}
		
		public bool DrawMinorTicks
		{
			get{ return m_bDrawMinorTicks; }
			set{ m_bDrawMinorTicks = value; }
		}

		public System.Drawing.Color LineColor
		{
			get{ return m_LineColor; }
			set{ m_LineColor = value; UpdateDrawingTools();}
		}

		public System.Drawing.Color TickColor
		{
			get{ return m_TickColor; }
			set{ m_TickColor = value; UpdateDrawingTools();}
		}

		public System.Drawing.Color LabelTextColor
		{
			get{ return m_LabelTextColor; }
			set{ m_LabelTextColor = value; UpdateDrawingTools();}
		}

		public System.Drawing.Color DescTextColor
		{
			get{ return m_DescTextColor; }
			set{ m_DescTextColor = value; UpdateDrawingTools();}
		}

		public float LineWidth
		{
			get{ return m_LineWidth; }
			set{ m_LineWidth = value; UpdateDrawingTools(); }
		}
		
		public float TickWidth
		{
			get{ return m_TickWidth; }
			set{ m_TickWidth = value; UpdateDrawingTools(); }
		}
		
		public int MajorTickLength
		{
			get { return m_MajorTickLength; }
			set	{ m_MajorTickLength = value; }
		}
		
		public int MinorTickLength
		{
			get { return m_MinorTickLength; }
			set	{ m_MinorTickLength = value; }
		}
		public System.Drawing.RectangleF DrawAxisRect
		{
			get{ return m_DrawAxisRect; }                      
			set{ m_DrawAxisRect = value; }                     
		}

		public string UnitText
		{
			get { return m_UnitText; }
			set { m_UnitText = value;}
		}

		public string DescText
		{
			get { return m_DescText; }
			set { m_DescText = value;}
		}

		public System.Drawing.Font FontLabelText
		{
			get { return m_LabelTextFont;}
			set { m_LabelTextFont = value; UpdateDrawingTools();}
		}
		
		public System.Drawing.Font FontDescText
		{
			get { return m_DescTextFont;}
			set { m_DescTextFont = value;}
		}

		/// <summary>
		/// Same field as EScaling, so the two properties are interchangeable.
		/// </summary>
		public EScalingType YScaling
		{
			set{ m_eScaling = value; }
			get{ return m_eScaling; }
		}

		public EAxisFormat AxisFormat
		{
			set{ m_eAxisFormat = value; }
			get{ return m_eAxisFormat; }
		}

		public StringAlignment TextAlignmentDescription
		{
			get { return m_TextAlignmentYDescription; }
			set { m_TextAlignmentYDescription = value; }
		}
		#endregion
	}
}
