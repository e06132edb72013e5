/*
 * Builds one bitmap from a jagged array of bitmap arrays, and reports progress and exceptions
 * through the inherited events and the On methods.
 */
using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IMosaic.
	/// </summary>
	public interface IMosaic : IProgressEvent, IException
	{
		Bitmap Build(Bitmap[][] imgSrc);
		void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue);
		void OnException(string modulName, string ExceptionText, int ExceptionNumber, FSException ExceptionImportance);
	}
}
