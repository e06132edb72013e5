/*
 * Wraps an image object so its raw pixel values can be read and written through an unmanaged
 * pointer, and derives axis labels, units and scaled world coordinates from its description. Each
 * constructor caches width and height (element counts of dimensions 0 and 1) and the resolution of
 * channel 0. Pixel addresses are built from each dimension's byte increment. Dispose releases the
 * memory access and clears the image and description references, so the pixel and description
 * methods are meant to be called before it.
 */
using System;
using System.Drawing;
using TaldeVel;
using CommonDataStructures.LUTs;

namespace ImageConversion
{
    /// <summary>
    /// Summary description for ImageReader.
    /// </summary>
    public class ImageReader
    {					
		private MemoryAccess     m_ma;
        private IImage           m_img;
        
		private ulong            m_width;
		private ulong            m_height;
        private uint             m_resolution;
		
		/// <summary>
		/// Raw pointer taken from m_ma; it is only meaningful while that memory access is alive.
		/// </summary>
		unsafe private byte* m_maptr;

		public DMImageDescription m_idesc;


		public uint Resolution
		{
			get{return m_resolution;}
		}
		public ulong Width
		{
			get{return m_width;}
		}
		public ulong Height
		{
			get{return m_height;}
		}
	
		/// <summary>
		/// Constructor
		/// </summary>
        unsafe public ImageReader(IImage img)
		{
			m_img	  = img;
			m_idesc	  = img.GetImageDescription();
			// Obtains the memory access with false; the second constructor passes the caller's
			// flag instead.
			m_ma	  = img.GetMemory(false);
			m_maptr   = (byte*)m_ma.GetMemoryPtr();			

			m_width  = m_idesc.GetDimDescription(0).NumberOfElements;
			m_height = m_idesc.GetDimDescription(1).NumberOfElements;
            m_resolution = m_idesc.GetChannelDescription(0).Resolution;
		}

		/// <summary>
		/// Constructor
		/// </summary>
        unsafe public ImageReader(IImage img, bool bflush )
		{
			m_img	  = img;
			m_idesc	  = img.GetImageDescription();
			m_ma	  = img.GetMemory(bflush);
			m_maptr   = (byte*)m_ma.GetMemoryPtr();			

			m_width  = m_idesc.GetDimDescription(0).NumberOfElements;
			m_height = m_idesc.GetDimDescription(1).NumberOfElements;
			m_resolution = m_idesc.GetChannelDescription(0).Resolution;
		}

		/// <summary>
		/// Takes no memory access, so m_ma and m_maptr stay null and only the description-based
		/// methods have data to work with.
		/// </summary>
		public ImageReader(bool noReadWrite, IImage img)
		{
			m_img	 = img;
			m_idesc	 = img.GetImageDescription();
            
			m_width  = m_idesc.GetDimDescription(0).NumberOfElements;
			m_height = m_idesc.GetDimDescription(1).NumberOfElements;
			m_resolution = m_idesc.GetChannelDescription(0).Resolution;
		}
        
		/// <summary>
		/// release memory access
		/// </summary>
        unsafe public void Dispose()
		{
			if(m_ma != null)
			{
				// The pointer is cleared together with the access it came from, so no stale
				// address outlives it.
				m_ma.Dispose();
				m_ma = null;
				m_maptr = null;
			}
			
			m_img = null;
			m_idesc = null;
		}
        
        unsafe public ulong GetPixel(int x, int y)
		{
			int xInc = (int)m_idesc.GetDimDescription(0).MemoryIncrement.BytesInc;
			int yInc = (int)m_idesc.GetDimDescription(1).MemoryIncrement.BytesInc;			
			ulong value;
			byte* tmp = m_maptr;

            // Coordinates beyond the last column or row are pulled back onto it, e.g. x=700 on a
            // width of 640 reads x=639.
            x = Math.Min(x, (int)m_width - 1);
            y = Math.Min(y, (int)m_height - 1);

            if (Resolution == 8)
            {
                value = (uint)*(byte*)(tmp + x * xInc + y * yInc);
            }
            else if (Resolution == 12)
            {
                // 12-bit pixels are stored in 16 bits; the mask keeps only the low 12, so 0xF123
                // reads as 0x123.
                value = (uint)*(ushort*)(tmp + x * xInc + y * yInc);
                value &= 0xFFF;
            }
            else
            {
                // Any resolution other than 8 or 12 is read as a full 16-bit value.
                value = (uint)*(ushort*)(tmp + x * xInc + y * yInc);
            }
			
			return value;
		}
		
        unsafe public void SetPixel(int x, int y, ulong value)
		{
			int xInc = (int)m_idesc.GetDimDescription(0).MemoryIncrement.BytesInc;	
			int yInc = (int)m_idesc.GetDimDescription(1).MemoryIncrement.BytesInc;			
			byte* tmp = m_maptr;
		    
            x = Math.Min(x, (int)m_width - 1);
            y = Math.Min(y, (int)m_height - 1);
            
			// Any resolution other than 8 writes 16 bits; the cast drops higher bits, e.g. 300
			// stored at 8 bits becomes 44.
			if(Resolution==8)
			{
				*(byte*)  (tmp +  x * xInc + y * yInc) = (byte)value;
			}
			else
			{
				*(ushort*)(tmp +  x * xInc + y * yInc) = (ushort)value;
			}
		}
		
