/*
 * Builds a shading matrix by averaging the input over all its frames. GenerateOutputData always
 * creates a fresh output from CreateOutputImageDescription before updating, while UpdateOutputData
 * creates one only when none exists. Sums are gathered per channel and pixel in a flat array over
 * the frames from FrameFilter, then divided by the frame count and written into the one-frame
 * output, whose channels are stored as consecutive planes.
 */
using System;
using TaldeVel;

namespace ImageProcessing
{
	/// <summary>
	/// Makes the shading matrix of a flat-field image (a uniform sample): one frame with the
	/// channels of the input, each sample the mean of that pixel over all frames of the input.
	/// </summary>
	public class ShadingMatrixGenerator : ImageToImageFilter, IDisposable
	{
		public ShadingMatrixGenerator()
		{
		}

		public override void GenerateOutputData()
		{
			// A new output on each run, so a changed input size is picked up.
			m_pOutputImage = CreateOutputImage(GetType().ToString());
			UpdateOutputData();
		}

		public override unsafe void UpdateOutputData()
		{
			if (m_pInputImage == null)
			{
				return;
			}
			if (m_pOutputImage == null)
			{
				m_pOutputImage = CreateOutputImage(GetType().ToString());
			}
			FrameFilter inputFrames = new FrameFilter();
			inputFrames.InputImage = m_pInputImage;
			long frameCount = inputFrames.GetFrameCount();
			DMImageDescription outDesc = m_pOutputImage.GetImageDescription();
			// Width and height come from the output, so every input frame is read over that size.
			ulong width = outDesc.GetDimDescription(0).NumberOfElements;
			ulong height = outDesc.GetDimDescription(1).NumberOfElements;
			// One slot per channel, row and column, channel by channel: index c * width * height +
			// y * width + x.
			double[] sums = new double[outDesc.NumberOfChannels * (int)width * (int)height];

			for (long f = 0; f < frameCount; f++)
			{
				IImage pFrame = inputFrames.GetFrame(f);
				DMImageDescription inDesc = pFrame.GetImageDescription();
				MemoryAccess inAccess = pFrame.GetMemory(false);
				if (inAccess == null)
				{
					throw new Exception("Error accessing image memory.");
				}
				byte* pIn = (byte*)inAccess.GetMemoryPtr();
				int i = 0;
				// The index runs over the input frame's channels; the write loop below walks the
				// output's channels in the same order.
				for (int c = 0; c < inDesc.NumberOfChannels; c++)
				{
					for (ulong y = 0; y < height; y++)
					{
						for (ulong x = 0; x < width; x++)
						{
							sums[i++] += ShadingCorrectionFilter.ReadSample(pIn, inDesc, c, x, y);
						}
					}
				}
				inAccess.Dispose();
				ProgressInterface.SetProgress((double)(f + 1) / frameCount);
			}

			MemoryAccess outAccess = m_pOutputImage.GetMemory(true);
			if (outAccess == null)
			{
				throw new Exception("Error accessing image memory.");
			}
			byte* pOut = (byte*)outAccess.GetMemoryPtr();
			int n = 0;
			for (int c = 0; c < outDesc.NumberOfChannels; c++)
			{
				for (ulong y = 0; y < height; y++)
				{
					for (ulong x = 0; x < width; x++)
					{
						// Mean rounded to nearest: 3 frames summing to 100 give 33; Math.Max turns
						// a zero frame count into 1, so an input without frames writes 0.
						ShadingCorrectionFilter.WriteSample(pOut, outDesc, c, x, y, (uint)(sums[n++] / Math.Max(frameCount, 1) + 0.5));
					}
				}
			}
			outAccess.Dispose();
			ProgressInterface.FinalizeProgress();
		}

		/// <summary>
		/// The first two dimensions of the input with its channels, each a plane of its own.
		/// </summary>
		protected override DMImageDescription CreateOutputImageDescription()
		{
			if (m_pInputImage == null)
			{
				return null;
			}
			DMImageDescription inDesc = m_pInputImage.GetImageDescription();
			DMImageDescription r = new DMImageDescription();
			DMDimensionDescription xDim = inDesc.GetDimDescription(0).Clone() as DMDimensionDescription;
			DMDimensionDescription yDim = inDesc.GetDimDescription(1).Clone() as DMDimensionDescription;
			// The sample width comes from channel 0 and serves every channel; 12 bits give 2
			// bytes.
			ulong bytes = (inDesc.GetChannelDescription(0).Resolution + 7) / 8;
			xDim.MemoryIncrement.BytesInc = bytes;
			yDim.MemoryIncrement.BytesInc = bytes * xDim.NumberOfElements;
			r.AddDimDescription(xDim, true);
			r.AddDimDescription(yDim, true);
			for (int c = 0; c < inDesc.NumberOfChannels; c++)
			{
				DMChannelDescription chan = inDesc.GetChannelDescription(c).Clone() as DMChannelDescription;
				// Channel c starts after c full planes; 512 x 512 samples of 2 bytes put channel 1
				// at 524288.
				chan.MemoryOffset.BytesInc = (ulong)c * yDim.MemoryIncrement.BytesInc * yDim.NumberOfElements;
				r.AddChannelDescription(chan, true);
			}
			return r;
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
