using System.Drawing;

namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IGenerator.
	/// </summary>
	public interface IGenerator
	{
		/// <summary>
		/// Creates a width by height bitmap filled with BackGroundColor.
		/// </summary>
		Bitmap Generate(int width, int height, byte BackGroundColor);
	}
}
