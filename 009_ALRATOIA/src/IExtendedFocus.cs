/*
 * Builds one bitmap from an array of source bitmaps, and reports progress and exceptions through
 * the inherited events and the two On methods.
 */
using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IExtendedFocus.
	/// </summary>
	public interface IExtendedFocus : IProgressEvent, IException
	{
		Bitmap Build(Bitmap[] imgSrc);
		void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue);
		void OnException(string modulName, string ExceptionText, int ExceptionNumber, FSException ExceptionImportance);
	}
}