        /// <summary>
        /// All pixels of the frame, indexed [x, y]; the counterpart of SetFrame.
        /// </summary>
        public ulong[,] GetFrame()
		{
			// Filled through GetPixel, so clamping and 12-bit masking match single-pixel reads.
			ulong[,] values = new ulong[m_width, m_height];
			for(int y = 0; y < (int)m_height; y++)
				for(int x = 0; x < (int)m_width; x++)
					values[x, y] = GetPixel(x, y);
			return values;
		}
		
        unsafe public void SetFrame(ulong[,] values)
		{
			byte* tmp = m_maptr;
			// Despite the names, width and height hold the byte increments of dimensions 0 and 1,
			// not sizes.
			int width  = (int)m_idesc.GetDimDescription(0).MemoryIncrement.BytesInc;
			int height = (int)m_idesc.GetDimDescription(1).MemoryIncrement.BytesInc;
			
			// Loop bounds come from the array's own lengths, not the cached image size.
			for(int y = 0; y < values.GetLongLength(1); y++)
				for(int x = 0; x < values.GetLongLength(0); x++)
				{
                    if (Resolution == 8)
                    {
                        *(byte*)(tmp + x * width + y * height) = (byte)values[x, y];
                    }
                    else
                    {
                        *(ushort*)(tmp + x * width + y * height) = (ushort)values[x, y];
                    }
				}
		}

		public string GetUnit(int dimension)
		{
			DMDimensionDescription dim;
			dim = m_img.GetImageDescription().GetDimDescription(dimension);
			
			return dim.Unit;
		}
		
		public string GetNiceUnit(int dimension)
		{
			DMDimensionDescription dim;
			dim = m_img.GetImageDescription().GetDimDescription(dimension);
			
			int exponent = GetExponent(dim.Length, true);	
			string expString = GetExponentString(exponent);		
			return expString + dim.Unit;
		}
		
		public double GetWorldPosition(int dimension, int position, bool bnice, out int exponent, out string expString)
		{
			DMDimensionDescription dim;
			dim = m_img.GetImageDescription().GetDimDescription(dimension);
			
			// Maps index 0..N-1 linearly onto Origin..Origin+Length; origin 0, length 1e-3, N=101,
			// position 50 gives 0.5e-3, which exponent -6 turns into 500 with prefix "µ".
			double retVal    = dim.Origin + dim.Length * ((double)position / (dim.NumberOfElements - 1));
			exponent = GetExponent(dim.Length,    bnice);
			expString = GetExponentString(exponent);	
			double value = retVal * Math.Pow(10, -exponent);
							
			return value;
		}
		
		public int GetExponent(double inVal, bool bnice)
		{
			// Log10 of a thousandth of the value, truncated toward zero: 5e-5 gives log10(5e-8) =
			// -7.3, so -7.
			int retVal = (int)Math.Log10(inVal/1.0e3);		
			// Round to a multiple of 3 to get a "nicer" number
			if(bnice) retVal -= retVal%3;
			return retVal;
		}
		
		public string GetExponentString(int exponent)
		{
			// Only multiples of 3 from -12 to 12 have a prefix; any other exponent, such as an
			// unrounded -7, yields "?".
			string retVal = "?";
			switch(exponent)
			{
				case  0	: retVal = ""; break;
				case  3	: retVal = "K"; break;
				case  6	: retVal = "M"; break;
				case  9	: retVal = "G"; break;
				case 12	: retVal = "T"; break;
				case -3	: retVal = "m"; break;
				case -6	: retVal = "µ"; break;
				case -9	: retVal = "n"; break;
				case -12: retVal = "p"; break;
			}
			return retVal;
		}

		public string GetLabel(int dimension)
		{
			// Dimension identifiers not listed below keep the "?" label.
			string retVal = "?";
			DMDimensionDescription dim = m_img.GetImageDescription().GetDimDescription(dimension);
			switch(dim.DimID)
			{
				case EDimIdentifier.DimX : retVal = "x"; break;
				case EDimIdentifier.DimY : retVal = "y"; break;
				case EDimIdentifier.DimZ : retVal = "z"; break;
				case EDimIdentifier.DimWl : retVal = "Emission"; break;
				case EDimIdentifier.DimWlEx : retVal = "Excitation"; break;
			}
			return retVal;
		}
		
		public int[] GetRange(int p)
		{
			int[] retVal = new int[2];
			DMDimensionDescription dim = m_img.GetImageDescription().GetDimDescription(p);
			double length = dim.Length;
			int exponent = GetExponent(length, true);
			// Start and end of the axis are scaled by the same rounded exponent as the units and
			// truncated to whole numbers.
			retVal[0] = (int)(dim.Origin * Math.Pow(10, -exponent));
			retVal[1] = (int)((dim.Origin + dim.Length)  * Math.Pow(10, -exponent));
			return retVal;
		}

        public Bitmap GetLutBitmap(int width, int height, bool bvertical)
        {
            // Looks up the lookup table named by channel 0 in the shared repository and renders it
            // at the requested size and orientation.
            LUT lut = LUTRepository.Instance.GetLUT(m_img.GetImageDescription().GetChannelDescription(0).LUTName);
            return lut.GetBitmap(new Size(width, height), bvertical);
        }

	}
}
