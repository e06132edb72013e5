/*
 * Counts the sample values of one chosen channel into a histogram array with one bin per possible
 * value at the given resolution. ProcessFrame counts only when the array length equals
 * 2^resolution. It masks each sample so its value indexes a bin, and adds to whatever counts the
 * array already holds. The parameter set carries the array, its length, a frame number and the
 * channel number, and is cloned in and out of the filter.
 */
using TaldeVel;
using System;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
    public class HistogramFilter : ImageFilter, IDisposable
    {
        //******************
        // Member variables
        //******************
        protected ParameterSet m_Parameters;


        public HistogramFilter()
        {
            m_Parameters = new ParameterSet();
        }

        private void ReleaseManaged()
        {
        }

        #region Properties

        /// <summary>
        /// Both accessors clone. HistoValue is a struct, so the copied HistogramArray has counters
        /// separate from the caller's array.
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
        unsafe bool ProcessFrame(byte* pSrc, uint resolution,
                    DMImageDescription pImageDesc, HistoValue[] nHistogramArray,
                    uint nNumElementsInArray)
        {
            ushort val;
            uint srcXIndex, srcYIndex;
            int bitsPerSample;
            uint srcIndex;
            DMDimensionDescription dmdX = null, dmdY = null;
            bool bNoError = true;
            bool bIsByte;

            dmdX = pImageDesc.GetDimDescription(0);
            dmdY = pImageDesc.GetDimDescription(1);

            srcIndex = 0;

            // A mismatched length skips counting and still returns true; an 8-bit frame needs 256
            // bins, a 12-bit one 4096.
            if( nNumElementsInArray == (uint)(System.Math.Pow(2, resolution)) )
            {
                bitsPerSample = (1 << (int)resolution);
                // For 8 bits the mask is 0xFF, so every sample value stays within 0..255 and below
                // the array length.
                ushort mask = (ushort)(bitsPerSample - 1);

                bIsByte = true;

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
                    throw new System.Exception("HistogramFilter: Image format not supported");
                }

                // Only the channel whose index equals ChannelNum is counted; a negative or
                // out-of-range ChannelNum counts nothing.
                for (int height = 0; height < pImageDesc.NumberOfChannels; height++)
                {
                    if (height == m_Parameters.ChannelNum)
                    {
                        DMChannelDescription channel = pImageDesc.GetChannelDescription(height);
                        // srcIndex starts at the channel's byte offset and moves one row stride
                        // per row. Samples within a row are reached by multiplying the column by
                        // the X increment.
                        srcIndex = (uint)channel.MemoryOffset.BytesInc;

                        for (srcYIndex = 0; srcYIndex < dmdY.NumberOfElements; srcYIndex += 1)
                        {
                            for (srcXIndex = 0; srcXIndex < dmdX.NumberOfElements; srcXIndex += 1)
                            {
                                val = 0;
                                if (bIsByte)
                                {
                                    // Byte samples are masked to resolution bits before use as bin indexes.
                                    val = (ushort)(mask & *(pSrc + srcIndex + (srcXIndex * dmdX.MemoryIncrement.BytesInc)));
                                    nHistogramArray[val].HistValue++;
                                }
                                else
                                {
                                    val = (ushort)(mask & *((ushort*)(pSrc + srcIndex + (srcXIndex * dmdX.MemoryIncrement.BytesInc))));
                                    nHistogramArray[val].HistValue++;
                                }
                            }
                            srcIndex += (uint)dmdY.MemoryIncrement.BytesInc;
                        }
                    }
                }
            }


            return (bNoError);
        }

        #endregion


        #region Disposal


        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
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
            public HistoValue[] HistogramArray = new HistoValue[0];
            public uint NumElementsInArray = 0;
            public uint FrameNum = 0;
            public int ChannelNum = 0;

            public ParameterSet()
            { }

            /// <summary>
            /// Copies the histogram array element by element, so counts in the clone are
            /// independent.
            /// </summary>
            public virtual object Clone()
            {
                ParameterSet cloneParams = null;
                cloneParams = new ParameterSet();

                cloneParams.HistogramArray = (HistoValue[])HistogramArray.Clone();
                cloneParams.NumElementsInArray = this.NumElementsInArray;
                cloneParams.FrameNum = this.FrameNum;
                cloneParams.ChannelNum = this.ChannelNum;

                return cloneParams;
            }

 
        }



        /// <summary>
        /// Wraps one bin count so that bins in an array can be incremented in place.
        /// </summary>
        public struct HistoValue
        {
            public int HistValue;
        }

        #endregion


    }
}
