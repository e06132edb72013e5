using System;

namespace Quantification
{
	/// <summary>
	/// Intensity statistics of one channel over the pixels of a region (or a whole frame).
	/// Intensities are raw sample values; Area is in the square of the unit of the image's x and y
	/// lengths.
	/// </summary>
	public class ROIStatistics
	{
		public double PixelCount = 0;
		public double PixelSum = 0;
		public double MeanValue = 0;
		public double StandardDeviation = 0;
		public double Min = 0;
		public double Max = 0;
		public double Area = 0;

		public ROIStatistics()
		{
		}
	}
}
