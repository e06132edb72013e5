/*
 * Computes a per-pixel ratio of two channels and writes it as a single-channel image.
 * UpdateOutputData first aligns the input channels with PixelShiftFilter. If rescale is set,
 * ScaleFrame scans the first frame to find the ratio range and stores it in the parameters.
 * ProcessFrame then maps every frame's ratios into that range. CreateOutputImageDescription copies
 * the same ScaleMin/ScaleMax into the output channel's Min/Max, so scaling must finish before the
 * output description is built.
 */
using System;
using System.Drawing;
using TaldeVel;

namespace ImageProcessing
{
	public class RatioFilter: ImageToImageFilter, IDisposable
	{
		/// <summary>
		/// Settings for one ratio computation; the filter only ever holds and hands out copies of
		/// it.
		/// </summary>
		public class ParameterSet: ICloneable
		{
			/// <summary>
			/// Index 0 is subtracted from channel1 and index 1 from channel2 before the ratio is
			/// taken.
			/// </summary>
			public double[]		ChannelBackgroundIntensities;
			public double		Kd = 0.0;				// dissocation  constant
			public double		Rmin = 0.0;				// Rmin
			public double		Rmax = 0.0;				// Rmax
			public double		F0overFs = 0.0;				// F0overFs
			/// <summary>
			/// With eGrynkiewiz the raw ratio R becomes Kd*(R-Rmin)/(Rmax-R)*F0overFs; any other
			/// value keeps R unchanged.
			/// </summary>
			public RatioMethod	Method = RatioMethod.eStandard;
			/// <summary>
			/// Channel indexes into the aligned input; a negative index skips reading memory and
			/// uses the constant 1.0 in place of the sample.
			/// </summary>
			public int			channel1 = 0;
			public int			channel2 = 1;
			/// <summary>
			/// ScaleFrame clears this after one pass, so the range is measured once per request.
			/// </summary>
			public bool			rescale = true;
			/// <summary>
			/// Ratio range mapped onto the full output range; ScaleMin maps to 0 and ScaleMax to
			/// the largest pixel value.
			/// </summary>
			public double		ScaleMax = 1.0;
			public double		ScaleMin = 0.0;

			public ParameterSet()
			{
				ChannelBackgroundIntensities = new double[2];
				ChannelBackgroundIntensities[0] = 0.0;
				ChannelBackgroundIntensities[1] = 0.0;
			}

			#region ICloneable Members

			public virtual object Clone()
			{
				ParameterSet obj = null;

				obj = new ParameterSet();
				// The array is cloned so the copy and the original never share background values.
				obj.ChannelBackgroundIntensities = (double[])ChannelBackgroundIntensities.Clone();
				obj.Kd = Kd;
				obj.Rmin = Rmin;
				obj.Rmax = Rmax;
				obj.F0overFs = F0overFs;
				obj.Method = Method;
				obj.channel1 = channel1;
				obj.channel2 = channel2;
				obj.rescale = rescale;
				obj.ScaleMax = ScaleMax;
				obj.ScaleMin = ScaleMin;
				return(ParameterSet)obj;
			}

			#endregion
		}
		protected RatioFilter.ParameterSet	m_Parameters;
		protected RatioFilter				m_pRegionFilter;
		/// <summary>
		/// Running extremes filled by ScaleFrame and then copied into m_Parameters.
		/// </summary>
		private double						m_max;
		private double						m_min;

