/*
 * Turns one bitmap into a returned bitmap, and reports failures through the Exception event and
 * OnException.
 */
using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IVisualisation.
	/// </summary>
	public interface IVisualisation : IException
	{
		Bitmap Get(Bitmap img);
		void OnException(string modulName, string ExceptionText, int ExceptionNumber, FSException ExceptionImportance);
	}
}
