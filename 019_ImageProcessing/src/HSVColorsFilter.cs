/*
 * Adjusts the colours of RGB images by converting each pixel to hue, saturation and value, or
 * lightness when bUseHSL is set. It adds per-channel offsets from the parameter set and converts
 * back. VerifyParameters demands an RGB input whose channel count is a multiple of three.
 * CreateOutputImageDescription copies the input's description, so source and destination share one
 * memory layout. ProcessFrame walks both buffers with the same byte increments and writes each
 * converted sample at the offset of the channel it was read from.
 */
using TaldeVel;
using System;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
    public class HSVColorsFilter : ImageToImageFilter, IDisposable
    {
        //******************
        // Member variables
        //******************
        protected ParameterSet m_Parameters;


        #region Constructors and Destructor

        public HSVColorsFilter()
        {
            // The default set has no channel entries and uses HSV, so ProcessFrame returns false
            // until ChannelParamsArray is filled.
            m_Parameters = new ParameterSet();
        }

        private void ReleaseManaged()
        {
        }

        #endregion

        #region Public Overrides

        public override void GenerateOutputData()
        {
            // Creates the output image, labelled with this filter's type name, before
            // UpdateOutputData runs.
            m_pOutputImage = CreateOutputImage(this.GetType().ToString());
            UpdateOutputData();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Both accessors clone. ChannelParams is a struct, so the copied array holds independent
        /// values and later edits by the caller do not reach the filter. Unlike GISTImageFilter,
        /// assignment here raises no change notification.
        /// </summary>
        public ParameterSet Parameters
        {
            get
            {
                ParameterSet cloneParams = (ParameterSet)m_Parameters.Clone();
                return cloneParams;
            }
            set
            {
                m_Parameters = (ParameterSet)value.Clone();
            }
        }
        #endregion


        #region Protected Methods

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool VerifyParameters()
        {
            // Short-circuits on a missing input before asking for its description. A 3-channel or
            // 6-channel RGB image passes; a 4-channel one fails.
            bool bNoError = (m_pInputImage != null) &&
                             m_pInputImage.GetImageDescription().IsRGBImage() &&
                             (m_pInputImage.GetImageDescription().NumberOfChannels % 3) == 0;
            return (bNoError);
        }

        protected override DMImageDescription CreateOutputImageDescription()
        {
            if (m_pInputImage != null)
            {
                // The output uses a copy of the input description, so it has the same dimensions,
                // channel offsets and increments that ProcessFrame reuses for the destination.
                return (m_pInputImage.GetImageDescription().Clone() as DMImageDescription);
            }
            else
            {
                return (null);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe bool ProcessFrame(byte* pSrc, byte* pDest, uint resolution,
                                DMImageDescription pImageDesc, ushort currentChannelNumber)
        {
            double R, G, B, H, S, V;
            double Min, Max;
            double L;

            //Shouldn't happen, but shouldn't crash
            if (m_Parameters.ChannelParamsArray.GetLength(0) <= currentChannelNumber)
            {
                // The channel number selects which hue, saturation and value offsets apply. A
                // number past the array end returns false and leaves the destination unwritten.
                return false;
            }

            bool bNoError = true;
            DMDimensionDescription dmdX = null, dmdY = null;
            dmdX = pImageDesc.GetDimDescription(0);
            dmdY = pImageDesc.GetDimDescription(1);

            uint srcByteIndex = 0, destByteIndex = 0;

            // For resolution 8 this gives 256, so maxVal is 255, the factor used to scale results
            // back up from the 0..1 range.
            int bitsPerSample = (1 << (int)resolution);
            ushort maxVal = (ushort)(bitsPerSample - 1);
            bool bIsByte = true;

            // Up to 8 bits each sample is read as one byte, and 9 to 16 bits as a 16-bit word.
            // Anything wider is rejected.
            if (resolution <= 8)       // less than or equal to 8 bits/sample
            {
                bIsByte = true;
            }
            else if (resolution <= 16)	// greater than 8 bpp, but less than 16
            {
                bIsByte = false;
            }
            else
            {
                throw new System.Exception("HSVColorFilter: Image format not supported");
            }

            int redOffset = -1;
            int greenOffset = -1;
            int blueOffset = -1;
            // Only the first three channel descriptions are examined. Each must carry a red, green
            // or blue tag, and its MemoryOffset becomes the byte offset of that component within a
            // pixel.
            for (int i = 0; i < 3; i++)
            {
                DMChannelDescription currentChannel = pImageDesc.GetChannelDescription(i);
                if (currentChannel.ChannelTag == EChannelTag.kRedChannelTag)
                {
                    redOffset = (int)currentChannel.MemoryOffset.BytesInc;
                }
                else if (currentChannel.ChannelTag == EChannelTag.kGreenChannelTag)
                {
                    greenOffset = (int)currentChannel.MemoryOffset.BytesInc;
                }
                else if (currentChannel.ChannelTag == EChannelTag.kBlueChannelTag)
                {
                    blueOffset = (int)currentChannel.MemoryOffset.BytesInc;
                }
                else
                {
                    throw new System.Exception("HSVColorFilter: Image format not supported");
                }
            }
            // A colour tagged twice leaves another colour at -1, which fails here. Offsets beyond
            // 4 bytes are also refused.
            if ((redOffset < 0) || (greenOffset < 0) || (blueOffset < 0))
            {
                throw new System.Exception("HSVColorFilter: Image format not supported");
            }
            if ((redOffset > 4) || (greenOffset > 4) || (blueOffset > 4))
            {
                throw new System.Exception("HSVColorFilter: Image format not supported");
            }
            uint maxValue = (uint)((1 << (int)resolution) - 1);
            // Dividing by the full-scale value maps samples into 0..1; for 8 bits, 255 becomes 1.0
            // and 128 about 0.502.
            double dnormalizedValue = 1.0 / maxValue;
            uint destXNumElements = (uint)dmdX.NumberOfElements;
            uint destYNumElements = (uint)dmdY.NumberOfElements;

            for (uint destYIndex = 0; destYIndex < destYNumElements; destYIndex++)
            {
                byte* pSrcRow = pSrc + srcByteIndex;
                byte* pDestRow = pDest + destByteIndex;
                for (uint destXIndex = 0; destXIndex < destXNumElements; destXIndex++)
                {
                    R = 0;
                    G = 0;
                    B = 0;
                    if (bIsByte)
                    {
                        R = *((byte*)pSrcRow + redOffset);
                        G = *((byte*)pSrcRow + greenOffset);
                        B = *((byte*)pSrcRow + blueOffset);
                    }
                    else
                    {
                        R = *(ushort*)(pSrcRow + redOffset);
                        G = *(ushort*)(pSrcRow + greenOffset);
                        B = *(ushort*)(pSrcRow + blueOffset);
                    }
                    R *= dnormalizedValue;
                    G *= dnormalizedValue;
                    B *= dnormalizedValue;
                    // Max and Min of the normalized components drive both colour models below.
                    Max = R > G ? (R > B ? R : B) : (G > B ? G : B);
                    Min = R < G ? (R < B ? R : B) : (G < B ? G : B);

                    H = 0.0;
                    // Hue comes from whichever component is largest and lies in 0..360 after the
                    // negative wrap. Grey pixels, where Max equals Min, get hue 0. Example: R=1,
                    // G=0.5, B=0 takes the red branch, giving H = 60 * 0.5 / 1 = 30.
                    if (Max == Min)
                    {
                        H = 0.0;
                    }
                    else if (Max == R)
                    {
                        H = 60.0 * (0 + (G - B) / (Max - Min));
                    }
                    else if (Max == G)
                    {
                        H = 60.0 * (2 + (B - R) / (Max - Min));
                    }
                    else if (Max == B)
                    {
                        H = 60.0 * (4 + (R - G) / (Max - Min));
                    }

                    if (H < 0.0) H = H + 360.0;
                    // The hue offset is added in degrees and wrapped once in each direction, so
                    // offsets between -360 and 360 leave H in 0..360.
                    H = H + m_Parameters.ChannelParamsArray[currentChannelNumber].Hue;

                    if (H >= 360.0) H = H - 360.0;
                    if (H < 0.0) H = H + 360.0;
                    
                    // HSV path: saturation and value get their offsets added and are clamped to
                    // 0..1 before converting back.
                    if (!m_Parameters.bUseHSL)
                    {
                        S = 0.0;
                        if (Max > 0)
                            S = (Max - Min) / Max;
                        
                        V = Max;

                        S = S + m_Parameters.ChannelParamsArray[currentChannelNumber].Saturation;
                        if (S < 0) S = 0;
                        if (S > 1) S = 1;

                        V = V + m_Parameters.ChannelParamsArray[currentChannelNumber].Value;
                        if (V < 0) V = 0;
                        if (V > 1) V = 1;

                        // i is the 60-degree sector (0..5) and f the fraction within it; p, q and
                        // t are the low, falling and rising component levels. Tracing H=30, S=1,
                        // V=1: i=0, f=0.5, p=0, t=0.5, so case 0 returns R=1, G=0.5, B=0, the
                        // starting colour.
                        int i = (int)(H / 60.0);
                        double f = (double)(H / 60.0 - ((double)i));

                        double p = V * (1.0 - S);
                        double q = V * (1.0 - S * f);
                        double t = V * (1.0 - S * (1.0 - f));

                        switch (i)
                        {
                            case 0:
                                R = V;
                                G = t;
                                B = p;
                                break;
                            case 1:
                                R = q;
                                G = V;
                                B = p;
                                break;
                            case 2:
                                R = p;
                                G = V;
                                B = t;
                                break;
                            case 3:
                                R = p;
                                G = q;
                                B = V;
                                break;
                            case 4:
                                R = t;
                                G = p;
                                B = V;
                                break;
                            case 5:
                                R = V;
                                G = p;
                                B = q;
                                break;
                        }
                    }
                    else
                    {
                        // HSL path: L is the midpoint of Max and Min, and C is the HSL saturation,
                        // whose denominator switches at L=0.5. Both take their offsets and are
                        // clamped to 0..1.
                        double L1, L2, C, H1;

                        L = 0.5 * (Max + Min);
                        C = 0.0;

                        if (Max != Min)
                        {
                            if (L <= 0.5)
                                C = (Max - Min) / (Max + Min);
                            else
                                C = (Max - Min) / (2 - (Max + Min));
                        }

                        C = C + m_Parameters.ChannelParamsArray[currentChannelNumber].Saturation;
                        if (C < 0) C = 0;
                        if (C > 1) C = 1;

                        L = L + m_Parameters.ChannelParamsArray[currentChannelNumber].Value;
                        if (L < 0) L = 0;
                        if (L > 1) L = 1;

                        // L2 and L1 are the upper and lower component levels; for L=0.5 and C=1,
                        // L2=1 and L1=0.
                        if (L < 0.5)
                            L2 = (L * (1.0 + C));
                        else
                            L2 = (L + C - L * C);

                        L1 = 2 * L - L2;

                        H1 = (H / 360.0);

                        const double f = 1.0/3.0;
                        // Each component samples the hue circle a third of a turn apart, red ahead
                        // and blue behind, wrapped into 0..1.
                        double H1r = H1+f, H1g = H1, H1b = H1-f;	// Red, Green & Blue Hue.

                        if (H1r < 0.0) H1r = H1r+1;
                        if (H1g < 0.0) H1g = H1g+1;
                        if (H1b < 0.0) H1b = H1b+1;

                        if (H1r > 1.0) H1r = H1r-1;
                        if (H1g > 1.0) H1g = H1g-1;
                        if (H1b > 1.0) H1b = H1b-1;
                        // Piecewise ramp: rising from L1 to L2 below 1/6, flat at L2 up to 1/2,
                        // falling back up to 2/3, then L1. With H=30 degrees: H1r = 0.4167 gives
                        // R=L2=1, H1g = 0.0833 gives G = 6*0.0833 = 0.5, and H1b wraps to 0.75,
                        // giving B=L1=0.
                        if (H1r < f*0.5)
                            R = L1 + (L2 - L1) * 6.0*H1r;
                        else if (H1r < 1.0/2.0)
                            R = L2;
                        else if (H1r < (f*2.0))
                            R = L1 + (L2 - L1) * 6.0*(f*2.0 - H1r);
                        else
                            R = L1;

                        if (H1g < f*0.5)
                            G = L1 + (L2 - L1) * 6.0*H1g;
                        else if (H1g < 1.0/2.0)
                            G = L2;
                        else if (H1g < (f*2))
                            G = L1 + (L2 - L1) * 6.0*(f*2 - H1g);
                        else
                            G = L1;

                        if (H1b < f*0.5)
                            B = L1 + (L2 - L1) * 6.0*H1b;
                        else if (H1b < 1.0/2.0)
                            B = L2;
                        else if (H1b < (f*2))
                            B = L1 + (L2 - L1) * 6.0*(f*2 - H1b);
                        else
                            B = L1;
                    }
                        
                    // Scales back to full range, then rounds half away from zero before storing
                    // into the same channel offsets in the destination pixel.
                    R = R * maxVal;
                    G = G * maxVal;
                    B = B * maxVal;

                    if (bIsByte)
                    {

                        *((sbyte*)pDestRow + redOffset) = (sbyte)(int)(R + (R > 0.0?0.5:-0.5));
                        *((sbyte*)pDestRow + greenOffset) = (sbyte)(int)(G + (G > 0.0?0.5:-0.5));
                        *((sbyte*) pDestRow + blueOffset) = (sbyte)(int)(B + (B > 0.0?0.5:-0.5));
                    }
                    else
                    {
                        *(short*)(pDestRow + redOffset) = (short)(int)(R + (R > 0.0?0.5:-0.5));
                        *(short*)(pDestRow + greenOffset) = (short)(int)(G + (G > 0.0?0.5:-0.5));
                        *(short*)(pDestRow + blueOffset)= (short)(int)(B + (B > 0.0?0.5:-0.5));
                    }

                    // Source and destination advance by the same X increment here and the same Y
                    // increment per row, which relies on the output sharing the input layout.
                    pSrcRow += dmdX.MemoryIncrement.BytesInc;
                    pDestRow += dmdX.MemoryIncrement.BytesInc;
                }
                
                destByteIndex += (uint)dmdY.MemoryIncrement.BytesInc ;
                srcByteIndex += (uint)dmdY.MemoryIncrement.BytesInc ;
            }
            // Every path that reaches here returns true; other failures surface as exceptions or
            // the earlier false.
            return (bNoError);
        }

        #endregion

        #region Disposal


        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if( disposing )
			{
				// delete managed objects
                this.ReleaseManaged();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion


        #region ParameterSet Class Definition

        public class ParameterSet : ICloneable
        {
            /// <summary>
            /// Indexed by the channel number passed to ProcessFrame.
            /// </summary>
            public ChannelParams[] ChannelParamsArray = null;
            public bool bUseHSL;

            public ParameterSet()
            {
                bUseHSL = false;
                ChannelParamsArray = new ChannelParams[0];
            }

            public virtual object Clone()
            {
                ParameterSet cloneParams = null;
                cloneParams = new ParameterSet();
                cloneParams.ChannelParamsArray = (HSVColorsFilter.ChannelParams[])this.ChannelParamsArray.Clone();
                cloneParams.bUseHSL = bUseHSL;
                return cloneParams;
            }

        }
        #endregion

        #region ChannelParams Class Definition
        /// <summary>
        /// Per-channel offsets: Hue is in degrees, while Saturation and Value are added to 0..1
        /// quantities before clamping. In HSL mode Value offsets the lightness.
        /// </summary>
        public struct ChannelParams
        {
            public double Hue;
            public double Saturation;
            public double Value;
        }
        #endregion
    }
}
