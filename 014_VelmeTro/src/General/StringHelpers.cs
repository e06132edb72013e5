using System;
using System.Drawing;

namespace VelmeTro.General
{
	/// <summary>
	/// Text helpers for painting controls.
	/// </summary>
	public class StringHelpers
	{
		private const string c_Ellipsis = "...";

		/// <summary>
		/// The text cut at the end and ended with "..." so that it fits into maxWidth pixels;
		/// the text itself when it fits, "..." alone when not even one character does.
		/// </summary>
		public static string TruncateString(string text, int maxWidth, Graphics g, Font font)
		{
			if (string.IsNullOrEmpty(text) || g.MeasureString(text, font).Width <= maxWidth)
				return text;
			int length = text.Length;
			while (length > 0)
			{
				string candidate = text.Substring(0, length) + c_Ellipsis;
				if (g.MeasureString(candidate, font).Width <= maxWidth)
					return candidate;
				length--;
			}
			return c_Ellipsis;
		}

		/// <summary>
		/// The horizontal part of a content alignment: left, centre or right.
		/// </summary>
		public static StringAlignment ConvertContentAlignmentToHorizontalStringAlignment(ContentAlignment alignment)
		{
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					return StringAlignment.Near;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					return StringAlignment.Far;
			}
			return StringAlignment.Center;
		}

		/// <summary>
		/// The vertical part of a content alignment: top, middle or bottom.
		/// </summary>
		public static StringAlignment ConvertContentAlignmentToVerticalStringAlignment(ContentAlignment alignment)
		{
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					return StringAlignment.Near;
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					return StringAlignment.Far;
			}
			return StringAlignment.Center;
		}
	}
}
