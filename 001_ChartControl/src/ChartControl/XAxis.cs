using System;
using System.Drawing;
using System.Windows.Forms;
namespace ChartControl
{
	using CommonDataStructures;

	/// <summary>
	/// Draws the horizontal axis below the chart area. Each Draw call reads its range and end
	/// points from the transform, so values set through WBegin, WEnd, StartPoint or EndPoint are
	/// overwritten on the next paint.
	/// </summary>
	public class XAxis : ChartItem
	{
		internal RALVONOChartControl	m_Container;

		//x axis
		protected System.Drawing.PointF		m_StartPoint;
		protected System.Drawing.PointF		m_EndPoint;
		protected EScalingType				m_eScaling;
		protected EAxisFormat				m_eAxisFormat;
		protected double					m_wBegin;
		protected double					m_wEnd;
		protected RectangleF				m_ChartArea;
				
		protected RectangleF				m_DrawAxisRect;
		protected RectangleF				m_DrawLabelRect;
		protected RectangleF				m_DrawDescTextRect;

		protected int						m_nSmallTickCount;
		protected int						m_nLargeTickCount;
		protected int						m_nMaxMinorTicks;
		protected int						m_nMaxMajorTicks;
		protected double					m_nLargeSteps;
		protected double					m_nSmallSteps;
		protected double					m_dLargePixelInterval;
		protected double					m_dSmallPixelInterval;
		
		protected bool						m_bDrawMinorTicks;
		protected bool						m_bShowNiceTicks ;
		protected float						m_LineWidth;
		protected float						m_TickWidth;
		protected Color						m_LabelTextColor;
		protected Color						m_LineColor;
		protected Color						m_UnitTextColor;
		protected Color						m_TickColor;
		protected Font						m_UnitTextFont;
		protected Font						m_LabelTextFont;
		protected int						m_MajorTickLength;
		protected int						m_MinorTickLength;
		
		protected bool						m_bEnableZoom;
		
		protected string					m_Unit = "";
		protected string					m_UnitText;
		protected string					m_DescText;
		
		//xaxis
		private StringAlignment				m_TextAlignmentUnit = StringAlignment.Far;
		private StringAlignment				m_TextAlignmentXDescription;

	protected CommonDataStructures.SISystem.LMSQuantity m_Quantity;				// class for intelligent drawing of axis
	protected ChartAxisCalculator m_AxisCalculator;


		public XAxis()
		{
			m_eAxisFormat = EAxisFormat.eScientific;

			m_AxisCalculator = new ChartAxisCalculator();
			
			StartPoint = new Point(0,0);
			EndPoint = new Point(0,0);

			// default init
			m_DrawDescTextRect = new RectangleF();
			m_DrawLabelRect = new RectangleF();	
			m_eScaling = EScalingType.LINEAR;
			m_wBegin = 0.0;
			m_wEnd = 0.0;


			// The calculator and the local fields must hold the same limits. The MaxMinorTicks and
			// MaxMajorTicks setters keep them in step afterwards.
			m_AxisCalculator.MaxMajorTicks = m_nMaxMajorTicks = 15; 
			m_AxisCalculator.MaxMinorTicks = m_nMaxMinorTicks = 5;
			m_AxisCalculator.LargeTickCount = m_nLargeTickCount = 10;
			// This is 10 * 5 = 50 small ticks across the axis. It is set only here, so a later
			// change to MaxMinorTicks does not update it.
			m_AxisCalculator.SmallTickCount = m_nLargeTickCount*m_nMaxMinorTicks;
			m_MinorTickLength = 6;
			m_MajorTickLength = 10;


			// default size
			m_ChartArea.Width = 400.0f;	// initial only, is changed  in manager->throughresize
			m_ChartArea.Height = 300.0f; // initial only -"-


			DrawMinorTicks = true;
			m_bShowNiceTicks =false;
			LineWidth = 1.0f;
			TickWidth = 1.0f;
			DescTextColor = SystemColors.WindowText;
			LineColor = SystemColors.WindowText;
			TickColor = SystemColors.WindowText;
			LabelTextColor = SystemColors.WindowText;
			m_UnitTextFont = new Font("Arial", 10, FontStyle.Regular);
			m_LabelTextFont = new Font("Arial", 7, FontStyle.Regular);	
			
			m_Quantity = new CommonDataStructures.SISystem.LMSQuantity(); 

			UnitText = "";
		}

