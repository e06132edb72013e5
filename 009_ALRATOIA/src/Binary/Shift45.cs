/*
 * Runs an image through ShiftUp and then ShiftRight, both built with the pixel count given to the
 * constructor. OnProgress raises Progress only when a handler is attached.
 */
using System;

namespace ALRATO.IA.Binary
{
	/// <summary>
	/// Summary description for Shift45.
	/// </summary>
	public class Shift45 :IBinary, IProgressEvent
	{
		#region Define Events

		/// <summary>
		/// define ProgressEventHandler
		/// </summary>
		public event ProgressEventHandler Progress;

		public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
		{
			if (Progress != null)
				Progress(this, new ProgressEventArgs(modulName, progressText ,minValue, maxValue, progressValue));
		}
		#endregion
		private int countOfPixel;
		
		public Shift45(int countOfPixel)
		{
			this.countOfPixel = countOfPixel;
		}

		public System.Drawing.Bitmap Apply(System.Drawing.Bitmap srcImg)
		{
			IBinary shiftRight = new  ShiftRight(countOfPixel);
			IBinary shiftUp = new ShiftUp(countOfPixel);

			// The ShiftUp result is the input to ShiftRight, so the caller gets only the second
			// shift's bitmap.
			return  shiftRight.Apply(shiftUp.Apply(srcImg));			
		}

	}
}
