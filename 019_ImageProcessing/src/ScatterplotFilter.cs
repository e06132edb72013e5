/*
 * Builds a two-channel scatterplot from an image, where the values of two selected channels,
 * reduced to 8 bits, become the x and y coordinates in a 256 by 256 grid. A value pair passes when
 * each channel is at least a scaled share of the other and the pair lies on or outside an ellipse
 * set by the background values. Passing pairs are marked 1 in m_Matrix and painted into the output
 * image at their grid point, and failing pairs are marked 0. CreateOutputImageDesc lays out the
 * output as one 256 by 256 plane per channel, and the frame methods read the output strides back
 * from the output frame's description. One ProcessFrame overload visits only the pixels in a run
 * table, the other visits every pixel along dimensions 0 and 1, and ProcessScatFrame does the same
 * full scan and then keeps only the matrix entries under a mask drawn on the scatterplot.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;
using TaldeVel;
using CommonDataStructures.ROIs;



namespace ImageProcessing
{
	/// <summary>
	/// Summary description for ScatterplotFilter.
	/// </summary>
	public partial class ScatterplotFilter : ImageToImageFilter, IDisposable

	{
		#region members
		/// <summary>
		/// Indexed as [channel0, channel1] by 8-bit channel values, holding 1 for a passing pair
		/// and 0 for a failing one. An empty array means the matrix is stale. The frame methods
		/// index up to 255 on both axes, so it must be at least 256 by 256 when they run.
		/// </summary>
		protected byte[,] m_Matrix;
		/// <summary>
		/// Private copy of the parameters; both the setter and the getter clone it, so callers
		/// never share this instance.
		/// </summary>
		protected ParameterSet m_Parameters;
		#endregion members

		#region Constructors/Destructor
		public ScatterplotFilter()
		{ 
			// Defaults to channels 0 and 1, zero thresholds and backgrounds, and empty run tables.
			m_Parameters = new ParameterSet();
			
		}
		#endregion Constructors/Destructor

		/// <summary>
		///	The input image to this filter
		/// </summary>
	   public override TaldeVel.IImage InputImage
		{
			get
			{
				return m_pInputImage;
			}
			set
			{
				// The base setter stores the image, then the matrix is emptied so the next Matrix
				// read regenerates it for the new input.
				base.InputImage = value;
				m_Matrix = new byte[0,0];
			}
		}

		/// <summary>
		/// The parameter set for this filter
		/// </summary>
		public ScatterplotFilter.ParameterSet Parameters
		{
			set
			{
				// Cloned so that later edits to the caller's object do not reach the filter.
				m_Parameters = (ParameterSet) value.Clone();

				// The output image and the matrix are both cleared before listeners are notified,
				// so any handler that reads them finds them marked stale.
				m_pOutputImage = null;
				m_Matrix = new byte[0,0];
				InvokeParametersChanged(this);
			}
			get
			{
				// A clone is returned, so edits to it take effect only when it is passed back
				// through this setter.
				return (ParameterSet) m_Parameters.Clone();
			}
		}

		public override void UpdateOutputData()
		{
			// Delegates to GenerateOutputData, the same routine the Matrix getter uses when the
			// matrix is stale.
			GenerateOutputData();
		}

		public byte[,] Matrix
		{
			get
			{
				// A null matrix and a zero-length matrix both count as not yet computed, and
				// either one triggers a regeneration.
				if(null == m_Matrix || m_Matrix.Length == 0)
				{
					GenerateOutputData();
				}

				return m_Matrix;
			}
		}

		/// <summary>
		/// Calculates the output image description from the ParameterSet and the input image description
		/// </summary>
		/// <param name="pInputImageDesc">The input image description</param>
		/// <returns>The output image description</returns>
		private DMImageDescription CreateOutputImageDesc(DMImageDescription pInputImageDesc)
		{
			DMDimensionDescription dimDesc1 = null, dimDesc2 = null;
			DMImageDescription pOutputImageDesc = null;
			DMChannelDescription pChanDesc = null, pChanDescCopy = null;
			pChanDesc = null;
			dimDesc1 = null;
			dimDesc2 = null;

			pOutputImageDesc = new DMImageDescription();

			// make sure that the channels are ordered
			pChanDescCopy = (DMChannelDescription) pInputImageDesc.GetChannelDescription(0).Clone();

			// Each channel gets its own 256 by 256 plane laid out one after another, so channel n
			// starts n planes into the memory.
			for(int chanNum = 0; chanNum < pInputImageDesc.NumberOfChannels; chanNum++)
			{
				pChanDesc = (DMChannelDescription) pInputImageDesc.GetChannelDescription(chanNum).Clone();
				// For example, at a resolution of 12 bits a sample takes (12+7)/8 = 2 bytes, so
				// channel 1 starts at 1*256*256*2 = 131072 bytes.
				pChanDesc.MemoryOffset.BytesInc = (uint) (chanNum * 
					256 *
					256 *
					((pChanDesc.Resolution + 7)/8));

				pOutputImageDesc.AddChannelDescription(pChanDesc, true);
			}

			// create the dimension descriptions for the scatterplot image
			dimDesc1 = new DMDimensionDescription();
			// The x axis has one element for each 8-bit value of the first scatterplot channel, 0
			// to 255.
			dimDesc1.DimID = EDimIdentifier.eDim_x;
			dimDesc1.NumberOfElements = 256;
			dimDesc1.Origin = 0;
			dimDesc1.Length = 255;
			// The x stride is one sample of channel 0, for example 2 bytes at 12 bits or 1 byte at
			// 8 bits.
			dimDesc1.MemoryIncrement.BytesInc = (pChanDescCopy.Resolution + 7 )/ 8;

			pOutputImageDesc.AddDimDescription(dimDesc1, true);

			dimDesc2 = new DMDimensionDescription();
			dimDesc2.DimID = EDimIdentifier.eDim_y;
			dimDesc2.NumberOfElements = 256;
			dimDesc2.Origin = 0;
			dimDesc2.Length = 255;
			// The y stride is one full row of 256 samples, for example 512 bytes at 12 bits, so
			// 256 rows fill exactly one channel plane.
			dimDesc2.MemoryIncrement.BytesInc = dimDesc1.MemoryIncrement.BytesInc * 256;

			pOutputImageDesc.AddDimDescription(dimDesc2, true);

			return pOutputImageDesc;
		}

		/// <summary>
		/// Processes the a single frame of the input image, writing the generated image into the output image
		/// using the run table in the parameter set to mask the input image. The pixels
		/// in the masked range are used to create a scatterplot. And those pixels in 
		/// the masked range which in addition satisfy the threshold criterion are copied
		/// to the output image. The other pixels in the output images are left 
		/// untouched.
		/// </summary>
		/// <param name="pInputFrame">The input image</param>
		/// <param name="pOutputFrame">The output image</param>
		/// <param name="runTable">The mask for the input image</param>
		private unsafe void ProcessFrame(TaldeVel.IImage pInputFrame, TaldeVel.IImage pOutputFrame, PixelRun [] runTable)
		{
			MemoryAccess inMem = null, outMem = null;
			// The input memory is requested with false and the output memory with true, and both
			// handles are released at the end of the method.
			inMem = pInputFrame.GetMemory(false);
			outMem = pOutputFrame.GetMemory(true);

			if(null == inMem || null == outMem)
			{
				throw (new Exception("Error accessing image memory."));
			}

			// Each run steps along dimension 0 of the input by that dimension's byte increment.
			DMDimensionDescription lineDim = pInputFrame.GetImageDescription().GetDimDescription(0);

			// The resolution of channel 0 decides the sample width and scaling for both selected
			// channels.
			uint resolution = pInputFrame.GetImageDescription().GetChannelDescription(0).Resolution;
			unsafe
			{
				// Byte offsets of the two selected channels, added to each pixel's address in the
				// input.
				uint channel0OffsetIn = (uint) pInputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel0).MemoryOffset.BytesInc;
				uint channel1OffsetIn = (uint) pInputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel1).MemoryOffset.BytesInc;

				// Plane offsets of the same two channels in the output image.
				uint channel0OffsetOut = (uint) pOutputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel0).MemoryOffset.BytesInc;
				uint channel1OffsetOut = (uint) pOutputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel1).MemoryOffset.BytesInc;
			
				// Output strides, read from the output frame's own description rather than
				// assumed.
				uint xIncOut = (uint) pOutputFrame.GetImageDescription().GetDimDescription(0).MemoryIncrement.BytesInc;
				uint yIncOut = (uint) pOutputFrame.GetImageDescription().GetDimDescription(1).MemoryIncrement.BytesInc;

				byte * inData = null;
				byte * data = null;
				byte * pOut = null;
			
				ushort channel0 = 0, channel1 = 0;
				int runTableIndex;
				uint run = 0;
				uint imageOffset = 0;
				uint memOffset = 0;

				// The names are crossed, so thresholdChan0 comes from BackgroundChannel1 and
				// thresholdChan1 from BackgroundChannel0. Each is rounded onto 0..255, for example
				// 0.2*255+0.5 = 51.5, which becomes 51.
				uint thresholdChan0 = (uint) (m_Parameters.BackgroundChannel1 * 255 + 0.5);
				uint thresholdChan1 = (uint) (m_Parameters.BackgroundChannel0 * 255 + 0.5);
				// Dividing the third test below by this product turns it into
				// (c0/thresholdChan1)^2 + (c1/thresholdChan0)^2 >= 1, a test for being on or
				// outside an ellipse. In this overload, if either threshold is 0 the product is 0
				// and that test passes for every pair.
				uint thresholdProduct = thresholdChan1 * thresholdChan1 * thresholdChan0 * thresholdChan0;

				inData = (byte *) inMem.GetMemoryPtr()  ;

				data = (byte *) outMem.GetMemoryPtr();


				// For a resolution of 12 bits, pixelRange is 4096 and the mask is 0x0FFF.
				int pixelRange = 1 << (int)resolution;
				int shiftFactor;
				ushort pixelMaskOut = (ushort) (pixelRange - 1);
				bool bIs8Bit = true;

				// This is the right shift that brings a masked sample down to 8 bits, for example
				// 4 for 12-bit data. It is negative for resolutions under 8 but is used only on
				// the wider path.
				shiftFactor = (int)resolution - 8;
				bIs8Bit = true;

				// Up to 8 bits, samples are read as single bytes. From 9 to 16 bits they are read
				// as 16-bit words. Anything wider throws.
				if ( resolution <= 8 )
				{
					bIs8Bit = true;
				}
				else if ( resolution <= 16 )
				{
					bIs8Bit = false;
				}
				else 
				{ 
					throw (new Exception("ScatterplotFilter: Image format not supported"));
				}

				if ( bIs8Bit )
				{
					for( runTableIndex = 0; runTableIndex < runTable.Length;  runTableIndex++ )
					{
						// MemOffset is a byte offset from the start of the input memory, and the
						// pointer walks the input despite its name.
						imageOffset = (uint) runTable[runTableIndex].MemOffset; 
						pOut = (byte *) (inData + (int) imageOffset);
						for( run = 0; run < runTable[runTableIndex].RunLength; run++ )
						{
						
							channel0 = *(pOut + channel0OffsetIn);
							channel1 = *(pOut + channel1OffsetIn);
						
							// Each channel must reach the other times its threshold factor, cut to
							// the low 8 bits, before the ellipse test applies. For example, with
							// BackgroundChannel0 = 0.2 (thresholdChan1 = 51) and
							// BackgroundChannel1 = 0.1 (thresholdChan0 = 26), the pair (40, 10)
							// gives 1600*676 + 100*2601 = 1341700, which is below 2601*676 =
							// 1758276 and so fails.
							if( (channel0 >= ( (uint ) ((m_Parameters.ThresholdChannel1 * channel1))& 0xff)) 
								&& (channel1 >= ( (uint ) ((m_Parameters.ThresholdChannel0 * channel0))& 0xff)) 
								&& ((uint) (channel0 * channel0 * thresholdChan0 * thresholdChan0 + channel1 * channel1 * thresholdChan1 * thresholdChan1 )
								>= thresholdProduct ) )
							{
								// The test depends only on the value pair and the parameters, so
								// repeated occurrences of the same pair always write the same
								// matrix value.
								m_Matrix[channel0, channel1] = (byte)1;						
						
								// The y axis is flipped so that high channel1 values land in the
								// top rows. For example, (100, 200) with 1-byte x and 256-byte y
								// strides lands at 100 + 55*256 = 14180.
								memOffset = (uint) (channel0 * xIncOut + ((byte)255 - channel1) * yIncOut);
								*(data + channel0OffsetOut + memOffset) = (byte) channel0 ; // Scatterplot
								*(data + channel1OffsetOut + memOffset) = (byte) channel1 ; // Scatterplot
							}
							else
							{
								m_Matrix[channel0, channel1] = (byte)0;
							}
							// Moves to the next pixel of the run.
							pOut = (byte *) (pOut + lineDim.MemoryIncrement.BytesInc);
						}
					}
				} 
				else
				{
					for( runTableIndex = 0; runTableIndex < runTable.Length;  runTableIndex++ )
					{
						imageOffset = (uint) runTable[runTableIndex].MemOffset; 
						pOut = (byte *) (inData + (int) imageOffset);
						for( run = 0; run < runTable[runTableIndex].RunLength; run++ )
						{
							
							// The sample is masked to the resolution and then shifted to 8 bits.
							// For example, a 12-bit raw value 0x0ABC gives 0xAB = 171, which is
							// used for the test and as the grid index.
							channel0 = (ushort) ((pixelMaskOut & (*((ushort *) (pOut + channel0OffsetIn))))  >> shiftFactor);
							channel1 = (ushort) ((pixelMaskOut & (*((ushort *) (pOut + channel1OffsetIn))))  >> shiftFactor);
						
							if( (channel0 >= ( (uint ) ((m_Parameters.ThresholdChannel1 * channel1))& 0xff)) 
								&& (channel1 >= ( (uint ) ((m_Parameters.ThresholdChannel0 * channel0))& 0xff)) 
								&& ((uint) (channel0 * channel0 * thresholdChan0 * thresholdChan0 + channel1 * channel1 * thresholdChan1 * thresholdChan1 )
								>= thresholdProduct ) )
							{
								m_Matrix[channel0, channel1] = (byte)1;						
						
								// The position still uses the 8-bit coordinates, but the value
								// written is the masked full-resolution sample.
								memOffset = (uint) (channel0 * xIncOut + ((byte)255 - channel1) * yIncOut);
								*((ushort *) (data + channel0OffsetOut + memOffset)) = (ushort) (pixelMaskOut & *((ushort *) (pOut + channel0OffsetIn))) ; // Scatterplot
								*((ushort *) (data + channel1OffsetOut + memOffset)) = (ushort) (pixelMaskOut & *((ushort *) (pOut + channel1OffsetIn))) ; // Scatterplot
							}
							else
							{
								m_Matrix[channel0, channel1] = (byte)0;
							}
							pOut = (byte *) (pOut + lineDim.MemoryIncrement.BytesInc);
						}
					}
				} 
			}
			// Releases both memory handles after all runs are processed.
			inMem?.Dispose();
			outMem?.Dispose();		
		}


		/// <summary>
		/// Processes the a single frame of the input image, writing the generated image into the output image.
		/// All pixels of the input image are used to create a scatterplot. And those pixels 
		/// which in addition satisfy the threshold criterion are copied
		/// to the output image. The other pixels in the output images are left 
		/// untouched.
		/// </summary>
		/// <param name="pInputFrame">The input image</param>
		/// <param name="pOutputFrame">The output image</param>
		private unsafe void ProcessFrame(TaldeVel.IImage pInputFrame, TaldeVel.IImage pOutputFrame)
		{
			MemoryAccess inMem = null, outMem = null;
			inMem = pInputFrame.GetMemory(false);
			outMem = pOutputFrame.GetMemory(true);

			if(null == inMem || null == outMem)
			{
				throw (new Exception("Error accessing image memory."));
			}

			// Dimension 0 is walked inside each frame, and dimension 1 advances from one frame to
			// the next.
			DMDimensionDescription lineDim = pInputFrame.GetImageDescription().GetDimDescription(0);
			DMDimensionDescription frameDim = pInputFrame.GetImageDescription().GetDimDescription(1);

			uint resolution = pInputFrame.GetImageDescription().GetChannelDescription(0).Resolution;

			unsafe
			{
				uint channel0OffsetIn = (uint) pInputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel0).MemoryOffset.BytesInc;
				uint channel1OffsetIn = (uint) pInputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel1).MemoryOffset.BytesInc;

				uint channel0OffsetOut = (uint) pOutputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel0).MemoryOffset.BytesInc;
				uint channel1OffsetOut = (uint) pOutputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel1).MemoryOffset.BytesInc;
			
				uint xIncOut = (uint) pOutputFrame.GetImageDescription().GetDimDescription(0).MemoryIncrement.BytesInc;
				uint yIncOut = (uint) pOutputFrame.GetImageDescription().GetDimDescription(1).MemoryIncrement.BytesInc;
				byte * inDataStart = null;
				byte * inData = null;
				byte * data = null;
			
				ushort channel0 = 0, channel1 = 0;
				uint frame, run;
				uint imageOffset = 0;;
				uint memOffset = 0;

				uint thresholdChan0 = (uint) (m_Parameters.BackgroundChannel1 * 255 + 0.5);
				uint thresholdChan1 = (uint) (m_Parameters.BackgroundChannel0 * 255 + 0.5);
				uint thresholdProduct = thresholdChan1 * thresholdChan1 * thresholdChan0 * thresholdChan0;
				// When one threshold is zero, the product falls back to the square of the other.
				// For example, with thresholdChan0 = 0 and thresholdChan1 = 51, the product
				// becomes 2601, the sum reduces to c1^2*2601, and only pairs with channel1 >= 1
				// pass. If both are zero, every pair passes.
				if ( thresholdChan0 == 0 )
				{
					thresholdProduct = thresholdChan1 * thresholdChan1;
				}
				else if ( thresholdChan1 == 0 )
				{
					thresholdProduct = thresholdChan0 * thresholdChan0;
				}


				inDataStart = (byte *) inMem.GetMemoryPtr()  ;
				data = (byte *) outMem.GetMemoryPtr();

				int pixelRange = 1 << (int)resolution;
				int shiftFactor;
				ushort pixelMaskOut = (ushort) (pixelRange - 1);
				bool bIs8Bit = true;

				shiftFactor = (int)resolution - 8;
				bIs8Bit = true;

				if( resolution <= 8 )
				{
					bIs8Bit = true;
				}
				else if(resolution <= 16 )
				{
					bIs8Bit = false;
				}
				else
				{ 
					throw (new Exception("ScatterplotFilter: Image format not supported"));
				}

				if ( bIs8Bit )
				{
					// Each frame restarts at inDataStart, which then moves forward by the
					// dimension 1 increment after the frame.
					for(frame = 0; frame < frameDim.NumberOfElements; frame++)
					{
						inData = inDataStart;

						for(run = 0; run < lineDim.NumberOfElements; run++)
						{
							channel0 = *(inData + channel0OffsetIn);
							channel1 = *(inData + channel1OffsetIn);

							if( (channel0 >= ( (uint ) ((m_Parameters.ThresholdChannel1 * channel1))& 0xff)) 
								&& (channel1 >= ( (uint ) ((m_Parameters.ThresholdChannel0 * channel0))& 0xff)) 
								&& ((uint) (channel0 * channel0 * thresholdChan0 * thresholdChan0 + channel1 * channel1 * thresholdChan1 * thresholdChan1 )
								>= thresholdProduct ) )
							{
								m_Matrix[channel0, channel1] = (byte)1;
						
								// The sbyte stores write the same bit pattern as the byte values.
								memOffset = (uint) (channel0 * xIncOut + ((byte)255 - channel1) * yIncOut);
								*((sbyte *) (data + channel0OffsetOut + memOffset)) = (sbyte) channel0 ; // Scatterplot
								*((sbyte *) (data + channel1OffsetOut + memOffset)) = (sbyte) channel1 ; // Scatterplot
							}
							else
							{
								m_Matrix[channel0, channel1] = (byte)0;
							}
							// Advances by the dimension 0 increment to the next pixel of the line.
							inData += (int) lineDim.MemoryIncrement.BytesInc;
						}
						inDataStart = (byte *) (inDataStart + frameDim.MemoryIncrement.BytesInc);
					}
				}
				else
				{
					for(frame = 0; frame < frameDim.NumberOfElements; frame++)
					{
						inData = inDataStart;

						for(run = 0; run < lineDim.NumberOfElements; run++)
						{
							// The 16-bit samples are reduced to 8-bit coordinates the same way as
							// in the run-table overload.
							channel0 = (ushort) ((pixelMaskOut & (*((ushort *) (inData + channel0OffsetIn))))  >> shiftFactor);
							channel1 = (ushort) ((pixelMaskOut & (*((ushort *) (inData + channel1OffsetIn))))  >> shiftFactor);

							if( (channel0 >= ( (uint ) ((m_Parameters.ThresholdChannel1 * channel1))& 0xff)) 
								&& (channel1 >= ( (uint ) ((m_Parameters.ThresholdChannel0 * channel0))& 0xff)) 
								&& ((uint) (channel0 * channel0 * thresholdChan0 * thresholdChan0 + channel1 * channel1 * thresholdChan1 * thresholdChan1 )
								>= thresholdProduct ) )
							{
								m_Matrix[channel0, channel1] = (byte)1;
						
								memOffset = (uint) (channel0 * xIncOut + ((byte)255 - channel1) * yIncOut);
								*((ushort *) (data + channel0OffsetOut + memOffset)) = (ushort) (pixelMaskOut & *((ushort *) (inData + channel0OffsetIn))) ; // Scatterplot
								*((ushort *) (data + channel1OffsetOut + memOffset)) = (ushort) (pixelMaskOut & *((ushort *) (inData + channel1OffsetIn))) ; // Scatterplot
							}
							else
							{
								m_Matrix[channel0, channel1] = (byte)0;
							}
							inData += (int) lineDim.MemoryIncrement.BytesInc;
						}
						inDataStart = (byte *) (inDataStart + frameDim.MemoryIncrement.BytesInc);
					}
				}
			}
			// Releases both memory handles after every frame is scanned.
			inMem?.Dispose();
			outMem?.Dispose();		
		}


		/// <summary>
		/// Processes the a single frame of the input image, writing the generated image into the output image.
		/// All pixels of the input image are used to create a scatterplot, and those pixels 
		/// which in addition satisfy the threshold criterion are copied
		/// to the output image. The other pixels in the output images are left 
		/// untouched. Afterwards only the scatterplot entries inside the scatterplot
		/// mask in the parameter set are kept.
		/// </summary>
		/// <param name="pInputFrame">The input image</param>
		/// <param name="pOutputFrame">The output image</param>
		/// <param name="scatTable">The scatterplot mask</param>
		private unsafe void ProcessScatFrame(TaldeVel.IImage pInputFrame, TaldeVel.IImage pOutputFrame, PixelRun [] scatTable)
		{
			MemoryAccess inMem = null, outMem = null;
			inMem = pInputFrame.GetMemory(false);
			outMem = pOutputFrame.GetMemory(true);

			if(null == inMem || null == outMem)
			{
				throw (new Exception("Error accessing image memory."));
			}

			DMDimensionDescription lineDim = pInputFrame.GetImageDescription().GetDimDescription(0);
			DMDimensionDescription frameDim = pInputFrame.GetImageDescription().GetDimDescription(1);

			uint resolution = pInputFrame.GetImageDescription().GetChannelDescription(0).Resolution;


			unsafe
			{
				uint channel0OffsetIn = (uint) pInputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel0).MemoryOffset.BytesInc;
				uint channel1OffsetIn = (uint) pInputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel1).MemoryOffset.BytesInc;

				uint channel0OffsetOut = (uint) pOutputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel0).MemoryOffset.BytesInc;
				uint channel1OffsetOut = (uint) pOutputFrame.GetImageDescription().GetChannelDescription(m_Parameters.Channel1).MemoryOffset.BytesInc;
			
				uint xIncOut = (uint) pOutputFrame.GetImageDescription().GetDimDescription(0).MemoryIncrement.BytesInc;
				uint yIncOut = (uint) pOutputFrame.GetImageDescription().GetDimDescription(1).MemoryIncrement.BytesInc;

				byte *	inDataStart = null;
				byte *	inData = null;
				byte *	data = null;
			
				ushort channel0 = 0, channel1 = 0;
				uint frame, run;
				uint imageOffset = 0;
				uint memOffset = 0;

				// The thresholds and the zero fallback match the full-image ProcessFrame.
				uint thresholdChan0 = (uint) (m_Parameters.BackgroundChannel1 * 255 + 0.5);
				uint thresholdChan1 = (uint) (m_Parameters.BackgroundChannel0 * 255 + 0.5);
				uint thresholdProduct = thresholdChan1 * thresholdChan1 * thresholdChan0 * thresholdChan0;
				if ( thresholdChan0 == 0 )
				{
					thresholdProduct = thresholdChan1 * thresholdChan1;
				}
				else if ( thresholdChan1 == 0 )
				{
					thresholdProduct = thresholdChan0 * thresholdChan0;
				}


				inDataStart = (byte *) inMem.GetMemoryPtr()  ;
				data = (byte *) outMem.GetMemoryPtr();

				int pixelRange = 1 << (int)resolution;
				int shiftFactor;
				ushort pixelMaskOut = (ushort) (pixelRange - 1);
				bool bIs8Bit = true;

				shiftFactor = (int)resolution - 8;
				bIs8Bit = true;

				if ( resolution <= 8 )
				{
					bIs8Bit = true;
				}
				else if ( resolution <= 16 )
				{
					bIs8Bit = false;
				}
				else 
				{
					throw (new Exception("ScatterplotFilter: Image format not supported"));
				}

				// The scan below is the same as the full-image ProcessFrame, and the mask is
				// applied only afterwards to the finished matrix.
				if ( bIs8Bit )
				{
					for(frame = 0; frame < frameDim.NumberOfElements; frame++)
					{
						inData = inDataStart;

						for(run = 0; run < lineDim.NumberOfElements; run++)
						{
							channel0 = *(inData + channel0OffsetIn);
							channel1 = *(inData + channel1OffsetIn);

							if( (channel0 >= ( (uint ) ((m_Parameters.ThresholdChannel1 * channel1))& 0xff)) 
								&& (channel1 >= ( (uint ) ((m_Parameters.ThresholdChannel0 * channel0))& 0xff)) 
								&& ((uint) (channel0 * channel0 * thresholdChan0 * thresholdChan0 + channel1 * channel1 * thresholdChan1 * thresholdChan1 )
								>= thresholdProduct ) )
							{
								m_Matrix[channel0, channel1] = (byte)1;
						
								memOffset = (uint) (channel0 * xIncOut + ((byte)255 - channel1) * yIncOut);
								*((sbyte *) (data + channel0OffsetOut + memOffset)) = (sbyte) channel0 ; // Scatterplot
								*((sbyte *) (data + channel1OffsetOut + memOffset)) = (sbyte) channel1 ; // Scatterplot
							}
							else
							{
								m_Matrix[channel0, channel1] = (byte)0;
							}
							inData += (int) lineDim.MemoryIncrement.BytesInc;
						}
						inDataStart = (byte *) (inDataStart + frameDim.MemoryIncrement.BytesInc);
					}
				}
				else
				{ 
					for(frame = 0; frame < frameDim.NumberOfElements; frame++)
					{
						inData = inDataStart;

						for(run = 0; run < lineDim.NumberOfElements; run++)
						{
						
							channel0 = (ushort) ((pixelMaskOut & (*((ushort *) (inData + channel0OffsetIn))))  >> shiftFactor);
							channel1 = (ushort) ((pixelMaskOut & (*((ushort *) (inData + channel1OffsetIn))))  >> shiftFactor);

							if( (channel0 >= ( (uint ) ((m_Parameters.ThresholdChannel1 * channel1))& 0xff)) 
								&& (channel1 >= ( (uint ) ((m_Parameters.ThresholdChannel0 * channel0))& 0xff)) 
								&& ((uint) (channel0 * channel0 * thresholdChan0 * thresholdChan0 + channel1 * channel1 * thresholdChan1 * thresholdChan1 )
								>= thresholdProduct ) )
							{
								m_Matrix[channel0, channel1] = (byte)1;
						
								memOffset = (uint) (channel0 * xIncOut + ((byte)255 - channel1) * yIncOut);
								*((ushort *) (data + channel0OffsetOut + memOffset)) = (ushort) (pixelMaskOut & *((ushort *) (inData + channel0OffsetIn))) ; // Scatterplot
								*((ushort *) (data + channel1OffsetOut + memOffset)) = (ushort) (pixelMaskOut & *((ushort *) (inData + channel1OffsetIn))) ; // Scatterplot
							}
							else
							{
								m_Matrix[channel0, channel1] = (byte)0;
							}
							inData += (int) lineDim.MemoryIncrement.BytesInc;
						}
						inDataStart = (byte *) (inDataStart + frameDim.MemoryIncrement.BytesInc);
					}
				}
			}
			// Starts from an all-zero matrix, so any entry outside the scatterplot mask ends up 0.
			byte[,] scatMatrix = new byte[256,256];
			for ( int i = 0; i < 256; i++ )
			{
				for ( int j = 0; j < 256; j++ )
				{
					scatMatrix[i,j] = 0;
				}
			}

			// The runs are in scatterplot image coordinates with the flipped y axis, so 255 -
			// Start.Y maps back to the channel1 index. For example, Start (10, 200) with a run
			// length of 3 keeps m_Matrix[10..12, 55].
			for ( int i = 0; i < scatTable.Length; ++i) 
			{
				for ( int j = 0; j < scatTable[i].RunLength; ++j) 
				{
					scatMatrix[scatTable[i].Start.X+j, 255 - scatTable[i].Start.Y] 
							= m_Matrix[scatTable[i].Start.X+j, 255 - scatTable[i].Start.Y];
				}
			}
			// Only the matrix is masked; scatterplot pixels already written to the output image
			// stay in place.
			m_Matrix = scatMatrix;

			// Releases both memory handles once the masked matrix is in place.
			inMem?.Dispose();
			outMem?.Dispose();		
		}
        private void ReleaseResources()
        {
        }
    

		/// <summary>
		/// ReleaseResources runs only on the explicit disposal path, when disposing is true.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
		}


		public void Dispose()
		{
			// Disposes explicitly, then tells the garbage collector to skip finalizing this
			// object.
			this.Dispose(true);
			
			System.GC.SuppressFinalize(this);
		}

		#region ParameterSet



		/// <summary>
		/// Summary description for ParameterSet.
		/// </summary>
		public class ParameterSet : System.ICloneable
		{
			/// <summary>
			/// Input mask used by the run-table ProcessFrame; each run gives a byte offset into the
			/// input memory and a pixel count.
			/// </summary>
			public PixelRun[] RunTable = new PixelRun[0];
			/// <summary>
			/// Mask drawn on the 256 by 256 scatterplot, used by ProcessScatFrame to choose which
			/// matrix entries to keep.
			/// </summary>
			public PixelRun[] ScatTable = new PixelRun[0];
			/// <summary>
			/// Slope factors for the two ratio tests, each multiplied by the other channel's 8-bit
			/// value.
			/// </summary>
			public float ThresholdChannel0 = 0;
			public float ThresholdChannel1 = 0;
		    /// <summary>
		    /// Fractions of full scale; each is times 255 and rounded to give one semi-axis of the
		    /// ellipse test.
		    /// </summary>
		    public float BackgroundChannel0 = 0;
			public float BackgroundChannel1 = 0;
			/// <summary>
			/// Channel indices in the image description whose values form the x and y coordinates
			/// of the scatterplot.
			/// </summary>
			public int Channel0 = 0;
			public int Channel1 = 1;

			#region Constructors

			public ParameterSet()
			{
			}

			/// <summary>
			/// Returns a new set with the same values. This keeps the filter's copy separate from
			/// the caller's object.
			/// </summary>
			public virtual object Clone()
			{
				ParameterSet tmp = null;
				tmp = new ParameterSet();
				// Array.Clone makes new arrays but copies their elements shallowly, so
				// reference-type elements would be shared with the original.
				tmp.RunTable = (PixelRun[])RunTable.Clone();
				tmp.ScatTable = (PixelRun[])ScatTable.Clone();
				tmp.ThresholdChannel0 = ThresholdChannel0;
				tmp.ThresholdChannel1 = ThresholdChannel1;
				tmp.BackgroundChannel0 = BackgroundChannel0;
			    tmp.BackgroundChannel1 = BackgroundChannel1;
				tmp.Channel0 = Channel0;
				tmp.Channel1 = Channel1;

				object tmpObject = tmp;

				return tmpObject;
			}

			#endregion
		}
		#endregion

	}
}
