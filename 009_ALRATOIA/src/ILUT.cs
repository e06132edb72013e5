using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für ILUT.
	/// </summary>
	public interface ILUT
	{
		/// <summary>
		/// Maps every pixel of img through the lookup table.
		/// </summary>
		Bitmap Set(Bitmap img);
		/// <summary>
		/// Renders the table itself as an image of the given size and direction.
		/// </summary>
		Bitmap GetLUTImage(ZalvaTor direction, int size);
	}
}
