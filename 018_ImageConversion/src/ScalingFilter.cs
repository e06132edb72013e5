using System;
using ImageProcessing;
using TaldeVel;
using Quantification;

namespace ImageConversion 
{
	/// <summary>
	/// The should normalize/scale an images.
	/// 
	/// The input image will be turned into a 8 bit image without LUT.
	/// Tested again mouse images 512^2.
	/// </summary>
	public class ScalingFilter 
	{
		public bool m_bMakeImgSquare;
		
		/// <summary>
		/// New scaled output image.
		/// </summary>
		public DMImage m_Outimage;
		
		/// <summary>
		/// The input image will be scaled.
		/// </summary>
		DMImage m_Inimage;	
		
		/// <summary>
		/// Normalize/Scale the image. Use the following two functions. Call this function first,
		/// in order to call the specific normalize/scale functions later.
		/// </summary>
		/// <param name="img">Image to scale</param>
		/// <param name="makeSquare">true, if the output image should be square</param>
		public ScalingFilter(DMImage img, bool makeSquare)
		{
			m_Inimage = img;
			m_bMakeImgSquare = makeSquare;
			// The output image is built here, so m_bMakeImgSquare must be set before this call.
			m_Outimage = (DMImage)NewImage(img);
		}
		
		/// <summary>
		/// Normalize/scale an image with known (almost expensive) image statistics. Call ScalingFilter
		/// first, otherwise this function will fail.
		/// </summary>
		public void NormalizeImage()
		{
			//Take the image and read the minimum and maximum values out of it
			FrameFilter f = new FrameFilter();		//A frame filter is needed for a clean usage of the class ROIEvaluator (and ROIStatistics)
			f.InputImage = m_Inimage;
			IImage frame = f.GetFrame(0);
			ROIEvaluator roiEv = new ROIEvaluator();
			roiEv.InputImage = frame;		
			ROIStatistics roiStats = roiEv.GetStatistics();
			// Min and Max of frame 0 only are passed on, divided by the full input range, since
			// ScaleImage treats them as fractions of the full input range.
			ImageReader readIn = new ImageReader(m_Inimage);
			double inMax = (double)((ulong)(1 << (int)readIn.Resolution) - 1);
			readIn.Dispose();
			ScaleImage(roiStats.Min / inMax, roiStats.Max / inMax, false);		//Scale the image and define a range via the found minimum and maximum
		}

