using System;

namespace ALRATO.IA.Binary
{
	/// <summary>
	/// Summary description for BinGrassFire.
	/// </summary>
	public class BinGrassFire : IBinLogic, IProgressEvent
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

		/// <summary>
		/// The default is the 3x3 full SE, which grows the region into all 8 neighbours.
		/// </summary>
		private IBinary Dil = new BinDilatation();				// Create Dilation algorithm
		private IBinLogic AND = new AND();						// Create AND algorithm

		public BinGrassFire()
		{		
		}
		
		public BinGrassFire(byte[,] se)
		{
			Dil = new BinDilatation(se);
		}
		
		public System.Drawing.Bitmap Apply(System.Drawing.Bitmap srcImg, System.Drawing.Bitmap Ignitron)
		{			
			int sum = 0;
			int sumOld = -1;

			// This is a region grow of the marker Ignitron, confined to srcImg. It stops when the
			// pixel count no longer grows. The count can only grow or stay the same, so the loop
			// ends.
			while (sum > sumOld)
			{			
				sumOld = sum;
				Ignitron = Dil.Apply(Ignitron);							// Apply Dilatation to Ignitron
				// The AND keeps growth inside srcImg's foreground. Marker pixels outside srcImg
				// are dropped in the first pass.
				Ignitron = this.AND.Apply(srcImg, Ignitron);			// Apply AND of src image and the dilatated Ignitron
				sum = BinHelper.GetPixelSum(ref Ignitron);				// Calculate sum		
			}
			return Ignitron;
		}
	}
}
