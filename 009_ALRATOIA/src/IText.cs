/*
 * Writes text onto a bitmap and returns a bitmap. The overloads add the text, a colour, a font,
 * and a position given either as a Point or as an FSTextPosition. The one-argument Set gets no
 * text, so it relies on the implementer's own state.
 */
using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Summary description for IText.
	/// </summary>
	public interface IText
	{
		Bitmap Set( Bitmap srcImg );
		Bitmap Set( Bitmap srcImg, string text, Point position );
		Bitmap Set( Bitmap srcImg, string text, FSTextPosition position );
		Bitmap Set( Bitmap srcImg, string text, Color color, Point position );
		Bitmap Set( Bitmap srcImg, string text, Color color, Font font, Point position );
		Bitmap Set( Bitmap srcImg, string text, Color color, Font font, FSTextPosition position );
	}
}
