/*
 * Converts one bitmap into a returned bitmap and reports progress as a minimum, maximum and
 * current value.
 */
using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IConvert.
	/// </summary>
	public interface IConvert : IProgressEvent
	{
		Bitmap Set(Bitmap img);
		void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue);
	}
}
