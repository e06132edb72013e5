using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IImageProcess.
	/// </summary>
	public interface IImageProcess
	{
		/// <summary>
		/// Applies one processing step and returns the resulting image.
		/// </summary>
		Bitmap Apply(Bitmap img);
	}
}
