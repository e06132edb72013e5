/*
 * Draws onto a bitmap between two points, inside one or more Rect areas, or along freeManCode
 * steps from a start point. Overloads that return a Bitmap hand back a result, while the ref
 * overloads may replace the caller's variable.
 */
using System.Drawing;


namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IPaint.
	/// </summary>
	public interface IPaint
	{
		Bitmap Apply(Bitmap srcImg, Point startPosition, Point endPosition);
		void Apply(ref Bitmap srcImg, Point startPosition, Point endPosition);

		Bitmap Apply(Bitmap srcImg, Rect rect);
		void Apply(ref Bitmap srcImg, Rect rect);
		void Apply(ref Bitmap srcImg, Rect[] rect);
		void Apply(ref Bitmap srcImg, Point startPosition, int[] freeManCode);
	}
}