		public override void Draw(Graphics grfx)
		{
			double a,b;

			try
			{
				// Without a transform there is no range to map, so nothing is drawn and the clip
				// is left untouched.
				if(m_TheTransform == null)
					return;
	
				// If not, we can continue
					
				m_wBegin		= m_TheTransform.m_xmin;
				m_wEnd			= m_TheTransform.m_xmax;
				StartPoint		= m_TheTransform.Origin;
				EndPoint		= m_TheTransform.EndPoint_X;
	
				// Here we calculate the exponent of x (for instance order of magnitude difference from bases unit like "m")
				int nExponent = 0;	
				// The range goes into the quantity so that the unit prefix matches the span of the
				// axis, not either end. An inverted range gives a negative span.
				double dRange = m_Quantity.Value = m_wEnd-m_wBegin;		// e.g. 0.027 will result in nExponent 3

				switch(m_eAxisFormat)
				{
					case EAxisFormat.eScientific:
						
						// We need to calculate a meaningful unit
						// for the axis here.

						nExponent = m_Quantity.GetNiceExponent(m_wEnd - m_wBegin);	
		
						// Now lets get the right unit and its factor
						if (m_Unit.CompareTo("")==0)
						{
							 UnitText = m_Quantity.GetScientificNominator(dRange);		// if there is no unit output only a base
							
						}
						else if((m_Unit.CompareTo("s")== 0) && (nExponent >= 3))
						{
							UnitText = m_Quantity.GetScientificNominator(dRange);
							UnitText += " s";
						}
						else
						{
							UnitText = m_Quantity.GetPotentialBaseUnit(dRange, m_Unit);
						}
					break;

				}
			
				// Create drawing rectangles
				m_DrawAxisRect.X = ChartArea.Left - 1;
				m_DrawAxisRect.Y = ChartArea.Bottom; 
				m_DrawAxisRect.Width = ChartArea.Width + 2;
				// With the default major tick length of 10 the band is 10/2+1 = 6 px high, which
				// is just enough for the half-length tick drawn downward.
				m_DrawAxisRect.Height = m_MajorTickLength/2+1;

				// The label band overhangs 20 px on each side so that centred labels at the first
				// and last tick are not clipped.
				m_DrawLabelRect.X = m_DrawAxisRect.X -20;
				m_DrawLabelRect.Y = m_DrawAxisRect.Bottom; 
				m_DrawLabelRect.Width = m_DrawAxisRect.Width + 40;
				m_DrawLabelRect.Height = m_LabelTextFont.GetHeight(grfx) + 2;

				m_DrawDescTextRect.Y = (int)m_DrawLabelRect.Bottom;
				m_DrawDescTextRect.X = m_DrawAxisRect.Left;
				m_DrawDescTextRect.Width = m_DrawAxisRect.Width;
				m_DrawDescTextRect.Height = (int)(2 * m_UnitTextFont.GetHeight(grfx));


				// The union of the axis bands and the chart area becomes the clip. It is reset
				// only at the end of the try block, so an exception leaves it set for later
				// painting.
				grfx.SetClip(m_DrawAxisRect);
				grfx.SetClip(m_DrawLabelRect, System.Drawing.Drawing2D.CombineMode.Union);      
				grfx.SetClip(m_DrawDescTextRect, System.Drawing.Drawing2D.CombineMode.Union);				 
				grfx.SetClip(m_ChartArea, System.Drawing.Drawing2D.CombineMode.Union);



			// find height of xaxis by counting the items
			
			CalculateXAxisDrawRectHeight(grfx);


				m_AxisCalculator.VisibleWidth = ChartArea.Width;

				m_AxisCalculator.CalculateIntermediates(m_wBegin, m_wEnd, this.m_EndPoint.X - m_StartPoint.X);
				
				DrawDescriptionText( grfx);


				using(Pen pen3 = new Pen(TickColor, TickWidth))
				{
				using(Pen zeroPen = new Pen(LineColor, LineWidth))
				{
					grfx.DrawLine(zeroPen, m_DrawAxisRect.Left, m_DrawAxisRect.Top, m_DrawAxisRect.Right, m_DrawAxisRect.Top);
				}

				if (m_eScaling == EScalingType.LINEAR)
				{
						//draw the xaxis lables
						double xmax = m_TheTransform.TransScreenToWorld_X(-50);
						int xiStart_World = (int)(xmax / m_AxisCalculator.LargeWorldTickInterval);
						// This rescales labels by the chosen exponent; for example, with nExponent
						// 3 the tick 2500 shows as 2.5.
						double scaleX = 1.0 / Math.Pow(10, nExponent);
					double tmpLargeWorldTickInterval = m_AxisCalculator.LargeWorldTickInterval *scaleX;
						int decimal_places = 2;

					if(tmpLargeWorldTickInterval > 0)
					{
						// This raises the rounding precision from 2 up to 5 digits until the
						// scaled interval no longer rounds to zero. For example, 0.004 stops at 3
						// digits.
						for (;Math.Round (tmpLargeWorldTickInterval, decimal_places) == 0 && decimal_places <=4;decimal_places ++){}//find out how deep we have go for the right rounding
					}
						double tmpWorld_X = (xiStart_World * m_AxisCalculator.LargeWorldTickInterval);

						bool bOk =  (!Double.IsNaN(tmpWorld_X) && (m_TheTransform.CalculateScalingFactorX() != false));
					// A zero or negative interval, or a transform that cannot scale, would make
					// this loop endless or meaningless, so it is not entered.
					while (m_AxisCalculator.LargeWorldTickInterval>0 && !Double.IsNaN(tmpWorld_X) && bOk)
						{
							{
								
							double temp_world_X = tmpWorld_X;
							a = m_TheTransform.TransWorldToScreen_X(temp_world_X);
							if (Double.IsNaN(a))
								break;
							temp_world_X *= scaleX;
							temp_world_X = Math.Round(temp_world_X,decimal_places);//without rounding sometimes 1e-16 would be displayed for zero in some situations
					
						if(!m_bShowNiceTicks)
							{
								grfx.DrawLine(pen3, (float) a, m_DrawAxisRect.Y, (float)a, m_DrawAxisRect.Y + m_MajorTickLength/2);
								DrawLabel(grfx, (float)temp_world_X , (float)a, (float)m_DrawLabelRect.Top);

							}
						else if(IsNiceNumber(temp_world_X))//if not a nice tick, dont even draw it
							{
								grfx.DrawLine(pen3, (float) a, m_DrawAxisRect.Y, (float)a, m_DrawAxisRect.Y + m_MajorTickLength/2);
								DrawLabel(grfx, (float)temp_world_X , (float)a, (float)m_DrawLabelRect.Top);

							}
							
							}
						// This stops 50 px past the right edge, which bounds the loop even if the
						// mapping never returns NaN.
						if(a > m_DrawAxisRect.Right + 50)
								break;
							tmpWorld_X += m_AxisCalculator.LargeWorldTickInterval;
						}

						//here will draw the minor ticks of the linear scaled XAxis:


						if(DrawMinorTicks == true)
						{
							xmax = m_TheTransform.TransScreenToWorld_X(-50);
							xiStart_World = (int)(xmax / m_AxisCalculator.SmallWorldTickInterval);
							scaleX = 1.0/ Math.Pow(10, nExponent);
							double i_world_X = (xiStart_World * m_AxisCalculator.SmallWorldTickInterval);

							bOk =  (!Double.IsNaN(i_world_X) && (m_TheTransform.CalculateScalingFactorX() != false));
							while (m_AxisCalculator.SmallWorldTickInterval>0 && !Double.IsNaN(i_world_X) && bOk)
							{
								{
									double tmp_i_world_X = i_world_X;
									a = m_TheTransform.TransWorldToScreen_X(tmp_i_world_X);
									if (Double.IsNaN(a))
										break;
									// Minor ticks stop at the axis end point, while major ticks
									// run into the 50 px overhang.
									if(!(a <= this.EndPoint.X))
										break;
									else
									{
										grfx.DrawLine(pen3, (float) a, m_DrawAxisRect.Y, (float)a, m_DrawAxisRect.Y + m_MinorTickLength/2);			
									}
									if(a > m_DrawAxisRect.Right + 50)
										break;		
								}

								i_world_X += m_AxisCalculator.SmallWorldTickInterval;
							}
						}
				}
				else if (m_eScaling == EScalingType.LOGARITHMIC) // Draw numbers and ticks for a logarithmic x axis
				{
				
					double max=0;
					double min=0;
					double logBegin=0;
					double logSpan=0;
					// The log of a non-positive value is undefined, so a fixed 5 steps is used
					// instead. Min stays 0, which labels the ticks 1 to 100000.
					if( (m_wEnd <= 0 ) || (m_wBegin <=0 ))//if axis has negative values, dont draw axis scaling (0.00, 10.0)
					{
						m_nLargeSteps = 5;		//just provide dummy values so that we dont stop the graphics system by making a division by 0 
						logSpan = m_nLargeSteps;
						m_nLargeTickCount = (int)m_nLargeSteps + 1;
					}
					else
					{
						max = System.Math.Log10(m_wEnd); 
						min = System.Math.Log10(m_wBegin);
						logBegin = min;
						logSpan = max - min;

						// This floors both ends to whole decades. For example, 3..2000 gives min
						// 0, max 3, and ticks at 1, 10, 100 and 1000.
						max = System.Math.Floor(max); 
						min = System.Math.Floor(min); 
						m_nLargeSteps = max - min;
						m_nLargeTickCount = (int)m_nLargeSteps + 1;
					}
				

					for (int i=0;i<m_nLargeTickCount;i++)	//Big ticks
					{
						double p = min + i;
						// Decades are placed by their distance in log10 from the axis begin,
						// scaled so that the full log range spans the chart width.
						a = m_StartPoint.X + (p - logBegin) * (ChartArea.Width) / logSpan;
											
						grfx.DrawLine(pen3, (float) a, m_DrawAxisRect.Top - m_MajorTickLength/2, (float)a, m_DrawAxisRect.Top + m_MajorTickLength/2);			
												
						double Value = System.Math.Pow(10, p);
						DrawLabel(grfx, (float)Value , (float)a, (float)m_DrawAxisRect.Top + m_MajorTickLength/2);
				

					//minor log ticks
					if (DrawMinorTicks)	
					{
						// The last decade tick gets no minor ticks after it, because they would
						// fall beyond the axis end.
						if(i<m_nLargeTickCount-1)
						{
							for(double x = 2; x<=9; x+=1) 
							{
								// Minor ticks sit at log10(2..9) of a decade. For example, 2 lies
								// about 30 percent of the way to the next decade tick.
								b = a + (ChartArea.Width) / logSpan * System.Math.Log10(x);
							
								grfx.DrawLine(pen3, (float) b, m_DrawAxisRect.Top - m_MinorTickLength/2, (float)b, m_DrawAxisRect.Top + m_MinorTickLength/2);
								b=0;
							}
						}
					}
		
					}
			 
				}
				}

			grfx.ResetClip();
			}
			catch{}
		}//end draw

	