		public RatioFilter()
		{
			m_Parameters = new ParameterSet();
			m_pRegionFilter = null;
		}
		private void ReleaseResources()
		{
		}
		public override void GenerateOutputData()
		{
			UpdateOutputData();
		}
		/// <summary>
		/// Aligns the channels with the PixelShiftFilter and writes the ratio of channel1 over
		/// channel2 of every frame into the output. With rescale set, the range of the first frame
		/// becomes the scaling range first.
		/// </summary>
		public override void UpdateOutputData()
		{
			PixelShiftFilter		filter = null;
			IImage					shifted = null;
			FrameFilter				inputFrames, outputFrames;
			IImage					pInputFrame, pOutputFrame;
			MemoryAccess			pInputAccess, pOutputAccess;
			DMImageDescription		pFrameDesc;
			uint					resolution;
			long					frameCount, f;

			if(m_pInputImage == null)
				return;

			// The aligned copy of the input is the source for both the ratio and the scaling pass.
			filter = new PixelShiftFilter();
			filter.InputImage = m_pInputImage;
			filter.GenerateOutputData();
			shifted = filter.OutputImage;

			inputFrames = new FrameFilter();
			inputFrames.InputImage = shifted;
			frameCount = inputFrames.GetFrameCount();
			// Channel 0's resolution decides the sample width for every frame, so all channels are
			// assumed to share it.
			resolution = shifted.GetImageDescription().GetChannelDescription(0).Resolution;

			if(m_Parameters.rescale && frameCount > 0)
			{
				pInputFrame = inputFrames.GetFrame(0);
				pInputAccess = pInputFrame.GetMemory(false);
				if(pInputAccess == null)
					throw new System.Exception("Error accessing image memory.");
				unsafe
				{
					// Overwrites m_Parameters.ScaleMin/ScaleMax with the first frame's ratio range
					// and clears rescale.
					ScaleFrame((byte*)pInputAccess.GetMemoryPtr(), resolution, pInputFrame.GetImageDescription(), m_Parameters);
				}
				pInputAccess.Dispose();
				// The display range of the output follows the new scaling range.
				m_pOutputImageDescription = null;
			}

			// A new output is made when there is none yet or when its description no longer fits.
			if(m_pOutputImage == null || !m_pOutputImage.GetImageDescription().Equals(OutputImageDescription))
				m_pOutputImage = CreateOutputImage(GetType().ToString());

			outputFrames = new FrameFilter();
			outputFrames.InputImage = m_pOutputImage;
			// Frame f of the input is written to frame f of the output; a cancel request stops the
			// loop after the last finished frame.
			for(f = 0; f < frameCount; f++)
			{
				PerformAdditionalCancelTest();
				if(StopExecution)
					break;
				pInputFrame = inputFrames.GetFrame(f);
				pOutputFrame = outputFrames.GetFrame(f);
				pFrameDesc = pInputFrame.GetImageDescription();
				pInputAccess = pInputFrame.GetMemory(false);
				pOutputAccess = pOutputFrame.GetMemory(true);
				if(pInputAccess == null || pOutputAccess == null)
					throw new System.Exception("Error accessing image memory.");
				unsafe
				{
					// The destination pointer starts at the output's channel 0 offset, the only
					// channel it has.
					byte* pDest = (byte*)pOutputAccess.GetMemoryPtr() + (long)pOutputFrame.GetImageDescription().GetChannelDescription(0).MemoryOffset.BytesInc;
					ProcessFrame((byte*)pInputAccess.GetMemoryPtr(), pDest, resolution, pFrameDesc, m_Parameters);
				}
				pInputAccess.Dispose();
				pOutputAccess.Dispose();
				// For example, after the 3rd of 4 frames the progress is 0.75.
				ProgressInterface.SetProgress((double)(f + 1) / frameCount);
			}
			ProgressInterface.FinalizeProgress();
		}
		public override void UpdateOutputDataRegion(Rectangle region)
		{
		}
		public RatioFilter.ParameterSet Parameters
		{
			// Both the getter and the setter clone, so callers cannot change the filter's settings
			// without going through the setter. The setter also raises the parameters-changed
			// event.
			get{return (RatioFilter.ParameterSet)(m_Parameters.Clone());}
			set
			{
				m_Parameters = (RatioFilter.ParameterSet)(value.Clone());
				InvokeParametersChanged(this);
			}
		}
		/// <summary>
		/// Builds a one-channel description from the aligned input, based on its channel 0. It
		/// keeps the LUT name of an existing output or defaults to a fixed name, and takes the
		/// display range from the scaling parameters. Returns null when there is no input.
		/// </summary>
		protected override DMImageDescription CreateOutputImageDescription()
		{
			DMImageDescription			image = null;
			DMImageDescription			desc = null;
			PixelShiftFilter			filter = null;
			IImage						shifted = null;
			DMChannelDescription		ch = null, chd;

			ch = null;
			chd = null;
			image = null;
			if(m_pInputImage != null)
			{
				filter = new PixelShiftFilter();
				filter.InputImage = m_pInputImage;
				filter.GenerateOutputData();
				shifted = filter.OutputImage as IImage;
				desc = shifted.GetImageDescription();

				image = shifted.GetImageDescription().Clone() as DMImageDescription;
				image.RemoveAllChannelDescriptions();

				ch = desc.GetChannelDescription(0).Clone() as DMChannelDescription;
				if(m_pOutputImage != null)
				{
					chd = m_pOutputImage.GetImageDescription().GetChannelDescription(0);
					ch.LUTName = chd.LUTName;
				}
				else
					ch.LUTName = "P.Color 4";
				ch.Min = m_Parameters.ScaleMin;
				ch.Max = m_Parameters.ScaleMax;
				image.AddChannelDescription(ch, true);
			}
			return image;
		}
		/// <summary>
		/// Writes one frame of scaled ratios to pDest. For each pixel it subtracts the background,
		/// divides when both parts are positive, optionally applies the Grynkiewiz formula, then
		/// maps the result linearly from ScaleMin..ScaleMax onto 0..maxRange and clamps it.
		/// </summary>
		unsafe private bool ProcessFrame(byte* pSrc,
			byte* pDest,
			uint resolution,
			DMImageDescription pInputImageDesc,
			ParameterSet	@params)
		{
			DMDimensionDescription			xDim = null, yDim = null;
			double							ratio, numerator, denominator;
			byte*							src;
			byte*							dest, pByteSrc, pByteDest;
			ushort 							maxRange;
			uint							counterRows, counterCols, offsetCh1, offsetCh2;
			bool							bUseFloat = true;
			bool							bCalculateRatio;

			xDim = pInputImageDesc.GetDimDescription(0);
			yDim = pInputImageDesc.GetDimDescription(1);
			offsetCh1 = 0;
			offsetCh2 = 0;
			if(@params.channel1 >= 0)
				offsetCh1 = (uint)pInputImageDesc.GetChannelDescription(@params.channel1).MemoryOffset.BytesInc;
			if(@params.channel2 >= 0)
				offsetCh2 = (uint)pInputImageDesc.GetChannelDescription(@params.channel2).MemoryOffset.BytesInc;
			numerator = 0.0;
			denominator = 0.0;
			ratio = 0.0;
			bCalculateRatio = true;
			src = pSrc;
			dest = pDest;
			// max
			int x = (1 << (int)resolution);
			maxRange = (ushort)(x - 1);
			bUseFloat = true;
			// Up to 8 bits, one-byte samples are read and written (bUseFloat true). From 9 to 16
			// bits, ushort samples masked with maxRange are used. Wider formats throw.
			if(resolution <= 8)
			{
				bUseFloat = true;
			}
			else if(resolution <= 16)
			{
				bUseFloat = false;
			}
			else
			{
				throw new System.Exception("RatioFilter: Image format not supported");
			}
			for(counterRows = 0; counterRows < yDim.NumberOfElements; counterRows++)
			{
				pByteSrc = src;
				pByteDest = dest;

				for(counterCols = 0; counterCols < xDim.NumberOfElements; counterCols++)
				{
					ratio = 0.0;
					if(bUseFloat == true)
					{
						if(@params.channel1 >= 0)
							numerator = *(pByteSrc + offsetCh1) - @params.ChannelBackgroundIntensities[0];
						else
							numerator = 1.0 - @params.ChannelBackgroundIntensities[0];
						if(@params.channel2 >= 0)
							denominator = *(pByteSrc + offsetCh2) - @params.ChannelBackgroundIntensities[1];
						else
							denominator = 1.0 - @params.ChannelBackgroundIntensities[1];
						// When either part is zero or below after background subtraction, the
						// ratio stays 0. Example: 120-20=100 over 70-20=50 gives 2.0.
						if(numerator > 0.0 && denominator > 0.0 && bCalculateRatio == true)
							ratio = (numerator)/(denominator);
						if(@params.Method == RatioMethod.eGrynkiewiz)
						{
							// Guards the division where the ratio equals Rmax; that pixel becomes
							// 0.
							if((@params.Rmax - ratio) != 0)
								ratio = (@params.Kd)*((ratio - @params.Rmin))/((@params.Rmax - ratio))*(@params.F0overFs);
							else
								ratio = 0.0;
						}
						// With ScaleMin 0 and ScaleMax 4, a ratio of 2.0 gives 127.5, which is
						// clamped and then truncated to 127.
						ratio = 255.0*(ratio - (@params.ScaleMin))/(@params.ScaleMax-@params.ScaleMin);
						if(ratio < 0.0)
							ratio = 0.0;
						if(ratio > 255.0)
							ratio = 255.0;
						*((sbyte*)pByteDest) = (sbyte)(((byte)ratio) & 0xff);
					}
					else
					{
						if(@params.channel1 >= 0)
							numerator = (maxRange & *(ushort*)(pByteSrc + offsetCh1)) - @params.ChannelBackgroundIntensities[0];
						else
							numerator = 1.0 - @params.ChannelBackgroundIntensities[0];
						if(@params.channel2 >= 0)
							denominator = (maxRange & *(ushort*)(pByteSrc + offsetCh2)) - @params.ChannelBackgroundIntensities[1];
						else
							denominator = 1.0 - @params.ChannelBackgroundIntensities[1];
						if(numerator > 0.0 && denominator > 0.0 && bCalculateRatio == true)
							ratio = (numerator)/(denominator);
						if(@params.Method == RatioMethod.eGrynkiewiz)
						{
							if((@params.Rmax - ratio) != 0)
								ratio = (@params.Kd)*((ratio - @params.Rmin))/((@params.Rmax - ratio))*(@params.F0overFs);
							else
								ratio = 0.0;
						}
						ratio = maxRange*(ratio - (@params.ScaleMin))/(@params.ScaleMax-@params.ScaleMin);
						if(ratio < 0.0)
							ratio = 0.0;
						if(ratio > maxRange)
							ratio = maxRange;
						*((short*)pByteDest) = (short)(((ushort)ratio) & 0xffff);
					}
					// Source and destination advance by the input's x increment.
					pByteSrc += xDim.MemoryIncrement.BytesInc;
					pByteDest += xDim.MemoryIncrement.BytesInc;
				}
				src += yDim.MemoryIncrement.BytesInc;
				dest += yDim.MemoryIncrement.BytesInc;
			}
			return true;
		}
		/// <summary>
		/// Computes the same ratio as ProcessFrame for every pixel of one frame, without scaling,
		/// and records the smallest and largest value. Negative results are clamped to 0 first, so
		/// the stored minimum is never below 0. The results are written straight into m_Parameters.
		/// </summary>
		unsafe private bool ScaleFrame(byte* pSrc,
			uint resolution,
			DMImageDescription pInputImageDesc,
			ParameterSet	@params)
		{
			DMDimensionDescription			xDim = null, yDim = null;
			double							ratio, numerator, denominator;
			byte*							src;
			byte*							pByteSrc;
			ushort 							maxRange;
			uint							counterRows, counterCols, offsetCh1, offsetCh2;
			bool							bUseFloat = true;
			bool							bCalculateRatio;

			xDim = pInputImageDesc.GetDimDescription(0);
			yDim = pInputImageDesc.GetDimDescription(1);
			offsetCh1 = 0;
			offsetCh2 = 0;
			if(@params.channel1 >= 0)
				offsetCh1 = (uint)pInputImageDesc.GetChannelDescription(@params.channel1).MemoryOffset.BytesInc;
			if(@params.channel2 >= 0)
				offsetCh2 = (uint)pInputImageDesc.GetChannelDescription(@params.channel2).MemoryOffset.BytesInc;
			numerator = 0.0;
			denominator = 0.0;
			ratio = 0.0;
			m_max = 0.0;
			// Starting at double.MaxValue lets the first pixel always set the minimum.
			m_min = double.MaxValue;
			bCalculateRatio = true;
			src = pSrc;
			// max
			int x = (1 << (int)resolution);
			maxRange = (ushort)(x - 1);
			bUseFloat = true;
			if(resolution <= 8)
			{
				bUseFloat = true;
			}
			else if(resolution <= 16)
			{
				bUseFloat = false;
			}
			else
			{
				throw new System.Exception("RatioFilter: Image format not supported");
			}
			for(counterRows = 0; counterRows < yDim.NumberOfElements; counterRows++)
			{
				pByteSrc = src;

				for(counterCols = 0; counterCols < xDim.NumberOfElements; counterCols++)
				{
					ratio = 0.0;
					if(bUseFloat == true)
					{
						if(@params.channel1 >= 0)
							numerator = *(pByteSrc + offsetCh1) - @params.ChannelBackgroundIntensities[0];
						else
							numerator = 1.0 - @params.ChannelBackgroundIntensities[0];
						if(@params.channel2 >= 0)
							denominator = *(pByteSrc + offsetCh2) - @params.ChannelBackgroundIntensities[1];
						else
							denominator = 1.0 - @params.ChannelBackgroundIntensities[1];
						if(numerator > 0.0 && denominator > 0.0 && bCalculateRatio == true)
							ratio = (numerator)/(denominator);
						if(@params.Method == RatioMethod.eGrynkiewiz)
						{
							if((@params.Rmax - ratio) != 0)
								ratio = (@params.Kd)*((ratio - @params.Rmin))/((@params.Rmax - ratio))*(@params.F0overFs);
							else
								ratio = 0.0;
						}
						if(ratio < 0.0)
							ratio = 0.0;
						if(ratio < m_min)
							m_min = ratio;
						if(ratio > m_max)
							m_max = ratio;
					}
					else
					{
						if(@params.channel1 >= 0)
							numerator = (maxRange & *(ushort*)(pByteSrc + offsetCh1)) - @params.ChannelBackgroundIntensities[0];
						else
							numerator = 1.0 - @params.ChannelBackgroundIntensities[0];
						if(@params.channel2 >= 0)
							denominator = (maxRange & *(ushort*)(pByteSrc + offsetCh2)) - @params.ChannelBackgroundIntensities[1];
						else
							denominator = 1.0 - @params.ChannelBackgroundIntensities[1];
						if(numerator > 0.0 && denominator > 0.0 && bCalculateRatio == true)
							ratio = (numerator)/(denominator);
						if(@params.Method == RatioMethod.eGrynkiewiz)
						{
							if((@params.Rmax - ratio) != 0)
								ratio = (@params.Kd)*((ratio - @params.Rmin))/((@params.Rmax - ratio))*(@params.F0overFs);
							else
								ratio = 0.0;
						}
						if(ratio < 0.0)
							ratio = 0.0;
						if(ratio < m_min)
							m_min = ratio;
						if(ratio > m_max)
							m_max = ratio;
					}
					pByteSrc += xDim.MemoryIncrement.BytesInc;
				}
				src += yDim.MemoryIncrement.BytesInc;
			}
			// These values become the range ProcessFrame maps from, and the channel Min/Max of the
			// output description.
			m_Parameters.ScaleMin = m_min;
			m_Parameters.ScaleMax = m_max;
			m_Parameters.rescale = false;
			return true;
		}
		/// <summary>
		/// There are no unmanaged resources to release; the standard dispose pattern just calls
		/// ReleaseResources.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
				ReleaseResources();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
