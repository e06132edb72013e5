using System;
using System.Drawing;

namespace ALRATO.IA.Binary
{
	/// <summary>
	/// Binary erosion of a 1bpp image: the dual of BinDilatation. The background is dilated with
	/// the mirrored structure element and inverted back, so an object pixel stays only where the
	/// whole element fits into the object. SE must be square (3x3, 5x5, 7x7 etc.).
	/// </summary>
	public class BinErosion : IBinary, IProgressEvent
	{
		private byte[,] se = new byte[3,3] {{1,1,1},
											{1,1,1},
											{1,1,1}};		// Structure Element - Processing window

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

		/// <summary>
		/// Constructor without parameter, set default SE to 3x3.
		/// </summary>
		public BinErosion()
		{
		}

		/// <summary>
		/// this constructor create the SE with individual data
		/// </summary>
		public BinErosion(byte[,] se)
		{
			int N = se.GetLength(0);
			if (N != se.GetLength(1) || N < 3 || N > 25 || N%2 == 0)
				throw new System.ArgumentException();
			this.se = se;
		}

		/// <summary>
		/// Morphological operation binary erosion of the given image with the
		/// structure element of this instance.
		/// </summary>
		public Bitmap Apply(Bitmap srcImg)
		{
			if (srcImg.PixelFormat != System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
				return srcImg;

			int N = se.GetLength(0);
			byte[,] mirrored = new byte[N, N];
			for (int i = 0; i < N; i++)
				for (int j = 0; j < N; j++)
					mirrored[i, j] = se[N - 1 - i, N - 1 - j];

			IBinary not = new NOT();
			IBinary dil = new BinDilatation(mirrored);
			OnProgress("Binary image -- Erosion", "Binary - erosion", 0, 3, 0);
			Bitmap background = not.Apply(srcImg);
			OnProgress("Binary image -- Erosion", "Binary - erosion", 0, 3, 1);
			Bitmap grown = dil.Apply(background);
			OnProgress("Binary image -- Erosion", "Binary - erosion", 0, 3, 2);
			return not.Apply(grown);
		}
	}
}
