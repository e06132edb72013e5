/*
 * Turns a source bitmap into a returned bitmap, and exposes a Progress event with an OnProgress
 * method.
 */
using System.Drawing;

namespace ALRATO.IA.Threshold
{
	/// <summary>
	/// Zusammenfassung für IThreshold.
	/// </summary>
	public interface IThreshold : IProgressEvent
	{
		Bitmap Apply(Bitmap imgSrc);
		void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue);
	}
}