		/// <summary>
		/// This is write-only. Turning it on also clears DrawMinorTicks, and turning it off does
		/// not restore it.
		/// </summary>
		public bool ShowNiceTicks
		{
			set
			{
				this.m_bShowNiceTicks = value;

				if(value)
					this.m_bDrawMinorTicks = false;//no minor ticks allowed, because minor ticks do not differ in zoom
			}
		}
		
		//axis begin ***********************************************************************************************

		public string Unit
		{
			get
			{
				return m_Unit;
			}
			set
			{
				m_Unit = value;
			}
		}

		public bool EnableZoom
		{
			get
			{
				return m_bEnableZoom;
			}
			set
			{
				m_bEnableZoom = value;
			}

		}


		/// <summary>
		/// This changes m_Quantity.Value as a side effect, which replaces the range stored there
		/// earlier in Draw.
		/// </summary>
		private bool IsNiceNumber(double val)
		{
				m_Quantity.Value = val;

				if(m_Quantity.NormedValue.FractionValue == 0 )
					return true;
				return false;
		}

		/// <summary>
		/// finds out what extra height is needed because of labels,... Below is how much iteams need to be painted and their size
		/// </summary>
		public float CalculateXAxisDrawRectHeight(Graphics grfx)//it makes the xaxis a bit bigger 
		{
			float fLength = 0;
			
			fLength += this.m_MajorTickLength/2;
			fLength += m_LabelTextFont.GetHeight(grfx);

			// The caption band is given two font heights so that a larger caption font does not
			// overlap the labels.
			fLength += 2 * m_UnitTextFont.GetHeight(grfx);	//since font changes, overlaps. screws it up, so we make it bigger
		
			return fLength;
		}
			
