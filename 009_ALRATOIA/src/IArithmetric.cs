using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Arithmetic between two images of equal size.
	/// </summary>
	public interface IArithmetric
	{
		/// <summary>
		/// Returns a new image computed from imgLeft and imgRight.
		/// </summary>
		Bitmap Calc(Bitmap imgLeft, Bitmap imgRight);
		/// <summary>
		/// Writes the result of imgLeft and imgRight into imgLeft.
		/// </summary>
		void Insert(ref Bitmap imgLeft, Bitmap imgRight);
	}
}
