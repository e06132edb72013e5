using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Operation on one binary (1bpp) image.
	/// </summary>
	public interface IBinary
	{
		/// <summary>
		/// Returns the processed image of srcImg.
		/// </summary>
		Bitmap Apply(Bitmap srcImg);
	}

	/// <summary>
	/// Logical operation between two binary (1bpp) images.
	/// </summary>
	public interface IBinLogic
	{
		/// <summary>
		/// Returns the logical combination of both images.
		/// </summary>
		Bitmap Apply(Bitmap imgLeft, Bitmap imgRight);
	}
}
