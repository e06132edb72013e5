/*
 * Splits a number of seconds into hours, minutes, whole seconds and milliseconds. It does this by
 * formatting the number as text and splitting it at the decimal sign. The static CalcTime method
 * is the only place the fields are set.
 */
using System;

namespace CommonDataStructures.Mathematics
{
	public class LMSTimeCalculator
	{
		protected int m_Hour;
		protected int m_Minutes;
		protected int m_Seconds;
		protected int m_MilliSeconds;
		protected int m_Hundres;
		public LMSTimeCalculator()
		{

		}
		static public LMSTimeCalculator CalcTime(double dSeconds)
		{
			LMSTimeCalculator time = new LMSTimeCalculator();

			// Up to fifteen decimals are kept and trailing zeros are dropped, so a whole number
			// gives a single part. The decimal sign follows the current culture, so both '.' and
			// ',' are used as delimiters.
			string firstNumber = dSeconds.ToString("0.###############");
			string[] numbers = null;
			double seconds = 0;
			double subSeconds = 0;
			double rest;
			string delim = ".,";
			char[] delimit = delim.ToCharArray();
			numbers = firstNumber.Split(delimit);
			if (numbers == null) return time;


			seconds = System.Convert.ToDouble(numbers[0]);
			if (numbers.GetLength(0) > 1)
			{
				subSeconds = System.Convert.ToDouble(numbers[1]);
			}

			// Calculate new values
			time.m_Hour = (int)(seconds / 3600);
			rest = seconds - time.m_Hour * 3600;
			time.m_Minutes = (int)(rest / 60);
			rest = rest - (time.m_Minutes * 60);
			time.m_Seconds = (int)rest;
			// calculate fractional seconds and reduce to interval [0,1000]
			double digits = numbers.GetLength(0) > 1 ? numbers[1].Length : 0;
			// Dividing by ten to the number of fraction digits keeps leading zeros. For example,
			// 3725.05 splits into "3725" and "05", so 5 × 10^-2 gives 0.05 s, which is 50 ms; 3725
			// itself gives 1 h, 2 min and 5 s.
			subSeconds = subSeconds * System.Math.Pow(10, (-digits));
			// The cast truncates, so any time below a millisecond is dropped.
			time.m_MilliSeconds = (int)(subSeconds * System.Math.Pow(10,3));
			return time;
		}
		public int Hour
		{
			get
			{
				return m_Hour;
			}
		}
		public int Minutes
		{
			get
			{
				return m_Minutes;
			}
		}
		public int Seconds
		{
			get
			{
				return m_Seconds;
			}
		}
		public int MilliSeconds
		{
			get
			{
				return m_MilliSeconds;
			}
		}
		public int SecondsPerHundred
		{
			get
			{
				return m_Hundres;
			}
		}
	}
}
