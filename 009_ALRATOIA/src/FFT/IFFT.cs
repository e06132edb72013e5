/*
 * Contract for a forward and backward bitmap transform that reports progress and exceptions.
 * Backward and both part getters take no image, so they can only return results from state the
 * implementer keeps.
 */
using System.Drawing;

namespace ALRATO.IA.FFT
{
	/// <summary>
	/// Zusammenfassung für IFFT.
	/// </summary>
	public interface IFFT : IProgressEvent, IException
	{
		void Forward( Bitmap img );
		Bitmap Backward();
		Bitmap GetFFTRealPart();
		Bitmap GetFFTImaginaryPart();
		void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue);
		void OnException(string modulName, string ExceptionText, int ExceptionNumber, FSException ExceptionImportance);
	}
}
