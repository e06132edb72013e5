using System;
using CommonDataStructures;

namespace ChartControl
{
	/// <summary>
	/// Calculates major and minor axis steps, depending on the minimum,
	/// maximum, pixel length and major and minor steps.
	/// </summary>
	public class ChartAxisCalculator
	{
		/// <summary>
		/// Number of small graduations
		/// </summary>
		protected int m_nSmallTickCount;
		/// <summary>
		/// Number of large graduations
		/// </summary>
		protected int m_nLargeTickCount;
		/// <summary>
		/// Maximum number of minor intermediates
		/// </summary>
		protected int m_nMaxMinorTicks;
		/// <summary>
		/// Maximum number for major intermediates
		/// </summary>
		protected int m_nMaxMajorTicks;

		/// <summary>
		/// Major axis step size
		/// </summary>
		protected double m_nLargeSteps;
		/// <summary>
		/// Minor axis step size
		/// </summary>
		protected double m_nSmallSteps;

		/// <summary>
		/// World coordinate distance between small ticks
		/// </summary>
		protected double m_dSmallWorldTickInterval;
		/// <summary>
		/// World coordinate distance between large ticks
		/// </summary>
		protected double m_dLargeWorldTickInterval;

		/// <summary>
		/// Pixel distance between large ticks
		/// </summary>
		protected double m_dLargePixelInterval;
		/// <summary>
		/// Pixel distance between small ticks
		/// </summary>
		protected double m_dSmallPixelInterval;

