using System;
using TaldeVel;
using CommonDataStructures.ROIs;

namespace Quantification
{
	/// <summary>
	/// Evaluates the intensities of one channel of a frame: the first two dimensions of the input
	/// image, all of it unless a derived class names the pixel runs to take.
	/// </summary>
	public class ImageEvaluator
	{
		protected IImage m_InputImage = null;
		protected uint m_ChannelNumber = 0;
		protected double m_PercentileTopCut = 0;
		/// <summary>
		/// An image of the same frame size whose channels divide the samples (flat-field
		/// correction); each of its values counts relative to the largest value of its channel.
		/// </summary>
		protected DMImage m_ShadingMatrix = null;

		public ImageEvaluator()
		{
		}

		public IImage InputImage
		{
			get { return m_InputImage; }
			set { m_InputImage = value; OnInputImageChanged(); }
		}

		public uint ChannelNumber
		{
			get { return m_ChannelNumber; }
			set { m_ChannelNumber = value; }
		}

		/// <summary>
		/// Percentage of the brightest pixels that Max leaves out, e.g. 1 takes the value below
		/// which 99 percent of the pixels lie. 0 gives the true maximum.
		/// </summary>
		public double PercentileTopCut
		{
			get { return m_PercentileTopCut; }
			set { m_PercentileTopCut = value; }
		}

		protected virtual void OnInputImageChanged()
		{
		}

		/// <summary>
		/// The runs of pixels to evaluate: here one run per line of the whole frame.
		/// </summary>
		protected virtual PixelRun[] GetRunTable()
		{
			DMImageDescription desc = m_InputImage.GetImageDescription();
			DMDimensionDescription xDim = desc.GetDimDescription(0);
			DMDimensionDescription yDim = desc.GetDimDescription(1);
			PixelRun[] runs = new PixelRun[(int)yDim.NumberOfElements];
			for (int y = 0; y < runs.Length; y++)
			{
				runs[y].Start = new System.Drawing.Point(0, y);
				runs[y].MemOffset = (ulong)y * yDim.MemoryIncrement.BytesInc;
				runs[y].RunLength = (ushort)xDim.NumberOfElements;
			}
			return runs;
		}

		/// <summary>
		/// Statistics of channel ChannelNumber over the runs of GetRunTable. Without an input image
		/// all values are 0.
		/// </summary>
		public unsafe ROIStatistics GetStatistics()
		{
			ROIStatistics stat = new ROIStatistics();
			if (m_InputImage == null)
			{
				return stat;
			}

			DMImageDescription desc = m_InputImage.GetImageDescription();
			DMDimensionDescription xDim = desc.GetDimDescription(0);
			DMDimensionDescription yDim = desc.GetDimDescription(1);
			DMChannelDescription channel = desc.GetChannelDescription((int)m_ChannelNumber);
			uint resolution = channel.Resolution;
			int mask = (1 << (int)resolution) - 1;
			long[] histogram = new long[mask + 1];
			PixelRun[] runs = GetRunTable();
			double sumSquares = 0;

			MemoryAccess memory = m_InputImage.GetMemory(false);
			MemoryAccess shadingMemory = null;
			DMImageDescription shadingDesc = null;
			double shadingMax = 1;
			if (memory == null)
			{
				throw new Exception("Error accessing image memory.");
			}
			if (m_ShadingMatrix != null)
			{
				shadingDesc = m_ShadingMatrix.GetImageDescription();
				shadingMemory = m_ShadingMatrix.GetMemory(false);
				shadingMax = GetShadingMaximum(shadingMemory, shadingDesc);
			}
			try
			{
				byte* data = (byte*)memory.GetMemoryPtr() + (long)channel.MemoryOffset.BytesInc;
				stat.Min = double.MaxValue;
				stat.Max = double.MinValue;
				foreach (PixelRun run in runs)
				{
					byte* p = data + (long)run.MemOffset;
					for (int i = 0; i < run.RunLength; i++)
					{
						double value = (resolution <= 8) ? *p : (*(ushort*)p & mask);
						if (shadingMemory != null)
						{
							value = value * shadingMax / GetShadingValue(shadingMemory, shadingDesc, run.Start.X + i, run.Start.Y);
						}
						int bin = (int)Math.Min(Math.Max(value, 0), mask);
						histogram[bin]++;
						stat.PixelCount++;
						stat.PixelSum += value;
						sumSquares += value * value;
						if (value < stat.Min)
							stat.Min = value;
						if (value > stat.Max)
							stat.Max = value;
						p += (long)xDim.MemoryIncrement.BytesInc;
					}
				}
			}
			finally
			{
				memory.Dispose();
				if (shadingMemory != null)
					shadingMemory.Dispose();
			}

			if (stat.PixelCount == 0)
			{
				stat.Min = 0;
				stat.Max = 0;
				return stat;
			}
			stat.MeanValue = stat.PixelSum / stat.PixelCount;
			stat.StandardDeviation = Math.Sqrt(Math.Max(0, sumSquares / stat.PixelCount - stat.MeanValue * stat.MeanValue));
			stat.Area = stat.PixelCount * GetPixelSize(xDim) * GetPixelSize(yDim);

			if (m_PercentileTopCut > 0)
			{
				// Walks down from the top bin until the cut share of the pixels is passed.
				double cut = stat.PixelCount * m_PercentileTopCut / 100.0;
				double above = 0;
				for (int bin = mask; bin >= 0; bin--)
				{
					above += histogram[bin];
					if (above > cut)
					{
						stat.Max = Math.Min(stat.Max, bin);
						break;
					}
				}
			}
			return stat;
		}

		/// <summary>
		/// Distance between two neighbouring elements; Length spans NumberOfElements - 1 steps.
		/// </summary>
		private static double GetPixelSize(DMDimensionDescription dim)
		{
			if (dim.NumberOfElements < 2)
				return 1;
			return Math.Abs(dim.Length) / (dim.NumberOfElements - 1);
		}

		private unsafe double GetShadingValue(MemoryAccess memory, DMImageDescription desc, int x, int y)
		{
			int c = Math.Min((int)m_ChannelNumber, desc.NumberOfChannels - 1);
			DMChannelDescription channel = desc.GetChannelDescription(c);
			byte* p = (byte*)memory.GetMemoryPtr() + (long)(channel.MemoryOffset.BytesInc
				+ (ulong)x * desc.GetDimDescription(0).MemoryIncrement.BytesInc
				+ (ulong)y * desc.GetDimDescription(1).MemoryIncrement.BytesInc);
			double value = (channel.Resolution <= 8) ? *p : *(ushort*)p;
			return value > 0 ? value : 1;
		}

		private unsafe double GetShadingMaximum(MemoryAccess memory, DMImageDescription desc)
		{
			double max = 1;
			int width = (int)desc.GetDimDescription(0).NumberOfElements;
			int height = (int)desc.GetDimDescription(1).NumberOfElements;
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					max = Math.Max(max, GetShadingValue(memory, desc, x, y));
				}
			}
			return max;
		}
	}
}
