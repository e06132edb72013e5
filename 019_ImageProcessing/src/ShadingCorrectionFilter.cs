/*
 * Corrects uneven illumination of an image with a shading matrix image. The ShadingMatrix setter
 * stores the matrix and signals a parameter change. UpdateOutputData first finds the largest
 * sample of each matrix channel over its first frame, then walks the input frame by frame through
 * FrameFilter. It divides each sample by the matrix value at the same pixel, scales by that
 * channel maximum and writes the result into the output. ReadSample and WriteSample, also used by
 * other filters, address one sample of a frame by the channel offset plus the x and y byte
 * increments.
 */
using System;
using TaldeVel;

namespace ImageProcessing
{
	/// <summary>
	/// Flat-field correction: every sample is divided by the share of light its pixel got, that is
	/// by the value of the shading matrix at the pixel over the largest value of the matrix's
	/// channel (the matrix channel of the same number, or its last channel). Results above the
	/// full scale are cut to it. Without a matrix the output is the input.
	/// </summary>
	public class ShadingCorrectionFilter : ImageToImageFilter, IDisposable
	{
		private DMImage m_ShadingMatrix = null;

		public ShadingCorrectionFilter()
		{
		}

		public DMImage ShadingMatrix
		{
			get { return m_ShadingMatrix; }
			set
			{
				m_ShadingMatrix = value;
				// Runs on every assignment, including null or the same matrix again.
				InvokeParametersChanged(this);
			}
		}

		public override void GenerateOutputData()
		{
			UpdateOutputData();
		}

		public override unsafe void UpdateOutputData()
		{
			FrameFilter inputFrames;
			FrameFilter outputFrames;
			long frameCount;

			// With no input or no matrix, the output is the input object itself, not a copy.
			if (m_pInputImage == null || m_ShadingMatrix == null)
			{
				m_pOutputImage = m_pInputImage;
				return;
			}
			// A new output is made when there is none, when the input was passed through as output
			// before, or when its description no longer matches; otherwise the old output buffer
			// is reused.
			if (m_pOutputImage == null || m_pOutputImage == m_pInputImage || !m_pOutputImage.GetImageDescription().Equals(OutputImageDescription))
			{
				m_pOutputImage = CreateOutputImage(GetType().ToString());
			}

			DMImageDescription shadingDesc = m_ShadingMatrix.GetImageDescription();
			MemoryAccess shadingAccess = m_ShadingMatrix.GetMemory(false);
			if (shadingAccess == null)
			{
				throw new Exception("Error accessing image memory.");
			}
			byte* pShading = (byte*)shadingAccess.GetMemoryPtr();
			double[] shadingMax = new double[shadingDesc.NumberOfChannels];
			for (int c = 0; c < shadingMax.Length; c++)
			{
				// Starting at 1 keeps the maximum positive, so an all-zero matrix channel never
				// leads to a division by zero.
				shadingMax[c] = 1;
				// Only x and y are scanned, so only the matrix's first frame counts.
				for (ulong y = 0; y < shadingDesc.GetDimDescription(1).NumberOfElements; y++)
				{
					for (ulong x = 0; x < shadingDesc.GetDimDescription(0).NumberOfElements; x++)
					{
						shadingMax[c] = Math.Max(shadingMax[c], ReadSample(pShading, shadingDesc, c, x, y));
					}
				}
			}

			inputFrames = new FrameFilter();
			inputFrames.InputImage = m_pInputImage;
			outputFrames = new FrameFilter();
			outputFrames.InputImage = m_pOutputImage;
			frameCount = inputFrames.GetFrameCount();
			for (long f = 0; f < frameCount; f++)
			{
				// Cancellation is checked once per frame; after a cancel, later frames of the
				// output are left unwritten.
				PerformAdditionalCancelTest();
				if (StopExecution)
				{
					break;
				}
				IImage pInputFrame = inputFrames.GetFrame(f);
				IImage pOutputFrame = outputFrames.GetFrame(f);
				DMImageDescription inDesc = pInputFrame.GetImageDescription();
				DMImageDescription outDesc = pOutputFrame.GetImageDescription();
				MemoryAccess inAccess = pInputFrame.GetMemory(false);
				MemoryAccess outAccess = pOutputFrame.GetMemory(true);
				if (inAccess == null || outAccess == null)
				{
					throw new Exception("Error accessing image memory.");
				}
				byte* pIn = (byte*)inAccess.GetMemoryPtr();
				byte* pOut = (byte*)outAccess.GetMemoryPtr();
				ulong width = inDesc.GetDimDescription(0).NumberOfElements;
				ulong height = inDesc.GetDimDescription(1).NumberOfElements;
				for (int c = 0; c < inDesc.NumberOfChannels; c++)
				{
					// Input channels beyond the matrix's channel count use its last channel; a
					// 3-channel input with a 1-channel matrix uses matrix channel 0 for all three.
					int sc = Math.Min(c, shadingDesc.NumberOfChannels - 1);
					double fullScale = (1 << (int)inDesc.GetChannelDescription(c).Resolution) - 1;
					for (ulong y = 0; y < height; y++)
					{
						for (ulong x = 0; x < width; x++)
						{
							double shade = 1;
							// Pixels beyond the matrix's extent keep shade 1, so they are
							// multiplied by the channel maximum.
							if (x < shadingDesc.GetDimDescription(0).NumberOfElements && y < shadingDesc.GetDimDescription(1).NumberOfElements)
							{
								shade = ReadSample(pShading, shadingDesc, sc, x, y);
							}
							// A zero in the matrix is replaced by the maximum, so that pixel keeps
							// its value.
							if (shade <= 0)
							{
								shade = shadingMax[sc];
							}
							// Example: maximum 4000, shade 2000 and input 1000 give 2000; a pixel
							// that got half the light is doubled.
							double value = ReadSample(pIn, inDesc, c, x, y) * shadingMax[sc] / shade;
							// Cut to full scale and rounded; 12-bit results above 4095 become
							// 4095.
							WriteSample(pOut, outDesc, c, x, y, (uint)(Math.Min(value, fullScale) + 0.5));
						}
					}
				}
				inAccess.Dispose();
				outAccess.Dispose();
				ProgressInterface.SetProgress((double)(f + 1) / frameCount);
			}
			shadingAccess.Dispose();
			ProgressInterface.FinalizeProgress();
		}

