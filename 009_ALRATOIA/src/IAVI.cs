using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA
{
	/// <summary>
	/// Reads the frames of an AVI file into image files and writes images into an AVI file.
	/// </summary>
	public interface IAVI
	{
		/// <summary>
		/// Saves every frame of aviFileName as an image file in targetFolder.
		/// </summary>
		void ExtractImages(string aviFileName, string targetFolder, ImageFormat imageFormat);
		/// <summary>
		/// Creates aviFileName with firstImage as its first frame.
		/// </summary>
		void OpenAVIFile(string aviFileName, bool isCompressed, bool holdColorPalette, double frameRate, Bitmap firstImage);
		/// <summary>
		/// Appends one frame to the file opened by OpenAVIFile.
		/// </summary>
		void AddBitmap(Bitmap imgSrc);
		/// <summary>
		/// Finishes and closes the file opened by OpenAVIFile.
		/// </summary>
		void CloseAVIFile();
	}
}
