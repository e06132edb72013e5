/*
 * Shifts each channel of a frame by whole pixels, copying samples from the source to an offset
 * position in the destination. ProcessFrame applies the X and Y shift from the matching
 * ChannelParams entry when m_bApplyToAllFrames is set or the frame index equals CurrentFrameIndex.
 * Other channels and frames are copied unshifted. Only the overlapping area is copied; destination
 * samples outside it are not written. Parameters are cloned in and out, and UpdateOutputData
 * reruns GenerateOutputData.
 */
using TaldeVel;
using System;
using System.Runtime.InteropServices;

namespace ImageProcessing
{
    public class ImageAlignmentFilter : ImageToImageFilter, IDisposable
    {
        //******************
        // Member variables
        //******************
        protected ParameterSet m_Parameters;
        public bool m_bApplyToAllFrames;
        public bool m_bPreview;
        public bool m_bDoCrop;


        #region Constructors and Destructor

        public ImageAlignmentFilter()
        {
            // Defaults: no channel shifts, current frame 0, and shifts limited to that frame.
            m_Parameters = new ParameterSet();
            m_bApplyToAllFrames = false;
            m_bPreview = true;
            m_bDoCrop = false;
        }

        private void ReleaseManaged()
        {
        }

        #endregion


        #region Public Overrides
 

        public override void UpdateOutputData()
        {
            GenerateOutputData();
        }

        #endregion

        #region Public Properties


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
        unsafe bool ProcessFrame(int nFrameCount, byte* pSrc, byte* pDest, DMImageDescription pImageDesc,
                    ChannelParams[] ChannelParamsArray)
        {
            uint srcByteIndex, destXByteIndex;
            int cc;
            uint srcXIndex, srcYIndex, destXIndex, destYIndex;
            DMDimensionDescription dmdX = null, dmdY = null;
            bool bNoError = true;
            uint srcXEndIndex, srcYEndIndex;
            DMChannelDescription dmc = null;

            dmdX = pImageDesc.GetDimDescription(0);
            dmdY = pImageDesc.GetDimDescription(1);

            srcByteIndex = 0;
            destXByteIndex = 0;
            srcXIndex = 0;
            srcYIndex = 0;
            srcXEndIndex = 0;
            srcYEndIndex = 0;

            for (cc = 0; cc < pImageDesc.NumberOfChannels; cc++)
            {
                dmc = pImageDesc.GetChannelDescription(cc);
                
                // Source and destination both start at the channel's byte offset; shifts then move
                // them apart by whole rows.
                srcByteIndex = (uint)dmc.MemoryOffset.BytesInc;
                destXByteIndex = srcByteIndex;
                srcXIndex = 0;
                srcYIndex = 0; 
                
                srcXEndIndex = 0; 
                srcYEndIndex = 0;

                // Channels past the end of the array, and frames that do not match, keep all four
                // indexes at 0, giving a straight copy.
                if (ChannelParamsArray.Length > cc)
                {
                    if (m_bApplyToAllFrames || nFrameCount == m_Parameters.CurrentFrameIndex)
                    {
                        ChannelParams channel = (ChannelParams)ChannelParamsArray[cc];

                        // A positive shift reads from column 0 and writes starting at column
                        // shift; a negative one reads from column |shift| and writes from column
                        // 0. With width 10 and PixelShiftX=+3, source columns 0..6 go to
                        // destination columns 3..9; with -3, columns 3..9 go to 0..6.
                        if (channel.PixelShiftX >= 0)
                        {
                            srcXIndex = 0;
                            srcXEndIndex = (uint)System.Math.Abs(channel.PixelShiftX);
                        }
                        else
                        {
                            srcXIndex = (uint)System.Math.Abs(channel.PixelShiftX);
                            srcXEndIndex = 0;
                        }

                        if (channel.PixelShiftY >= 0)
                        {
                            srcYIndex = 0;
                            srcYEndIndex = (uint)System.Math.Abs(channel.PixelShiftY);
                        }
                        else
                        {
                            srcYIndex = (uint)System.Math.Abs(channel.PixelShiftY);
                            srcYEndIndex = 0;
                        }

                        // The vertical shift is applied once, by offsetting the row starts: the
                        // source skips srcYIndex rows and the destination skips srcYEndIndex rows.
                        srcByteIndex += (uint)dmdY.MemoryIncrement.BytesInc * srcYIndex;
                        destXByteIndex += (uint)dmdY.MemoryIncrement.BytesInc * srcYEndIndex;
                    }
                }


                // Resolution is read per channel, so channels may differ in sample width.
                uint resolution = dmc.Resolution;

                int bitsPerSample = (1 << (int)resolution);
                ushort mask = (ushort)(bitsPerSample - 1);

                bool bIsByte = true;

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
                    throw new System.Exception("ImageAlignmentFilter: Image format not supported");
                }

               // Loop bounds drop |shift| rows and columns, so only the overlapping region is
               // copied.
               for (destYIndex = 0; destYIndex < dmdY.NumberOfElements - srcYIndex - srcYEndIndex; destYIndex += 1)
                {
                    for (destXIndex = 0; destXIndex < dmdX.NumberOfElements - srcXIndex - srcXEndIndex; destXIndex += 1)
                    {

                        // Byte samples are copied unchanged, while 16-bit samples are masked to
                        // the channel resolution, clearing bits above it.
                        if (bIsByte)
                        {
                            *(pDest + destXByteIndex + ((destXIndex + srcXEndIndex) * dmdX.MemoryIncrement.BytesInc)) = *(pSrc + srcByteIndex + ((destXIndex + srcXIndex) * dmdX.MemoryIncrement.BytesInc));
                        }
                        else
                        {
                            *((ushort*)(pDest + destXByteIndex + ((destXIndex + srcXEndIndex) * dmdX.MemoryIncrement.BytesInc))) = (ushort)(mask & *((ushort*)(pSrc + srcByteIndex + ((destXIndex + srcXIndex) * dmdX.MemoryIncrement.BytesInc))));
                        }
                    }
                    // Both row starts advance by the same Y increment, so source and destination
                    // must share a row stride.
                    destXByteIndex += (uint)dmdY.MemoryIncrement.BytesInc;
                    srcByteIndex += (uint)dmdY.MemoryIncrement.BytesInc;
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

        /// <summary>
        /// CurrentFrameIndex picks the single frame that is shifted, unless m_bApplyToAllFrames is
        /// set.
        /// </summary>
        public class ParameterSet : ICloneable
        {
            public ChannelParams[] ChannelParamsArray = null;
            public int CurrentFrameIndex;
            public ParameterSet()
            { 
                ChannelParamsArray = new ChannelParams[0];
                CurrentFrameIndex = 0;
            }
            
            public virtual object Clone()
            {
                ParameterSet cloneParams = null;
                cloneParams = new ParameterSet();
                cloneParams.ChannelParamsArray = (ChannelParams[])this.ChannelParamsArray.Clone();
                cloneParams.CurrentFrameIndex = this.CurrentFrameIndex;
                return cloneParams;
            }
        }
        #endregion

        #region ChannelParams Class Definition

        /// <summary>
        /// Signed pixel shift per channel; positive values move content toward higher column and
        /// row indexes.
        /// </summary>
        public struct ChannelParams
        { 
            public int PixelShiftX;
            public int PixelShiftY;
        }

        #endregion
    }
}
