/*
 * Converts between a bitmap and a two-dimensional float matrix in both directions, and reports
 * progress and exceptions.
 */
using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IHRI.
	/// </summary>
	public interface IHRI : IProgressEvent, IException
	{
		/// <summary>
		/// Both conversions take their argument by ref, so an implementation may replace the
		/// caller's variable itself.
		/// </summary>
		float[,] ImageToMatrix(ref Bitmap srcImg);
		Bitmap MatrixToImage(ref float[,] srcMatrix);
		void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue);
		void OnException(string modulName, string ExceptionText, int ExceptionNumber, FSException ExceptionImportance);
	}
}
