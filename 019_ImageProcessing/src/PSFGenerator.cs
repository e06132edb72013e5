/*
 * Implements a PSF generator filter whose output update calls GenerateOutputData. Its settings
 * live in a ParameterSet that is cloned on both read and write, so callers never share the
 * instance the filter uses. The two frame writers allocate a Width-by-Width ushort buffer in the
 * static Module1.sdata. For each channel they call onePlane, then copy the buffer into the
 * destination frame, scaled to the frame's bit depth, and free the buffer before returning. fourn
 * is an in-place multi-dimensional FFT over interleaved complex floats.
 */
namespace ImageProcessing
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary><p>This class implements the <b>PSF Generator</b>.</p></summary>
    public partial class PSFGenerator : ImageToImageFilter, IDisposable
    {
        public class ParameterSet : ICloneable
        {
            public double NumericalAperture = 1;
            public int Width = 64;
            public int Correction;
            public bool ApplyCorrection;
            public double RefractiveIndex = 1;
            public double xSpacing = 0.05;
            public double ySpacing = 0.05;
            public double zSpacing = 0.25;
            public double lambda = 0.666;

            public ParameterSet()
            {
            }

            // Calculates some reasonable parameters 
            // from the given Image Description

            public ParameterSet(TaldeVel.DMImageDescription pImageDescription)
            {
                NumericalAperture = 1;

                // Only Width depends on the description: it takes the element count of dimension
                // 0. Every other field gets the same value as its field default.
                Width = (int)pImageDescription.GetDimDescription(0).NumberOfElements;

                Correction = 0;
                ApplyCorrection = false;

                RefractiveIndex = 1;

                xSpacing = 0.05;
                ySpacing = 0.05;
                zSpacing = 0.25;

                lambda = 0.666;
            }

            /// <summary><p>Creates a deep copy of the current instance.</p></summary>
            /// <returns>A deep copy of the original.</returns>
            public virtual object Clone()
            {
                PSFGenerator.ParameterSet toReturn = null;
                toReturn = new PSFGenerator.ParameterSet();

                // Value types are copies automatically.
                toReturn.NumericalAperture = NumericalAperture;
                // All nine fields are value types, so the copy shares no state with the original.
                toReturn.Width = Width;
                toReturn.Correction = Correction;
                toReturn.ApplyCorrection = ApplyCorrection;
                toReturn.RefractiveIndex = RefractiveIndex;
                toReturn.xSpacing = xSpacing;
                toReturn.ySpacing = ySpacing;
                toReturn.zSpacing = zSpacing;
                toReturn.lambda = lambda;

                object ret = toReturn;
                return ret;
            }
        }

        /// <summary>
        /// Never exposed directly: the Parameters property hands out and stores clones only.
        /// </summary>
        protected PSFGenerator.ParameterSet m_Parameters;

        public PSFGenerator()
        {
            m_Parameters = new PSFGenerator.ParameterSet();
        }

        private void Destroy()
        {
        }

        public override void UpdateOutputData()
        {
            GenerateOutputData();
        }

        // Note this interface must be defined for the EM-Code's sake; just applies for psfGenerator
        public PSFGenerator.ParameterSet Parameters
        {
            get
            {
                // A clone is returned, so changing the returned set has no effect until it is
                // assigned back.
                PSFGenerator.ParameterSet toReturn = (PSFGenerator.ParameterSet)m_Parameters.Clone();
                return toReturn;
            }
            set
            {
                m_Parameters = (PSFGenerator.ParameterSet)value.Clone();
            }
        }

        /// <summary><p>Reserved method.</p></summary>
        public void UsingExistingOutputImage()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool ProcessFrame_8bit(byte* pSrc, byte* pDest, TaldeVel.DMImageDescription pImageDesc, int i, int framecount)
        {
            int lpaper1, lpaper2, lstep;
            byte* myBaseDest;
            TaldeVel.DMDimensionDescription xinfo = null;
            TaldeVel.DMDimensionDescription yinfo = null;
            TaldeVel.DMChannelDescription chaninfo = null;
            uint offset;
            int k, j, len0, len1;

            bool breturn = true;

            // The buffer is Width by Width, so Width sets both its row length and the largest
            // region copied out of it.
            lpaper1 = this.m_Parameters.Width;
            // Dimension 0's description goes into yinfo and dimension 1's into xinfo. len0 and
            // lstep therefore walk dimension 0, and len1 and lpaper2 walk dimension 1.
            yinfo = pImageDesc.GetDimDescription(0);
            xinfo = pImageDesc.GetDimDescription(1);
            offset = 0;
            len1 = (int)xinfo.NumberOfElements;
            len0 = (int)yinfo.NumberOfElements;
            lstep = (int)yinfo.MemoryIncrement.BytesInc;
            lpaper2 = (int)xinfo.MemoryIncrement.BytesInc;
            myBaseDest = pDest;
            byte* pTarget = pDest;

            // Holds Width*Width 16-bit samples; with Width 64 this is 8192 bytes. It is released
            // at the end of this method.
            Module1.sdata = (ushort*)Module1.malloc((uint)(lpaper1 * lpaper1 * sizeof(ushort)));

            for (int ch = 0; ch < pImageDesc.NumberOfChannels; ch++)
            {
                // Each channel restarts from the frame base plus that channel's byte offset, so
                // channels are written into their own interleaved or planar slots.
                pDest = pTarget;

                chaninfo = pImageDesc.GetChannelDescription(ch);
                offset = (uint)chaninfo.MemoryOffset.BytesInc;
                pDest += (int)offset;

                myBaseDest = pDest;

                onePlane(i, framecount, lpaper1);

                // Clamping keeps reads of sdata inside the Width-by-Width buffer. For example, a
                // 100-element dimension with Width 64 copies only 64 samples. Because the clamp
                // only shrinks, later channels keep the clamped size.
                if (len1 > lpaper1)
                {
                    len1 = lpaper1;
                }
                if (len0 > lpaper1)
                {
                    len0 = lpaper1;
                }

                for (k = 0; k < len1; k++)
                {
                    // Each k selects one line along dimension 1. j then steps lstep bytes along
                    // dimension 0 and reads sdata row k.
                    pDest = (byte*)myBaseDest + (k * lpaper2);

                    for (j = 0; j < len0; j++)
                    {
                        // 8 bit images would overflow when assigned from the 16 bit source,
                        // so the high order byte is shifted into the 8 bit range.
                        byte val = (byte)(Module1.sdata[k * lpaper1 + j] / 256);
                        *pDest = val;
                        pDest += lstep;
                    }
                }
            }

            // Freed after all channels, so every onePlane call in the loop fills the same
            // allocation.
            Module1.free((void*)Module1.sdata);

            return breturn;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool ProcessFrame_16bit(ushort* pSrc, ushort* pDest, TaldeVel.DMImageDescription pImageDesc, int i, int framecount)
        {
            int lpaper1, xdim, ydim;
            uint ldifs, offset;
            TaldeVel.DMDimensionDescription xinfo = null;
            TaldeVel.DMDimensionDescription yinfo = null;
            TaldeVel.DMChannelDescription chaninfo = null;
            uint pshift, depth;

            bool breturn = true;

            lpaper1 = this.m_Parameters.Width;
            xinfo = pImageDesc.GetDimDescription(0);
            yinfo = pImageDesc.GetDimDescription(1);
            ldifs = 0;
            // xdim is the element count of dimension 1 and ydim that of dimension 0. The outer
            // loop l walks dimension 1, the inner loop m walks dimension 0, and the buffer is read
            // as row l, column m.
            xdim = (int)yinfo.NumberOfElements;
            ydim = (int)xinfo.NumberOfElements;

            chaninfo = pImageDesc.GetChannelDescription(0);
            // Capture depth so we know how much to shift value to take only
            // significant bits.
            depth = chaninfo.Resolution;
            // The divisor maps full 16-bit samples into the channel's range. At 12 bits, 65535/16
            // gives 4095. At 16 bits the value is unchanged. Any other depth is treated as 8 bits,
            // so 65535/256 gives 255. Only channel 0's resolution is used for all channels.
            switch (depth)
            {
                case 12:
                    pshift = 16;
                    break;
                case 16:
                    pshift = 1;
                    break;
                default:
                    pshift = 256;
                    break;
            }

            Module1.sdata = (ushort*)Module1.malloc((uint)(lpaper1 * lpaper1 * sizeof(ushort)));

            // ldifs restarts at half of each channel's byte memory offset.
            for (int ch = 0; ch < pImageDesc.NumberOfChannels; ch++)
            {
                chaninfo = pImageDesc.GetChannelDescription(ch);
                offset = (uint)chaninfo.MemoryOffset.BytesInc;
                // ldifs counts 16-bit words, so the channel's byte offset is halved here and
                // doubled again when the address is formed.
                ldifs = offset / 2;

                onePlane(i, framecount, lpaper1);

                if (ydim > lpaper1)
                {
                    ydim = lpaper1;
                }

                if (xdim > lpaper1)
                {
                    xdim = lpaper1;
                }
                for (int l = 0; l < xdim; l++)
                {
                    for (int m = 0; m < ydim; m++)
                    {
                        ushort val = Module1.sdata[l * lpaper1 + m];
                        // Shift the value into the significant bits of the destination.
                        *(short*)((byte*)pDest + (int)(ldifs * 2) + (int)((m * (long)xinfo.MemoryIncrement.BytesInc) / 2 * 2)) = (short)(val / pshift);
                    }
                    // Advancing by dimension 1's byte increment, in words, moves to the next line.
                    // For example, with offset 0, a dimension 0 increment of 2 and a dimension 1
                    // increment of 128, l=1 and m=3 write at byte 128+6=134.
                    ldifs += (uint)yinfo.MemoryIncrement.BytesInc / 2;
                }
            }

            Module1.free((void*)Module1.sdata);

            return breturn;
        }

        /// <summary>
        /// data holds ntot complex values as real/imaginary float pairs addressed from index 1, so
        /// data[1] through data[2*ntot] are used. nn is likewise read from nn[1] to nn[ndim]. isign
        /// sets the sign of the exponent, and the result overwrites data without normalisation.
        /// </summary>
        private unsafe void fourn(float* data, uint* nn, int ndim, int isign)
        {
            uint i1, i2, i3, i2rev, i3rev, ip1, ip2, ip3, ifp1, ifp2, ibit, k1, k2, n, nprev, nrem, ntot;
            int idim;
            double theta, wi, wpi, wpr, wr, wtemp;
            float tempr, tempi;

            // use doubles not singles, becuase sines and cosines become inaccurate on computers for large N
            ntot = 1;
            // ntot is the total number of complex points. For nn[1]=4 and nn[2]=8 it is 32.
            for (idim = 1; idim <= ndim; idim++)
            {
                ntot = ntot * nn[idim];
            }

            nprev = 1;
            // Dimensions are processed from last to first. In the 4x8 example the first pass has
            // n=8, nprev=1 and nrem=4. That gives ip1=2 floats per step, ip2=16 floats per line
            // and ip3=64 floats in total.
            for (idim = ndim; idim >= 1; idim--)
            {
                n = nn[idim];
                nrem = ntot / (n * nprev);
                ip1 = nprev << 1;
                ip2 = ip1 * n;
                ip3 = ip2 * nrem;
                i2rev = 1;
                // Bit-reversal reordering: each pair of entries is swapped once, only when i2 <
                // i2rev. This pairing of indices relies on each dimension length being a power of
                // two.
                for (i2 = 1; i2 <= ip2; i2 += ip1)
                {
                    if (i2 < i2rev)
                    {
                        for (i1 = i2; i1 <= i2 + ip1 - 2; i1 += 2)
                        {
                            for (i3 = i1; i3 <= ip3; i3 += ip2)
                            {
                                i3rev = i2rev + i3 - i2;

                                tempr = data[i3];
                                data[i3] = data[i3rev];
                                data[i3rev] = tempr;
                                tempr = data[i3 + 1];
                                data[i3 + 1] = data[i3rev + 1];
                                data[i3rev + 1] = tempr;
                            }
                        }
                    }

                    ibit = ip2 >> 1;
                    // i2rev is advanced as a reversed-bit counter: trailing set bits are cleared
                    // from the top down, then the next one is set.
                    while (ibit >= ip1 && i2rev > ibit)
                    {
                        i2rev = i2rev - ibit;
                        ibit = ibit >> 1;
                    }
                    i2rev = i2rev + ibit;
                }

                ifp1 = ip1;
                // Danielson-Lanczos passes double the butterfly span each time until it covers the
                // whole dimension. For ifp1=2 and ip1=2 the span ifp2 is 4, so theta is plus or
                // minus pi.
                while (ifp1 < ip2)
                {
                    ifp2 = ifp1 << 1;
                    theta = isign * 6.28318530717959 / (ifp2 / ip1);
                    wtemp = Math.Sin(0.5 * theta);
                    // wpr is cos(theta)-1, computed as -2 sin^2(theta/2) to keep precision for
                    // small angles. wpi is sin(theta).
                    wpr = -2.0 * wtemp * wtemp;
                    wpi = Math.Sin(theta);
                    wr = 1.0;
                    wi = 0.0;
                    for (i3 = 1; i3 <= ifp1; i3 += ip1)
                    {
                        for (i1 = i3; i1 <= i3 + ip1 - 2; i1 += 2)
                        {
                            for (i2 = i1; i2 <= ip3; i2 += ifp2)
                            {
                                k1 = i2;
                                k2 = k1 + ifp1;
                                tempr = (float)((double)(float)wr * data[k2] - (double)(float)wi * data[k2 + 1]);
                                tempi = (float)((double)(float)wr * data[k2 + 1] + (double)(float)wi * data[k2]);
                                data[k2] = data[k1] - tempr;
                                data[k2 + 1] = data[k1 + 1] - tempi;
                                data[k1] = data[k1] + tempr;
                                data[k1 + 1] = data[k1 + 1] + tempi;
                            }
                        }
                        wtemp = wr;
                        // Multiplies (wr, wi) by e^(i*theta) with the recurrence instead of
                        // calling Sin and Cos on every step.
                        wr = wtemp * wpr - wi * wpi + wr;
                        wi = wi * wpr + wtemp * wpi + wi;
                    }
                    ifp1 = ifp2;
                }
                // nprev accumulates the lengths of the dimensions already done, so the next pass
                // strides over them.
                nprev = nprev * n;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Destroy holds no work here, so disposing only suppresses finalization.
                Destroy();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