		internal static unsafe double ReadSample(byte* pBase, DMImageDescription desc, int channel, ulong x, ulong y)
		{
			DMChannelDescription chan = desc.GetChannelDescription(channel);
			// Sample address: channel offset plus x and y times their byte increments; higher
			// dimensions are never added, so only the first frame of the given buffer is reached.
			byte* p = pBase + (long)(chan.MemoryOffset.BytesInc + x * desc.GetDimDescription(0).MemoryIncrement.BytesInc + y * desc.GetDimDescription(1).MemoryIncrement.BytesInc);
			// Samples of up to 8 bits are one byte; wider ones are read as 16 bits and masked to
			// the resolution, so a 12-bit channel keeps its low 12 bits.
			if (chan.Resolution <= 8)
			{
				return *p;
			}
			return *(ushort*)p & ((1 << (int)chan.Resolution) - 1);
		}

		internal static unsafe void WriteSample(byte* pBase, DMImageDescription desc, int channel, ulong x, ulong y, uint value)
		{
			DMChannelDescription chan = desc.GetChannelDescription(channel);
			byte* p = pBase + (long)(chan.MemoryOffset.BytesInc + x * desc.GetDimDescription(0).MemoryIncrement.BytesInc + y * desc.GetDimDescription(1).MemoryIncrement.BytesInc);
			// Same address and width choice as ReadSample; the value is not masked, only cut to
			// the byte or 16-bit type.
			if (chan.Resolution <= 8)
			{
				*p = (byte)value;
			}
			else
			{
				*(ushort*)p = (ushort)value;
			}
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