		/// <summary>
		/// Length of chart control
		/// </summary>
		protected double m_dVisibleWidth=-1;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ChartAxisCalculator()
		{
			m_nMaxMajorTicks=12;
			m_nMaxMinorTicks=5;
			
			m_nLargeTickCount=10;
			// Default small count is 10 large ticks times 5 minor per large, so 50.
			m_nSmallTickCount=m_nLargeTickCount*m_nMaxMinorTicks;
			
			m_dSmallWorldTickInterval=0;
			m_dLargeWorldTickInterval=0;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public ChartAxisCalculator(ChartAxisCalculator axisCalculator)
		{
			m_nSmallTickCount=axisCalculator.m_nSmallTickCount;
			m_nLargeTickCount=axisCalculator.m_nLargeTickCount;
			m_nMaxMinorTicks=axisCalculator.m_nMaxMinorTicks;
			m_nMaxMajorTicks=axisCalculator.m_nMaxMajorTicks;

			m_nLargeSteps=axisCalculator.m_nLargeSteps;
			m_nSmallSteps=axisCalculator.m_nSmallSteps;

			m_dSmallWorldTickInterval=axisCalculator.m_dSmallWorldTickInterval;
			m_dLargeWorldTickInterval=axisCalculator.m_dLargeWorldTickInterval;
			m_dLargePixelInterval=axisCalculator.m_dLargePixelInterval;
			m_dSmallPixelInterval=axisCalculator.m_dSmallPixelInterval;

			m_dVisibleWidth=axisCalculator.m_dVisibleWidth;
		}

		/// <summary>
		/// Calculates the axis steps
		/// </summary>
		public virtual bool CalculateIntermediates(double dMin,double dMax,float Length)
		{
			// Returns false when dMin >= dMax, including a zero-width range. All earlier results
			// are then kept unchanged.
			if(dMin>=dMax)
				return false;

			double dAbsLength=System.Math.Abs(Length);
			double dMinimum=dMax-dMin;
			double	dRawStep=0;
			double	dSmallRawStep=0;
			double  dLargeStep=0;
			double  dSmallStep=0;
			double dTestDivide=1;
            int nMaxMajor = m_nMaxMajorTicks;

			// With a positive VisibleWidth, the span is scaled to the visible part. For span 100,
			// Length 800 and VisibleWidth 400, it becomes 50. The default -1 skips this step.
			if(m_dVisibleWidth>0)dTestDivide=(double)dAbsLength/(double)m_dVisibleWidth;
			dMinimum/=dTestDivide;

			double  exponent=0;
			m_nLargeTickCount=0;
			m_nSmallTickCount=0;

			exponent=System.Math.Log10(dMinimum);
			exponent=System.Math.Floor(exponent);

			// Spans below 1 are cut to three significant digits, for example 0.012345 becomes
			// 0.0123.
			if (exponent<0)
			{
				dMinimum=dMinimum*System.Math.Pow(10,-exponent);
				dMinimum=System.Math.Round(dMinimum,2);
				dMinimum=dMinimum*System.Math.Pow(10,exponent);
			}
		
			double exponent2=0;
			// The raw step is normalized into [1,10) and rounded up to 1, 2, 5 or 10. For span 100
			// and 12 major ticks, 8.33 becomes 10. That gives a large interval of 10 and a small
			// interval of 10/5 = 2.
			dRawStep=dMinimum/nMaxMajor;

			exponent2=System.Math.Floor(System.Math.Log10(dRawStep));
			dRawStep*=System.Math.Pow(10,-exponent2);

			if (dRawStep<=1)
			{
				dRawStep=1;
				dSmallRawStep=(1.0/m_nMaxMinorTicks);
			}
			else if (dRawStep<=2)
			{
				dRawStep=2;
				dSmallRawStep=(2.0/m_nMaxMinorTicks);
			}
			else if (dRawStep<=5)
			{
				dRawStep=5;
				dSmallRawStep=(5.0/m_nMaxMinorTicks);
			}
			else
			{
				dRawStep=10;
				dSmallRawStep=(10.0/m_nMaxMinorTicks);
			}

			dLargeStep=(dMinimum/(dRawStep*System.Math.Pow(10,exponent2)));
			m_nLargeSteps=dLargeStep;

			dSmallStep=(dMinimum/(dSmallRawStep*System.Math.Pow(10,exponent2)));
			m_nSmallSteps=dSmallStep;

			// The cast truncates, and +1 counts the starting tick. Span 100 with interval 10 gives
			// 11 large and 51 small ticks.
			m_nLargeTickCount=((int)dLargeStep +1);
			m_dLargeWorldTickInterval=(dRawStep*System.Math.Pow(10,exponent2));
			m_dSmallWorldTickInterval=(dSmallRawStep*System.Math.Pow(10,exponent2));

			m_nSmallTickCount=((int)dSmallStep +1);

			// dRatio is 1 unless VisibleWidth scaled the span. In the example above, 0.5 times 800
			// leaves 400 pixels to split between ticks.
			double dRatio=(dMinimum/(dMax-dMin));
			m_dLargePixelInterval=(dAbsLength*dRatio)/dLargeStep;
			m_dSmallPixelInterval=(dAbsLength*dRatio)/dSmallStep;

			return true;
		}


		/// <summary>
		/// Maximum number of small axis steps
		/// </summary>
		public int MaxMinorTicks
		{
			set{m_nMaxMinorTicks=value;}
			get{return m_nMaxMinorTicks;}
		}

		/// <summary>
		/// Maximum number of large axis steps
		/// </summary>
		public int MaxMajorTicks
		{
			set{m_nMaxMajorTicks=value;}
			get{return m_nMaxMajorTicks;}
		}

		/// <summary>
		/// Number of large axis steps
		/// </summary>
		public int LargeTickCount
		{
			set{m_nLargeTickCount=value;}
			get{return m_nLargeTickCount;}
		}
		/// <summary>
		/// Number of small axis steps
		/// </summary>
		public int SmallTickCount
		{
			set{m_nSmallTickCount=value;}
			get{return m_nSmallTickCount;}
		}

		/// <summary>
		/// World coordinate distance between two small axis steps
		/// </summary>
		public double SmallWorldTickInterval{
			get{return m_dSmallWorldTickInterval;}
		}
		/// <summary>
		/// World coordinate distance between two large axis steps
		/// </summary>
		public double LargeWorldTickInterval{
			get{return m_dLargeWorldTickInterval;}
		}

		/// <summary>
		/// Length of chart control
		/// </summary>
		public double VisibleWidth
		{
			get{return m_dVisibleWidth;}
			set{m_dVisibleWidth=value;}
		}
	}
}
