/*
 * Subtracts a threshold for each channel from every pixel value and clamps the result to the valid
 * range. CreateCorrectionLUTs turns the thresholds into lookup tables, and ProcessFrame applies
 * one table row by row to a frame. VerifyParameters requires exactly one ChannelParams entry per
 * input channel. CreateOutputImageDescription clones the input layout and repacks it so each
 * channel, or each RGB triple, gets its own plane. GenerateOutputData creates the output image and
 * then calls UpdateOutputData.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

using TaldeVel;

namespace ImageProcessing
{
	/// <summary>
	/// A filter applying artificial correction to a data frame
	/// </summary>
	public class BackgroundSubFilter : ImageToImageFilter, IDisposable
	{
		protected ParameterSet m_Parameters;

		public BackgroundSubFilter()
		{
			m_Parameters = new ParameterSet();
		}

		private void ReleaseResources()
		{
		}

		public override void GenerateOutputData()
		{
			m_pOutputImage = CreateOutputImage(GetType().ToString());
			UpdateOutputData();
		}

		public ParameterSet Parameters
		{
			get
			{
				return (ParameterSet)m_Parameters.Clone();
			}
			set
			{
				m_Parameters = (ParameterSet)value.Clone();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool VerifyParameters()
		{
			if(m_pInputImage == null)
				return false;

			// Verification fails when the entry count differs from the channel count, for example
			// with the default empty array on an image that has channels, and it also fails when
			// there is no input.
			return m_Parameters.ChannelParamsArray.Length == m_pInputImage.GetImageDescription().NumberOfChannels;
		}
		
		protected override DMImageDescription CreateOutputImageDescription()
		{
			DMImageDescription pResult;
			Int32 i;
			ulong j, pre_index, rgb_channelcount;
			DMDimensionDescription dim_x = null;
			DMDimensionDescription dim_y = null;
			DMChannelDescription channel;
			DMImageDescription in_desc;
			pResult = null;
			if (m_pInputImage != null)
			{
				in_desc = m_pInputImage.GetImageDescription();
				pResult = (DMImageDescription)in_desc.Clone();

				dim_x = pResult.GetDimDescription(0);
				dim_y = pResult.GetDimDescription(1);

				pre_index = 1;
				rgb_channelcount = (ulong)in_desc.NumberOfChannels;
				// In an RGB image three channels share one plane, so six RGB channels give two
				// planes.
				if (in_desc.IsRGBImage())
					rgb_channelcount /= 3;

				for(i = 2; i < pResult.NumberOfDimensions; ++i)
				{
					// Each higher dimension steps over whole blocks of planes. For a 100x50 image
					// with 2 bytes per x step and 2 planes, dimension 2 gets 1*50*100*2*2 = 20000
					// bytes. If dimension 2 has 4 elements, dimension 3 gets 80000.
					pResult.GetDimDescription(i).MemoryIncrement.BytesInc = pre_index * dim_y.NumberOfElements * dim_x.NumberOfElements * dim_x.MemoryIncrement.BytesInc * rgb_channelcount;
					pre_index *= in_desc.GetDimDescription(i).NumberOfElements;
				}

				ulong colorOffset = 0;

				for(j = 0; j < (ulong)pResult.NumberOfChannels; ++j)
				{
					// In an RGB image, channel j goes to plane j/3 at byte offset j%3 within the
					// pixel, so j=4 gives plane 1 with offset 1. Otherwise colorOffset stays 0 and
					// each channel fills its own plane.
					ulong transformedJ = j;
					
					if(in_desc.IsRGBImage())
					{
						transformedJ /= 3;
						colorOffset = j % 3;
					}

					channel = pResult.GetChannelDescription((int)j);
					channel.MemoryOffset.BytesInc = dim_y.NumberOfElements * dim_x.NumberOfElements
						* dim_x.MemoryIncrement.BytesInc * transformedJ + colorOffset;

					pResult.SetChannelDescription(channel, (int)j);
				}
			}
			return pResult;
		}

		private ushort[,] CreateCorrectionLUTs(ChannelParams[] ChannelParamsArray, uint resolution)
		{
			ushort[,] CorrectionLUT = null;
			// The table has one row per channel and 2^resolution columns, one for each possible
			// input value.
			CorrectionLUT = new ushort[ChannelParamsArray.Length, 1 << (int)resolution];

			for(Int32 c = 0; c < ChannelParamsArray.Length; ++c)
			{
				double target = 0;
				double max = ((UInt32)1 << (int)resolution) - 1;

				Int32 thresh = ChannelParamsArray[c].threshold;

				for(Int32 i = 0; i < (UInt32)1 << (int)resolution; ++i)
				{
					// The output is the input minus the threshold, clamped to [0, max]. With
					// resolution 8 and threshold 20, input 15 gives 0 and input 100 gives 80. A
					// negative threshold raises values, with a cap of 255.
					target = (double)i - thresh;
					target = (target < max) ? target : max;
					target = (0 < target) ? target : 0;
					target = (target < max) ? target : max;
					CorrectionLUT[c, i] = (UInt16)target;
				}
			}

			return CorrectionLUT;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool ProcessFrame(byte* pSrc, byte* pDest, uint resolution, DMImageDescription pImageDesc, ushort[,] CorrectionLUTs, ushort currentChannelNumber)
		{
			UInt32 n, m;
			DMDimensionDescription dim_x = null, dim_y = null;
			Boolean res = true;
			UInt16 val;
			UInt32 bufferIndex = 0, outIndex = 0;
			Boolean bResolution;
			Int32 maxVal;
			UInt16 mask;

			dim_x = pImageDesc.GetDimDescription(0);
			dim_y = pImageDesc.GetDimDescription(1);

			bufferIndex = outIndex = 0;
			maxVal = 1 << (int)resolution;
			mask = (ushort)(maxVal - 1);

			bResolution = true;
			// Resolutions up to 8 read and write one byte per pixel. Resolutions from 9 to 16 use
			// 16-bit values. Anything higher throws.
			if (resolution <= 8)
				bResolution = true;
			else if (resolution <= 16)
				bResolution = false;
			else
				throw new Exception("BackgroundSubFilter: Image format not supported");

			// n = y, m = x
			bufferIndex = 0;
			outIndex = 0;

			for (n = 0; n < dim_y.NumberOfElements; ++n)
			{   
				for (m = 0; m < dim_x.NumberOfElements; ++m) 
				{
					// get current pixel in the buffer for current frame
					val = 0;

					if (bResolution == true)
					{
						val = *((byte*)(pSrc + bufferIndex + (m * dim_x.MemoryIncrement.BytesInc)));
						*((sbyte*)(pDest + outIndex + (m * dim_x.MemoryIncrement.BytesInc))) = (sbyte)CorrectionLUTs[currentChannelNumber, val];
					}
					else
					{
						// The mask drops bits above the resolution so the value stays inside the
						// table row. At resolution 12 the mask is 0x0FFF.
						val = (UInt16)(mask & (*((ushort*)(pSrc + bufferIndex + (m * dim_x.MemoryIncrement.BytesInc)))));
						*((UInt16*)(pDest + outIndex + (m * dim_x.MemoryIncrement.BytesInc))) = CorrectionLUTs[currentChannelNumber, val];
					}
				}

				// Source and destination both advance by the same y stride from the one
				// description, so the code assumes both buffers share that layout.
				outIndex += (uint)dim_y.MemoryIncrement.BytesInc;
				bufferIndex += (uint)dim_y.MemoryIncrement.BytesInc;

			}

			return res;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A structure containing all necessary parameters for BackgroundSubFilter
		/// </summary>
		public class ParameterSet : ICloneable
		{
			public ParameterSet()
			{
				// An empty array rather than null lets Clone and VerifyParameters run before any
				// channels are set.
				ChannelParamsArray = new ChannelParams[0];
			}
			
			public virtual object Clone()
			{
				ParameterSet pRes = null;
				pRes = new ParameterSet();
				
				// Array.Clone is shallow, but ChannelParams is a struct, so the copy holds
				// separate threshold values.
				pRes.ChannelParamsArray = (ChannelParams[])this.ChannelParamsArray.Clone();

				return pRes;
			}

			public ChannelParams[] ChannelParamsArray;
		}

		public struct ChannelParams
		{
			public Int32 threshold;
		}
	}
}
