/*
 * Shifts alternate lines of each frame horizontally against each other and then repairs the edge
 * columns that the shift leaves without data. ProcessFrame moves even and odd lines by the two
 * halves of the displacement in opposite directions, copying from a source buffer into a
 * destination with the same layout. ProcessFrameBorders then either interpolates those columns
 * from neighbouring lines through InterpolateColumn or zeroes them. Difference scores a candidate
 * displacement by comparing paired lines. Settings live in a ParameterSet that is copied on every
 * read and write.
 */
using System;
using GUILibrary;
using CommonDataStructures;
using TaldeVel;

namespace ImageProcessing
{
	public class PhaseCorrectionFilter : ImageToImageFilter, System.IDisposable
	{
		public class ParameterSet : System.ICloneable
		{
			public EPhaseCorrectionBorderStyle	BorderStyle			= EPhaseCorrectionBorderStyle.eInterpolated;
			public int							Displacement		= 0;

			public ParameterSet()
			{
			}

			#region  ICloneable Members 

			public virtual object Clone()
			{
				ParameterSet clone = null;
				clone = new ParameterSet();
				clone.BorderStyle = this.BorderStyle;
				clone.Displacement = this.Displacement;
				return clone;
			}

			#endregion
		}

		protected ParameterSet				 m_Parameters;
		
		#region  Constructors
		
		public PhaseCorrectionFilter()
		{
			m_Parameters = new ParameterSet();
		}

		private void ReleaseFilter()
		{
		}

		#endregion

		#region Properties
		public ParameterSet Parameters
		{
			get
			{
				ParameterSet newSet = (ParameterSet)m_Parameters.Clone();
				return newSet;
			}
			set
			{
				// Cloning means later changes to the caller's object don't reach the filter; a
				// null value throws NullReferenceException.
				m_Parameters = (ParameterSet)value.Clone() ;
			}
		}

		#endregion

		#region  Methods

		public override void UpdateOutputData()
		{
			GenerateOutputData();
		}

