/*
 * Produces an array of ImageObject items from one source bitmap, and reports progress through the
 * Progress event and OnProgress.
 */
using System.Drawing;

namespace ALRATO.IA.Measurement
{
	/// <summary>
	/// Zusammenfassung für ImageObjectGenerator.
	/// </summary>
	public interface IImageObjectGenerator : IProgressEvent
	{
		ImageObject[] Apply( Bitmap srcImg );
		void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue);
	}
}
