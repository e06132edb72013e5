using System.Drawing;


namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IChannel.
	/// </summary>
	public interface IChannel
	{
		/// <summary>
		/// Writes insertIm into the given channel of srcImg and returns the result.
		/// </summary>
		Bitmap Set(Bitmap srcImg, Bitmap insertIm, FSColor Channel);
		/// <summary>
		/// Extracts the given channel of srcImg as its own bitmap.
		/// </summary>
		Bitmap Get(Bitmap srcImg, FSColor Channel);
	}
}
