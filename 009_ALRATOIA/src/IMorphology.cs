using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Summary description for IMorphology.
	/// </summary>
	public interface IMorphology
	{
		/// <summary>
		/// Returns img after one morphological operation.
		/// </summary>
		Bitmap Set(Bitmap img);
	}
}
