using System;
using System.Drawing;

namespace VelmeTro.General
{
	/// <summary>
	/// A base colour from which lighter (positive steps) and darker (negative steps) shades are
	/// taken. A step adds the same amount to red, green and blue, limited to 0..255; alpha stays.
	/// </summary>
	public class RALVONOColorRange
	{
		private Color m_BaseColor;

		public RALVONOColorRange(Color baseColor)
		{
			m_BaseColor = baseColor;
		}

		public Color BaseColor
		{
			get { return m_BaseColor; }
		}

		/// <summary>
		/// The base colour shifted by step; always counted from the base, never cumulative.
		/// </summary>
		public Color Lighten(int step)
		{
			return Lighten(m_BaseColor, step);
		}

		public static Color Lighten(Color color, int step)
		{
			return Color.FromArgb(color.A, Limit(color.R + step), Limit(color.G + step), Limit(color.B + step));
		}

		private static int Limit(int value)
		{
			return Math.Max(0, Math.Min(255, value));
		}
	}
}