		/// <summary>
		/// Draws the Unit and Title of an Axis below the axis
		/// </summary>
		/// <param name="grfx">The Graphics-objct we are drawing in.</param>
		public void DrawDescriptionText(Graphics grfx)
		{
			StringFormat strFormat = new StringFormat();	
			
			string fullString = "";
			// This throws if UnitText was set to null. The constructor sets it to an empty string.
			if(m_UnitText.Length > 0)
				fullString = "[" + m_UnitText + "]";
			

			strFormat.Alignment = TextAlignmentUnit;
			strFormat.LineAlignment = StringAlignment.Near;
			
			using(SolidBrush brush = new SolidBrush(DescTextColor))
			{
				// The unit and the description share one rectangle, and only their horizontal
				// alignments keep them apart.
				grfx.DrawString(fullString, m_UnitTextFont, brush, m_DrawDescTextRect, strFormat);
				strFormat.LineAlignment = StringAlignment.Near;
				strFormat.Alignment = TextAlignmentDescription;
				grfx.DrawString(m_DescText, m_UnitTextFont, brush, m_DrawDescTextRect, strFormat);
			}
		}

		
		public System.Drawing.PointF StartPoint
		{
			get
			{
				return m_StartPoint;
			}
			set
			{
				if(!m_StartPoint.Equals(value))
				{
					m_StartPoint = value;			
					
				}
			}
		}

