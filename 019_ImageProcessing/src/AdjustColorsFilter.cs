/*
 * Adjusts brightness, contrast, gamma and inversion for each channel using lookup tables.
 * Parameters are held as one ChannelParams entry per image channel and are checked against the
 * input image's channel count, and the output description is a copy of the input's.
 * CreateCorrectionLUTs turns the entries into one table per channel. ProcessFrame then walks each
 * channel's pixels through the matching table, reading 8-bit or 16-bit samples from a source
 * buffer and writing them to a destination buffer with the same layout.
 */
using System;
using System.Runtime.InteropServices;
using TaldeVel;
using LCSImagingWrapper;

namespace ImageProcessing
{
	public class AdjustColorsFilter: ImageToImageFilter, IDisposable
	{
		public class ParameterSet : ICloneable
		{
			public AdjustColorsFilter.ChannelParams[] ChannelParamsArray;

			public ParameterSet()
			{
				ChannelParamsArray = new AdjustColorsFilter.ChannelParams[0];
			}

			virtual public object Clone()
			{
				ParameterSet clonedObject = null;

				clonedObject = new ParameterSet();
				// Array.Clone copies the struct elements by value, so the clone's channel entries
				// are independent of the original's.
				clonedObject.ChannelParamsArray = (AdjustColorsFilter.ChannelParams[])this.ChannelParamsArray.Clone();

				return((object)clonedObject);
			}
		}

		public struct ChannelParams
		{
			public double brightness;
			public double contrast;
			public double gamma;
			public bool invert;
		}

		#region construction destruction
		
		public AdjustColorsFilter()
		{
			m_Parameters = new AdjustColorsFilter.ParameterSet();
		}
		