		/// <summary>
		/// This function crops every second line of the image. The outer most border lines become meaningless. 
		/// The interpolation settings decides if they can be simply removed or should be interpolated.
		/// 
		/// The image is like after the vertical phase-shift, if in one direction no volume is reconstructed.
		/// </summary>
		/// <param name="pSrc">Source Frame</param>
		/// <param name="pDest">Destination Frame</param>
		/// <param name="pImageDesc">Dimension descriptor</param>
		/// <param name="displacement">Phase-shift</param>
		private unsafe bool ProcessFrame(byte* pSrc, byte* pDest, DMImageDescription pImageDesc, Int32 displacement)
		{
			DMDimensionDescription pImageDimX = null;
			DMDimensionDescription pImageDimY = null;

			uint cropTop;
			uint cropBottom;
			Int32 halfDisplacement;
			Int32 minHalfDisplacement;
			uint srcOffset = 0;
			uint destOffset = 0;
			bool even = true;

			pImageDimX = pImageDesc.GetDimDescription(0);
			pImageDimY = pImageDesc.GetDimDescription(1);

			halfDisplacement = (Int32) Math.Abs(displacement)/2;		//implicit cast to int32 ok, because value cannot be greater than the half of max uint
			// The displacement is split into a floor half and the remainder, so a displacement of
			// 5 gives halfDisplacement 2 and minHalfDisplacement 3, and the two line sets end up 5
			// columns further apart.
			minHalfDisplacement = (Int32) Math.Abs(displacement) - halfDisplacement;

			srcOffset = destOffset = cropTop = cropBottom = 0;

			for(Int32 chan = 0; chan < pImageDesc.NumberOfChannels; chan++)
			{
				DMChannelDescription pChannelDesc = pImageDesc.GetChannelDescription(chan);
				// Source and destination are addressed with the same offsets, so both buffers must
				// share the channel, line and pixel layout of pImageDesc.
				srcOffset = (uint)pChannelDesc.MemoryOffset.BytesInc;
				destOffset = srcOffset;
				even = true;

				uint resolution = pChannelDesc.Resolution;

				// This is the mask of valid sample bits; 12-bit data gives 4095, for example. Only
				// the 16-bit path uses it.
				ushort maxValue = (ushort) ((1 << (int)resolution) - 1);
				bool subAfterRight;

				// Samples of up to 8 bits are handled as single bytes and samples of 9 to 16 bits
				// as 16-bit words; anything wider is rejected.
				if (resolution <= 8)
				{
					subAfterRight = true;
				}
				else if (resolution <= 16)
				{
					subAfterRight = false;
				}
				else
				{
					throw new Exception("PhaseCorrectionFilter: Image format not supported");
				}

				for(uint s2 = 0; s2 < pImageDimY.NumberOfElements; s2++)
				{
					// A positive displacement moves even lines left by the floor half and odd
					// lines right by the remainder, and a negative one reverses both directions.
					// With displacement 5 and 100 columns, even lines copy source columns 2–99 to
					// 0–97 and odd lines copy 0–96 to 3–99.
					if (displacement >= 0 && even) //positiv shift, begin with subtracting half displacement
					{
						cropBottom = (uint)halfDisplacement;
						cropTop = 0;
					}
					else if (displacement >= 0 && !even)
					{
						cropBottom = 0;
						cropTop = (uint)minHalfDisplacement;
					}
					else if (displacement < 0 && even)
					{
						cropBottom = 0;
						cropTop = (uint)halfDisplacement;
					}
					else //negative shift, begin with subtracting min half displacement
					{
						cropBottom = (uint)minHalfDisplacement;
						cropTop = 0;
					}
			
					// Only the overlapping columns are written; the cropped columns at either end
					// of each destination line keep their previous contents, and these are the
					// columns ProcessFrameBorders fills.
					for (uint s1 = 0; s1 < (pImageDimX.NumberOfElements - cropBottom - cropTop); s1++)
					{
						if (subAfterRight)
						{
							*(pDest + destOffset + ((s1 + cropTop)* pImageDimX.MemoryIncrement.BytesInc)) = 
								*(pSrc + srcOffset + ((s1 + cropBottom) * pImageDimX.MemoryIncrement.BytesInc));
						}
						else
						{
							*(short*)(pDest + destOffset + ((s1 + cropTop) * pImageDimX.MemoryIncrement.BytesInc)) = 
								(short) ((*(ushort*)(pSrc + srcOffset + ((s1 + cropBottom) * pImageDimX.MemoryIncrement.BytesInc)) & maxValue));
						}
					}
					destOffset = destOffset + (uint) pImageDimY.MemoryIncrement.BytesInc;
					srcOffset = srcOffset + (uint) pImageDimY.MemoryIncrement.BytesInc;
					if (even)
					{
						even = false;
					}
					else
					{
						even = true;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Sums absolute sample differences between each even line and the following odd line,
		/// reading one of the two lines |displacement| columns further right, over all channels.
		/// The sum is divided by the column count minus |displacement|; a smaller result means the
		/// lines agree better. With 100 columns and displacement 4, each line pair gives 95
		/// compared samples and the divisor is 96.
		/// </summary>
		private unsafe double Difference(byte* pSrc, DMImageDescription pImageDesc, Int32 displacement)
		{
			DMDimensionDescription pImageDimX = null;
			DMDimensionDescription pImageDimY = null;

			pImageDimX = pImageDesc.GetDimDescription(0);
			pImageDimY = pImageDesc.GetDimDescription(1);

			uint offset;
			uint offset2 = 0;
			uint diff = 0;

			Int32 addressToCompare2;
			Int32 addressToCompare1;

			Int32 abs = Math.Abs(displacement);
			
			addressToCompare2 = abs * (Int32)pImageDimX.MemoryIncrement.BytesInc;
			addressToCompare1 = 0;

			// A negative displacement moves the column offset from the even line to the odd line.
			if (displacement < 0)
			{
				Int32 swap = addressToCompare2;
				addressToCompare2 = addressToCompare1;
				addressToCompare1 = swap;
			}

			for(Int32 chan = 0; chan < pImageDesc.NumberOfChannels; chan++)
			{
				DMChannelDescription pChannelDesc = pImageDesc.GetChannelDescription(chan);
				offset2 = (uint)pChannelDesc.MemoryOffset.BytesInc;
				uint resolution = pChannelDesc.Resolution;

				int value = 1 << (int)resolution;
				ushort maxValue = (ushort) (value - 1);

				bool subAfterRight;

				if (resolution <= 8)
				{
					subAfterRight = true;
				}
				else if (resolution <= 16)
				{
					subAfterRight = false;
				}
				else
				{
					throw new Exception("PhaseCorrectionFilter: Image format not supported");
				}

				// Lines are taken in pairs (0,1), (2,3) and so on; with an odd line count the last
				// line has no partner and is skipped.
				for(uint s2 = 0; s2 + 1 < pImageDimY.NumberOfElements; s2 = s2 + 2)
				{
					offset = 0;
					for (uint s1 = 0; s1 < (ulong)((long)(pImageDimX.NumberOfElements - 1) - abs); s1++)
					{
						if (subAfterRight)
						{
							diff = diff + (uint)Math.Abs(*(pSrc + offset2 + offset + addressToCompare2) - *(pSrc + offset2 + pImageDimY.MemoryIncrement.BytesInc + offset + addressToCompare1));
						}
						else
						{
							diff = diff + (uint)Math.Abs( (maxValue & *(ushort*)(pSrc + offset2 + offset + addressToCompare2)) - (maxValue & *(ushort*)(pSrc + offset2 + pImageDimY.MemoryIncrement.BytesInc + offset + addressToCompare1)));
						}
						
						offset = offset + (uint) pImageDimX.MemoryIncrement.BytesInc;
					}
					offset2 = offset2 + (uint) pImageDimY.MemoryIncrement.BytesInc + (uint) pImageDimY.MemoryIncrement.BytesInc;
				}
			}
			double result = ((double)diff / (double)(ulong)((long)pImageDimX.NumberOfElements - abs));
			
			return result;
		}
		
		/// <summary>
		/// This function replaces a line with the arithmethic mean of the surrounding lines.
		/// </summary>
		/// <param name="pDest">Destination Frame</param>
		/// <param name="pDimDescY">Y dimension descriptor</param>
		/// <param name="resolution">Channel resolution in bits</param>
		/// <param name="yStart">First line of the column</param>
		/// <param name="destOffset">Offset of the column</param>
		private unsafe void InterpolateColumn(byte* pDest, DMDimensionDescription pDimDescY, uint resolution, uint yStart, uint destOffset)
		{
			uint yc;
			bool right;
			int value = 1 << (int)resolution;
			ushort maxValue = (ushort) (value - 1);

			if (resolution <= 8)
			{
				right = true;
			}
			else if (resolution <= 16)
			{
				right = false;
			}
			else
			{
				throw new Exception("PhaseCorrectionFilter: Image format not supported");
			}

			//copy first dsr outer line in else branche
			if ((yStart == 0 && ((pDimDescY.NumberOfElements % 2) == 0)) || (yStart == 1 && ((pDimDescY.NumberOfElements % 2) == 1)))
			{
				// The last line, when it has the replaced parity, has only one neighbour, so it is
				// copied from the line before it instead of being averaged.
				if (right)
				{
					*(pDest + destOffset + ((pDimDescY.NumberOfElements - 1) * pDimDescY.MemoryIncrement.BytesInc)) = 
						*(pDest + destOffset + ((pDimDescY.NumberOfElements - 2) * pDimDescY.MemoryIncrement.BytesInc));
				}
				else
				{
					*(short*)(pDest + destOffset + ((pDimDescY.NumberOfElements - 1) * pDimDescY.MemoryIncrement.BytesInc)) = 
						(short)(maxValue & *(ushort*)(pDest + destOffset + ((pDimDescY.NumberOfElements - 2) * pDimDescY.MemoryIncrement.BytesInc)));
				}
			}
			else if (yStart == 1 && ((pDimDescY.NumberOfElements % 2) == 0))
			{
				if (right)
				{
					*(pDest + destOffset) = 
						*(pDest + destOffset + pDimDescY.MemoryIncrement.BytesInc);
				}
				else
				{
					*(short*)(pDest + destOffset) = 
						(short)(maxValue & *(ushort*)(pDest + destOffset + pDimDescY.MemoryIncrement.BytesInc));
				}
			}
			for (yc = yStart; yc < (pDimDescY.NumberOfElements - 3 + yStart); yc = yc + 2)
			{	
				if (right)
				{
					*(sbyte*)(pDest + destOffset + ((yc+1) * pDimDescY.MemoryIncrement.BytesInc)) = (sbyte) 
						((*(pDest + destOffset + (yc * pDimDescY.MemoryIncrement.BytesInc)) + 
						(*(pDest + destOffset + ((yc+2) * pDimDescY.MemoryIncrement.BytesInc))))/2);
				}
				else
				{
					*(short*)(pDest + destOffset + ((yc+1) * pDimDescY.MemoryIncrement.BytesInc)) = 
						(short) (((maxValue & *(ushort*)(pDest + destOffset + (yc * pDimDescY.MemoryIncrement.BytesInc))) + 
						(maxValue & *(ushort*)(pDest + destOffset + ((yc+2) * pDimDescY.MemoryIncrement.BytesInc))))/2);
				}
			}
		}

		/// <summary>
		/// This function processes the edges of a phase corrected image.
		/// 
		/// There are two ways to treat the edges after the phase correction. 1st by interpolating them, 2nd by setting them zero.
		/// </summary>
		/// <param name="pDest">Destination Frame</param>
		/// <param name="pImageDesc">Dimension descriptor</param>
		/// <param name="displacement">Phase-shift</param>
		/// <param name="borderOptions">0 interpolate/ 1 set zero</param>
		private unsafe bool ProcessFrameBorders(byte* pDest, DMImageDescription pImageDesc, Int32 displacement, Int32 borderOptions)
		{
			DMDimensionDescription pImageDimX = null;
			DMDimensionDescription pImageDimY = null;
			uint destOffset;
		
			uint xs;
			uint xc;

			Int32 topLines;
			Int32 bottomLines;

			bool subAfterRight = true;

			pImageDimX = pImageDesc.GetDimDescription(0);
			pImageDimY = pImageDesc.GetDimDescription(1);

			topLines = (Int32)(Math.Abs(displacement) / 2);		//implicit cast to int32 ok, because value cannot be greater than the half of max uint
			// topLines gets the floor half and bottomLines the remainder, matching
			// halfDisplacement and minHalfDisplacement in ProcessFrame.
			bottomLines = (Int32) Math.Abs(displacement) - topLines;

			destOffset = 0;

			for(Int32 chan = 0; chan < pImageDesc.NumberOfChannels; chan++)
			{
				DMChannelDescription pChannelDesc = pImageDesc.GetChannelDescription(chan);
				destOffset = (uint)pChannelDesc.MemoryOffset.BytesInc;

				uint resolution = pChannelDesc.Resolution;

				if (borderOptions == 0) // interpolate adjacent lines
				{
					uint yStart = 0;

					// For a negative displacement the unfilled columns swap sides and parity, so
					// the counts are exchanged and the leading gap is interpolated on even lines.
					if (displacement < 0)
					{
						yStart = 1;

						// The swap happens only for the first channel because topLines and
						// bottomLines keep their values across channels; swapping again would undo
						// it.
						if (chan == 0)
						{
							Int32 dummy = topLines;
							topLines = bottomLines;
							bottomLines = dummy;
						}
					}
					// These are the leading columns; with displacement 5 they are columns 0–2 on
					// the odd lines that ProcessFrame left unwritten.
					for(xs = 0; xs < bottomLines; xs++)
					{
						InterpolateColumn(pDest, pImageDimY, resolution, yStart, destOffset);
						destOffset = destOffset + (uint) pImageDimX.MemoryIncrement.BytesInc;
					}
					// Jumps to the first trailing column, for example column 98 of 100 when
					// topLines is 2, and flips the parity because the trailing gap lies on the
					// other line set.
					destOffset = (uint)pChannelDesc.MemoryOffset.BytesInc + (uint)pImageDimX.MemoryIncrement.BytesInc * ((uint) pImageDimX.NumberOfElements - (uint) topLines);
					if (yStart == 0)
					{
						yStart = 1;
					}
					else
					{
						yStart = 0;
					}
					for(xs = 0; xs < topLines; xs++)
					{
						InterpolateColumn(pDest, pImageDimY, resolution, yStart, destOffset); //for algorithm reasons you have to start in the second line
						destOffset = destOffset + (uint) pImageDimX.MemoryIncrement.BytesInc;
					}
				}
				else if (borderOptions == 1) // set +-zero
				{
					// Zeroing walks every line and clears topLines+1 trailing columns and
					// bottomLines leading columns on both parities; with displacement 5 and 100
					// columns, that is columns 97–99 and 0–2.
					for (xc = 0; xc < pImageDimY.NumberOfElements; xc++)
					{
						for(xs = (uint) pImageDimX.NumberOfElements - (uint) topLines - 1; xs < pImageDimX.NumberOfElements; xs++)
						{
							if (resolution == 8)
							{
								*(pDest + destOffset + (xs * pImageDimX.MemoryIncrement.BytesInc)) = 0x00;
							}
							else if (resolution > 8 && resolution <= 16)
							{
								*(short*)(pDest + destOffset + (xs * pImageDimX.MemoryIncrement.BytesInc)) = 0x0000;						
							}
						}
						for(xs = 0; xs < bottomLines; xs++)
						{
							if (resolution == 8)
							{
								*(pDest + destOffset + (xs * pImageDimX.MemoryIncrement.BytesInc)) = 0x00;
							}
							else if (resolution > 8 && resolution <= 16)
							{
								*(short*)(pDest + destOffset + (xs * pImageDimX.MemoryIncrement.BytesInc)) = 0x0000;					
							}
						}
						destOffset = destOffset + (uint) pImageDimY.MemoryIncrement.BytesInc;
					}
				}
			}
			// subAfterRight is never changed, so the method always returns true.
			return subAfterRight;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseFilter();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

	}
}