		public System.Drawing.PointF EndPoint
		{
			get
			{
				return m_EndPoint;
			}
			set
			{
				if(!m_EndPoint.Equals(value))
				{
					m_EndPoint = value;			
					
				}
			}
		}


		public double WBegin
		{
			get
			{
				return m_wBegin;
			}
			set
			{
				if(value != m_wBegin)
				{
					m_wBegin = value;
					
				}
			}
		}


		public double WEnd
		{
			get
			{
				return m_wEnd;
			}
			set
			{
				if(value != m_wEnd)
				{
					m_wEnd =value;
					
				}
			}
		}

		public RectangleF ChartArea
		{
			get
			{
				return this.m_ChartArea;
			}
			set
			{
				m_ChartArea = value;
			}
		}
		public int MaxMinorTicks
		{
			get
			{
				return this.m_nMaxMinorTicks;
			}
			set
			{
				m_nMaxMinorTicks = value;
				m_AxisCalculator.MaxMinorTicks = value;
			}
		}
		public int MaxMajorTicks
		{
			get
			{
				return m_nMaxMajorTicks;
			}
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

		
		public Color LineColor
		{
			get
			{
				return m_LineColor;
			}
			set
			{

				m_LineColor = value;

				UpdateDrawingTools();
			}
		}
		public Color TickColor
		{
			get
			{
				return m_TickColor;
			}
			set
			{

				m_TickColor = value;

				UpdateDrawingTools();
			}
		}
		public Color LabelTextColor
		{
			get
			{
				return this.m_LabelTextColor;
			}
			set
			{
				m_LabelTextColor = value;
				UpdateDrawingTools();
			}
		}

		public Color DescTextColor
		{
			get
			{
				return m_UnitTextColor;
			}
			set
			{
				this.m_UnitTextColor = value;
				UpdateDrawingTools();
			}
		}


		public float LineWidth
		{
			get
			{
				return this.m_LineWidth;		
			}

			set
			{
				m_LineWidth = value;

				UpdateDrawingTools();
			}
		}

		public float TickWidth
		{
			get
			{
				return m_TickWidth;		
			}

			set
			{
				this.m_TickWidth = value;

				UpdateDrawingTools();
			}
		}

		public RectangleF DrawAxisRect
		{
			get
			{
				return m_DrawAxisRect;
			}
			set
			{
				this.m_DrawAxisRect = value;
			}
		}
		public int MajorTickLength
		{
			get
			{
				return this.m_MajorTickLength;
			}
			set
			{
				m_MajorTickLength = value;
			}
		}	
		public int MinorTickLength
		{
			get
			{
				return m_MinorTickLength;
			}
			set
			{
				m_MinorTickLength = value;
			}
		}
		public string UnitText
		{
			get
			{
				return m_UnitText;
			}
			set
			{
				m_UnitText = value;
			}
		}
		public string DescText
		{
			get
			{
				return m_DescText;
			}
			set
			{
				m_DescText = value;
			}
		}

		public StringAlignment TextAlignmentUnit
		{
			get
			{
				return m_TextAlignmentUnit;
			}
			set
			{
				m_TextAlignmentUnit = value;
			}
		}

		public StringAlignment TextAlignmentDescription
		{
			get
			{
				return m_TextAlignmentXDescription;
			}
			set
			{
				m_TextAlignmentXDescription = value;
			}
		}
		public Font FontLabelText
		{
			get
			{
				return m_LabelTextFont;
			}
			set
			{
				m_LabelTextFont = value;
			}
		}	
		public Font FontDescText
		{
			get
			{
				return m_UnitTextFont;
			}
			set
			{
				m_UnitTextFont = value;
			}
		}	
		public EScalingType XScaling
		{
			get
			{
			return m_eScaling;
			}
			set
			{
			  m_eScaling = value;
			}
		}
		public EAxisFormat AxisFormat
		{
			get
			{
			return m_eAxisFormat;
			}
			set
			{
			  m_eAxisFormat = value;
			}
		}

		/// <summary>
		/// draws a label string into grfx, if there is enough space left in the chart area.
		/// </summary>
		/// <param name="grfx">Graphicsobject to draw x-axis</param>
		/// <param name="xWorld">the value of the marker on the axis</param>
		/// <param name="xScreen">x-position (in pixels) of the string on the axis</param>
		/// <param name="y">y-position (in pixels) of the string</param>
		protected void DrawLabel(Graphics grfx, float xWorld, float xScreen, float y)
		{
			// Convert xWorld to a string by using ToString with a localized
			// format provider.

			string outputString;

			// Invariant formatting always gives a dot as the decimal separator, which the letter
			// count below relies on.
			outputString = xWorld.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);

			// Check if there is enough space to print a label
			int numOfLetters = outputString.Replace(".", "").Length;

			// The required width is a fixed 2.7 px per character, not a measured one. For example,
			// 4 digits need 10.8 px.
			float pixelpermm = 2.7f;
			float fNeededSpace = pixelpermm *  numOfLetters;

			// Labels at or left of the chart's left edge are never drawn, and neither are labels
			// closer to the right edge than their estimated width.
			if(m_ChartArea.Left < xScreen)
			{
				if((m_ChartArea.Right- xScreen) < fNeededSpace)
				{
					return;
				}

				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Near;

				using(SolidBrush brush = new SolidBrush(LabelTextColor))
				{
					grfx.DrawString(outputString,m_LabelTextFont, (Brush) brush, xScreen, y, format);
				}
				format.Dispose();


			}
		}

		/// <summary>
		/// Both fonts are disposed here, so a font handed to FontLabelText or FontDescText must not
		/// be disposed or shared elsewhere.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			m_UnitTextFont.Dispose();
			m_LabelTextFont.Dispose();
			
			base.Dispose(disposing);
		}

	}
}