		public new void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected new virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
			}
			else
			{
			}
		}
		
		public override void GenerateOutputData()
		{
			System.Type type = this.GetType();
			// The output image is created under the filter's full type name before
			// UpdateOutputData runs.
			m_pOutputImage = CreateOutputImage(type.ToString());

			UpdateOutputData();
		}
		#endregion

		#region properties

		public AdjustColorsFilter.ParameterSet Parameters
		{
			get
			{
				AdjustColorsFilter.ParameterSet clonedObject = (AdjustColorsFilter.ParameterSet)m_Parameters.Clone();
				return(clonedObject);
			}
			set
			{
				m_Parameters = (AdjustColorsFilter.ParameterSet)value.Clone();
			}
		}
		
		#endregion

		#region protected methods

		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool VerifyParameters()
		{
			bool bRetVal = false;
			// This passes only when an input exists and there is exactly one ChannelParams entry
			// per channel, so the default empty array fails for any image that has channels.
			if((m_pInputImage != null) &&
				(m_Parameters.ChannelParamsArray.Length == m_pInputImage.GetImageDescription().NumberOfChannels))
			{
				bRetVal = true;
			}
			return(bRetVal);
		}

		protected override DMImageDescription CreateOutputImageDescription()
		{
			DMImageDescription pImageDesc = null;
			if(m_pInputImage != null)
			{
				pImageDesc = m_pInputImage.GetImageDescription().Clone() as DMImageDescription;
			}
			return(pImageDesc);
		}
		#endregion
		#region private methods
		
		private System.UInt16[,] CreateCorrectionLUTs(AdjustColorsFilter.ChannelParams[] ChannelParamsArray, System.UInt32 resolution)
		{
			bool Invert = true;
			double ys;
			// The table size is 2^resolution; for example, 12-bit data gives 4096 entries with
			// values 0..4095.
			int lutSize = 1 << (int)resolution;
			System.UInt16[,] correctionLUTs = new System.UInt16[ChannelParamsArray.Length, lutSize];

			for(int channel = 0; channel < ChannelParamsArray.Length; channel++)
			{
				ys = 0;
				double maxValue = lutSize - 1.0;
				double gamma = ChannelParamsArray[channel].gamma;
				double maxValuePow = Math.Pow(maxValue, gamma);
				double offset = maxValue * ChannelParamsArray[channel].brightness / 100.0;
				double factor = 1.0 + ChannelParamsArray[channel].contrast / 100.0;

				for(int i = 0; i < lutSize; i++)
				{
					// Worked example at resolution 8, gamma 1, contrast 0 and brightness 10:
					// offset is 25.5, so i = 240 gives 265.5, which is clipped to 255, and i = 0
					// gives 25.5, which is stored as 25 because the casts truncate.
					ys = offset + factor * (maxValue * Math.Pow((double)i, gamma) / maxValuePow);

					double clipped = (ys < maxValue) ? ys : maxValue;
					if(0 > clipped)
					{
						clipped = 0;
					}

					if(ChannelParamsArray[channel].invert == Invert)
					{
						// Inverted channels fill the table from the top end, so input 0 receives
						// the value that input maxValue would otherwise have received.
						correctionLUTs[channel, lutSize - 1 - i] = (System.UInt16)(System.UInt32)clipped;
					}
					else
					{
						correctionLUTs[channel, i] = (System.UInt16)(System.UInt32)clipped;
					}
				}
			}

			return(correctionLUTs);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe
		private bool ProcessFrame(byte* pSrc, byte* pDest, System.UInt32 resolution, DMImageDescription pImageDesc, System.UInt16[,] CorrectionLUTs, System.UInt16 currentChannelNumber)
		{
			bool bRetVal = true;
			DMDimensionDescription pDimX = pImageDesc.GetDimDescription(0);
			DMDimensionDescription pDimY = pImageDesc.GetDimDescription(1);
			System.UInt32 srcOffset = 0;
			System.UInt32 destOffset = 0;
			int lutSize = 1 << (int)resolution;
			// For 16-bit storage the mask keeps only the low resolution bits, so a sample can
			// never index past the end of the table.
			System.UInt16 valueMask = (System.UInt16)(lutSize - 1);
			bool bEightBit = true;

			if(resolution <= 8)
			{
				bEightBit = true;
			}
			else if(resolution <= 16)
			{
				bEightBit = false;
			}
			else
			{
				throw new Exception("AdjustColorFilter: Image format not supported");
			}

			for(int channel = 0; channel < pImageDesc.NumberOfChannels; channel++)
			{
				DMChannelDescription pChannelDesc = pImageDesc.GetChannelDescription(channel);
				// Each channel starts at its own byte offset, and source and destination use the
				// same offsets, so both buffers must share the layout described by pImageDesc.
				srcOffset = (System.UInt32)pChannelDesc.MemoryOffset.BytesInc;
				destOffset = srcOffset;

				for(System.UInt32 y = 0; y < pDimY.NumberOfElements; y++)
				{
					for(System.UInt32 x = 0; x < pDimX.NumberOfElements; x++)
					{
						System.UInt16 value = 0;
						int srcPos = (int)srcOffset + (int)(x * pDimX.MemoryIncrement.BytesInc);
						int destPos = (int)destOffset + (int)(x * pDimX.MemoryIncrement.BytesInc);

						if(bEightBit)
						{
							value = *(pSrc + srcPos);
							*(pDest + destPos) = (byte)CorrectionLUTs[channel, value];
						}
						else
						{
							value = (System.UInt16)(valueMask & *(System.UInt16*)(pSrc + srcPos));
							*(System.UInt16*)(pDest + destPos) = CorrectionLUTs[channel, value];
						}
					}

					// After each row both positions advance by the Y dimension's byte increment,
					// while pixels within a row step by the X increment.
					destOffset = destOffset + (System.UInt32)pDimY.MemoryIncrement.BytesInc;
					srcOffset = srcOffset + (System.UInt32)pDimY.MemoryIncrement.BytesInc;
				}
			}

			return(bRetVal);
		}

		#endregion

		#region protected data

		protected AdjustColorsFilter.ParameterSet m_Parameters;

		#endregion
	}
}