		/// <summary>
		/// Normalize/scale the input image with user defined bounds.
		/// Call ScalingFilter first, otherwise this function will fail.
		/// </summary>
		/// <param name="min">Lower boundary; The full scale will be obtained after NORMALIZING between 0 and 1!</param>
		/// <param name="max">Upper boundary</param>
		/// <param name="log">Normalize with a logarithmic LUT</param>
		public void ScaleImage(double min, double max, bool log)
		{
			//Create two image readers: one for the input image (readI) and one for the output image (readO)
			ImageReader readI = new ImageReader(m_Inimage);
			ImageReader readO = new ImageReader(m_Outimage, true);
			ulong[,] inFrame = readI.GetFrame();
			
			//Store the maximum possible values based on the number of bits
			ulong iMax = (ulong)(1 << (int)readI.Resolution) - 1, oMax = (ulong)(1 << (int)readO.Resolution) - 1;
			
			//Convert the user chosen boundaries, which are in the range of [0, 1], into the
			//bounds, lying within [0, maximum] range
			min *= iMax;       //Actual minimum in the input image
			max *= iMax; 	   //Actual maximum in the input image
			// With 12-bit input iMax is 4095 and with 8-bit output oMax is 255; min 0.1 and max
			// 0.5 give 409.5 and 2047.5, width 1638, so a pixel of 1000 maps to (590.5 / 1638) *
			// 255, about 91.
			double width = max - min;		//For scaling we need the full interval width
			
			int y, x;	//2 loop variables
			double orgVal;		//Help variable
			
			//Iterate over all pixels by using the width and height of the input image
			for (y = 0; y < (int)readI.Height; y++)
			{
				for (x = 0; x < (int)readI.Width; x++)
				{
					// The subtraction is done in double, so pixels below min become negative
					// instead of wrapping.
					orgVal = inFrame[x, y] - min; //Shift the current value to the left boundary
					
					if (orgVal < 0 || width == 0)       //No value is lower than zero after the shift or
					{                                   //there is only one color in the source image
						inFrame[x, y] = 0;
					}
					else
					{
						inFrame[x, y] = (ulong)((orgVal / width) * oMax); //Normalize the input values by:
					}                                      //- Normalize them 

					//Clip the values to [0,oMax]
					if (inFrame[x, y] > oMax)
					{
						// Pixels above max exceed oMax after scaling and are clipped here.
						inFrame[x, y] = oMax;
					}
					
					// The log mapping keeps 0 and oMax fixed: with oMax 255, a value of 15 becomes
					// log10(16) / log10(256) * 255 = 127.5, stored as 127. The power of 1.0 leaves
					// the ratio unchanged.
					if (log)
					{
						//Use a logarithmic scaling; one is added because
						//log(0) is not defined
						double corrVal = Math.Pow(Math.Log10((double)inFrame[x, y] + 1)/Math.Log10((double)(oMax + 1)), 1.0)*oMax;
						inFrame[x, y] = (ulong)corrVal;
					}
				}
			}
			
			//Give the output image the normalized data and information about the input image
			readO.SetFrame(inFrame);
			DMChannelDescription cDesc = readO.m_idesc.GetChannelDescription(0);
			// The channel records the bounds in input units, not as fractions.
			cDesc.Min = min;
			cDesc.Max = max;
			readO.m_idesc.SetChannelDescription(cDesc, 0);
			m_Outimage.SetImageDescription(readO.m_idesc);	//Should be called each time after SetFrame (at this point!) is called

			//Tidy the allocated memory
			readI.Dispose();
			readO.Dispose();
		}
		
		
		/// <summary>
		/// Returns a new image of type IImage with given size in x and y dimension
		/// </summary>
		/// <param name="img">The input image</param>
		/// <returns>New 8 bit scaled output image</returns>
		private IImage NewImage(DMImage img)
		{
			// Fixed at 8, so only the one-byte increment branch is taken and the channel range
			// becomes 0 to 255.
			int resolution = 8;		//Output image resolution
			
			//Clone all infos
			DMImageDescription iDesc = (DMImageDescription)img.GetImageDescription().Clone();
			DMDimensionDescription dimX = (DMDimensionDescription)iDesc.GetDimDescription(0).Clone();
			DMDimensionDescription dimY = (DMDimensionDescription)iDesc.GetDimDescription(1).Clone();
			
			//Set 8 bit resolution
			if (resolution == 8)
			{
				dimX.MemoryIncrement = new DMMemoryIncrement(1, 0);
			}
			else
			{
				dimX.MemoryIncrement = new DMMemoryIncrement(2, 0);
			}
			
			//Only extend the x dimension
			if (m_bMakeImgSquare && dimY.NumberOfElements > dimX.NumberOfElements)
			{
				// Example: 512 wide and 768 high becomes 768 by 768; Length is copied too, so the
				// x pixel size equals the y one.
				dimX.NumberOfElements = dimY.NumberOfElements;
				dimX.Length = dimY.Length;
			}

			//Calculate the bytes increment
			dimY.MemoryIncrement = new DMMemoryIncrement(dimX.MemoryIncrement.BytesInc*dimX.NumberOfElements, 0);
			
			//Remove all old dimension descriptions and add the new ones 
			iDesc.RemoveAllDimDescriptions();
			// dimY's increment set above is the row stride: one byte per pixel times the row
			// width, e.g. 768 bytes.
			iDesc.AddDimDescription(dimX, true);
			iDesc.AddDimDescription(dimY, true);
			
			//Handle channel descriptions
			DMChannelDescription cDesc = (DMChannelDescription)iDesc.GetChannelDescription(0).Clone();
			cDesc.Resolution = (uint)resolution;	//Set resolution to 8 bit
			cDesc.DataType = EDataType.DataType_UINT;
			cDesc.ChannelTag = EChannelTag.ChannelTag_WideField;
			cDesc.Min = 0;
			cDesc.Max = (1 << resolution) - 1;
			cDesc.MemoryOffset.BytesInc = 0;
			cDesc.LUTName = "Spectrum";
			
			iDesc.RemoveAllChannelDescriptions();
			iDesc.AddChannelDescription(cDesc, true);
			
			//Create a temporary output image
			DMImage newImg = DMImage.CreateNewImage("Normalized", "Normalized", iDesc);
			
			return newImg;
		}
	}
}
