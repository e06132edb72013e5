using System;
using System.Drawing;

namespace ALRATO.IA.Visualisation
{
	/// <summary>
	/// Summary description for FlipImage.
	/// </summary>
	public class FlipImage : IVisualisation, IException
	{
		/// <summary>
		/// define ExceptionEventHandler
		/// </summary>
		public event ExceptionEventHandler			Exception;
		/// <summary>
		/// generate ExceotionEvent 
		/// </summary>
		/// <param name="modulName"></param>
		/// <param name="ExceptionText"></param>
		/// <param name="ExceptionNumber"></param>
		/// <param name="ExceptionImportance"></param>
		public void OnException(string modulName, string ExceptionText, int ExceptionNumber, FSException ExceptionImportance)
		{
			if (Exception != null)
				Exception(this, new ExceptionEventArgs(modulName, ExceptionText ,ExceptionNumber, ExceptionImportance));
		}
		private RotateFlipType FlipType = RotateFlipType.RotateNoneFlipX;	// Flip type
		public FlipImage()
		{
		}
		/// <summary>
		/// Class for Mirroring an object
		/// </summary>
		/// <param name="FlipType">RotateFlipType parameter, looking for usage in MSNDotNet documentation</param>
		public FlipImage(RotateFlipType FlipType)
		{
			this.FlipType = FlipType;
		}
		#region IVisualisation Members

		/// <summary>
		/// Mirror specific image in place.
		/// </summary>
		/// <param name="img">image to mirror</param>
		/// <returns></returns>
		public Bitmap Get(Bitmap img)
		{
			// The input bitmap itself is changed and returned. Callers that still need the
			// original must clone it first.
			img.RotateFlip(FlipType);		// Rotate bitmap
			return img;
		}

		#endregion
	}
}
