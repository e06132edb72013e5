using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

using TaldeVel;

namespace ImageProcessing
{
    /// <summary>
    /// Generates RGB images from grayscale images and draws the motion vectors of a motion image on top of them.
    /// </summary>
    public class MotionOverlayFilter : ImageToImageFilter, IDisposable
    {
        /// <summary>
        /// All MotionOverlayFilter parameters.
        /// </summary>
        public class ParameterSet : ICloneable
        {
            /// <summary>
            /// Passed through ProcessFrame into DrawArrows. As a byte it ranges from 0 to 255.
            /// </summary>
            public byte ArrowSpacing = 4;

            /// <summary>
            /// Constructor
            /// </summary>
            public ParameterSet()
            {
            }

            /// <summary>
            /// Clones this object.
            /// </summary>
            /// <returns>A shallow copy of this ParameterSet object.</returns>
            public virtual object Clone()
            {
                ParameterSet obj = null;
                obj = new ParameterSet();
                obj.ArrowSpacing = this.ArrowSpacing;

                return obj;
            }
        }

        /// <summary>
        /// Origin of the motion vector image corresponding with the input image.
        /// </summary>
        protected IImage m_pMotionInputImage = null;

        /// <summary>
        /// Current parameters
        /// </summary>
        protected ParameterSet m_Parameters = null;
        
        /// <summary>
        /// Builds a buffer for interleaved 8-bit RGB with the input's dimensions. It has three
        /// channels at byte offsets 0, 1 and 2, three bytes per pixel, and rows padded to a
        /// multiple of 4 bytes.
        /// </summary>
        protected DMImage CreateOutputImage(DMImageDescription pInputImageDesc)
        {
            DMChannelDescription pChannelDesc = null;
            DMImageDescription pOutputImageDesc = null;

            pChannelDesc = null;

            // This function alters the image every time it is called. This is usefull since this filter produce always the same (x,y) image data. Every dimension
            // past the first two dimensions is to be removed. The channel count is increased to four. The image depth remains the same.

            // Create new dimension and channel descriptions for the output image.
            pOutputImageDesc = (DMImageDescription) (pInputImageDesc.Clone());
            // Debug.Assert is compiled only into debug builds, so release builds do no null check
            // here.
            Debug.Assert(pOutputImageDesc != null);

            // Remove all channels of the output image.
            pOutputImageDesc.RemoveAllChannelDescriptions();

            // Create new channel descriptions for the corresponding output images.
            pChannelDesc = new DMChannelDescription();
            Debug.Assert(pChannelDesc != null);

            // Create the R channel descriptions.
            pChannelDesc.Resolution = 8;
            // The same description object is changed for G and B after each clone is added, so
            // only ChannelTag and offset differ between the three channels.
            pChannelDesc.DataType = EDataType.Unsigned;
            pChannelDesc.Min = 0;
            pChannelDesc.Max = 255;
            pChannelDesc.ChannelTag = EChannelTag.Red;
            pChannelDesc.MemoryOffset.BytesInc = 0; // Red channel is expected at offset zero.
                                                    // Add a clone since the description object is left intact.
            pOutputImageDesc.AddChannelDescription((DMChannelDescription) pChannelDesc.Clone(), true);

            // Create the G channel description.
            pChannelDesc.ChannelTag = EChannelTag.Green;
            pChannelDesc.MemoryOffset.BytesInc = 1; // Green channel is expected at offset one.
                                                    // Add a clone since the description object is left intact.
            pOutputImageDesc.AddChannelDescription((DMChannelDescription) pChannelDesc.Clone(), true);

            // Create the B channel description.
            pChannelDesc.ChannelTag = EChannelTag.Blue;
            pChannelDesc.MemoryOffset.BytesInc = 2; // Blue channel is expected at offset two.
                                                    // Add a clone since the description object is left intact.
            pOutputImageDesc.AddChannelDescription((DMChannelDescription) pChannelDesc.Clone(), true);

            // Create new dimension and channel descriptions for the output image.
            pOutputImageDesc.GetDimDescription(0).MemoryIncrement.BytesInc = 3; // R, G, B
            // Unpadded row size at three bytes per pixel. Example: 101 pixels give 303 bytes.
            uint resultXsizeInBytes = (uint) pOutputImageDesc.GetDimDescription(0).NumberOfElements * 3;
            pOutputImageDesc.GetDimDescription(1).MemoryIncrement.BytesInc = resultXsizeInBytes;

            // Pad y to multiple of 4 byte.
            if (resultXsizeInBytes % 4 != 0)
            {
                // 303 % 4 is 3, so 1 byte is added and the stride becomes 304. A width of 100
                // gives 300 bytes and no padding.
                pOutputImageDesc.GetDimDescription(1).MemoryIncrement.BytesInc += (4 - resultXsizeInBytes % 4);
            }

            // The input must describe a third dimension. Its increment becomes one padded frame,
            // for example 304 bytes times 50 rows gives 15200.
            pOutputImageDesc.GetDimDescription(2).MemoryIncrement.BytesInc = pOutputImageDesc.GetDimDescription(1).MemoryIncrement.BytesInc *
                                                                             pOutputImageDesc.GetDimDescription(1).NumberOfElements;

            DMImage pOutputImage = TaldeVel.DMImage.CreateNewImage("MotionOverlayTemp", "", pOutputImageDesc);
            return pOutputImage;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MotionOverlayFilter()
        {
            // Create the correspondent parameter set object.
            m_Parameters = new ParameterSet();
        }

        // Destructor.
        private void __dtor__()
        {
        }

        /// <summary>
        /// Gets or sets the motion input image.
        /// </summary>
        public IImage MotionInputImage
        {
            get
            {
                return m_pMotionInputImage;
            }

            // As with MergeFilter.SecondInputImage, the reference is stored before VerifyImage
            // runs.
            set
            {
                m_pMotionInputImage = value;

                VerifyImage(m_pMotionInputImage, 2);
            }
        }

        public override void UpdateOutputData()
        {
            GenerateOutputData();
        }

        /// <summary>
        /// Gets or sets the parameters of this filter.
        /// </summary>
        public ParameterSet Parameters
        {
            get
            {
                // Return a copy of the parameters.
                ParameterSet obj = (ParameterSet)m_Parameters.Clone();
                return obj;
            }

            set
            {
                // Make a copy of the parameters, do not take a reference!
                m_Parameters = (ParameterSet)value.Clone();
            }
        }

        /// <summary>
        /// Copies a frame into the destination image and draws the motion vectors onto it.
        /// </summary>
        /// <param name="pSrcFrame">Two-dimensional source image that is to be filtered.</param>
        /// <param name="pDestFrame">Two-dimensional destination image which contains processed source image with motion vectors overlayed.</param>
        /// <returns>True in case of success.</returns>
        unsafe private bool ProcessFrame(IImage pSrcFrame, IImage pMotionSrcFrame, IImage pDestFrame, byte arrowSpacing)
        {
            // Copies intensities into each destination pixel's first byte position, then draws
            // motion lines on top. The loops run over the source size but write with destination
            // strides, so both frames must share width and height.
            MemoryAccess srcMemory = null;
            MemoryAccess destMemory = null;

            srcMemory = pSrcFrame.GetMemory(false);

            if (srcMemory == null)
            {
                throw new System.Exception("Error accessing image memory.");
            }

            byte* srcFrame = (byte*)(srcMemory.GetMemoryPtr());

            destMemory = pDestFrame.GetMemory(true);

            if (destMemory == null)
            {
                throw new System.Exception("Error accessing image memory.");
            }

            byte* destFrame = (byte*)(destMemory.GetMemoryPtr());

            DMDimensionDescription dim0SrcDesc = pSrcFrame.GetImageDescription().GetDimDescription(0);
            DMDimensionDescription dim1SrcDesc = pSrcFrame.GetImageDescription().GetDimDescription(1);

            uint srcFrameResolution = pSrcFrame.GetImageDescription().GetChannelDescription(0).Resolution;

            // Get output image dimension descriptors.
            DMDimensionDescription dim0DestDesc = pDestFrame.GetImageDescription().GetDimDescription(0);
            DMDimensionDescription dim1DestDesc = pDestFrame.GetImageDescription().GetDimDescription(1);

            // Calculate pointer sources. Note that dim0 memory increment is not 1 (byte) for these images.
            uint srcDim1 = 0;
            uint destOffset = 0;
            uint destDim0 = 0;
            uint destDim1 = 0;


            for (destDim1 = 0; destDim1 < dim1SrcDesc.NumberOfElements; ++destDim1)
            {
                for (destDim0 = 0; destDim0 < dim0SrcDesc.NumberOfElements; ++destDim0)
                {
                    // Resolution is unsigned, so values below 8 wrap. Like any unlisted depth they
                    // fall to default and leave that destination pixel unwritten.
                    switch (srcFrameResolution - 8)
                    {
                        case 0: // 8 bit
                            *((byte*)(destFrame + destOffset + destDim0 * dim0DestDesc.MemoryIncrement.BytesInc)) = (byte)*((byte*)(srcFrame + srcDim1 + destDim0 * dim0SrcDesc.MemoryIncrement.BytesInc));
                            break;
                        // Masks to 12 bits and divides by 16, so 4095 becomes 255 and 2048 becomes
                        // 128. The result is stored as a 16-bit word at the pixel's first byte.
                        case 4: // 12 bit
                            *((short*)(destFrame + destOffset + destDim0 * dim0DestDesc.MemoryIncrement.BytesInc)) = (short)((*((ushort*)(srcFrame + srcDim1 + destDim0 * dim0SrcDesc.MemoryIncrement.BytesInc)) & 4095) / 16);
                            break;
                        case 6: // 14 bit
                            *((short*)(destFrame + destOffset + destDim0 * dim0DestDesc.MemoryIncrement.BytesInc)) = (short)((*((ushort*)(srcFrame + srcDim1 + destDim0 * dim0SrcDesc.MemoryIncrement.BytesInc)) & 16383) / 64);
                            break;
                        // Divides by 256 to keep the top byte, so 65535 becomes 255 and 300
                        // becomes 1.
                        case 8: // 16 bit
                            *((short*)(destFrame + destOffset + destDim0 * dim0DestDesc.MemoryIncrement.BytesInc)) = (short)(*((ushort*)(srcFrame + srcDim1 + destDim0 * dim0SrcDesc.MemoryIncrement.BytesInc)) / 256);
                            break;
                        default:
                            break;
                    }
                }

                // Advance pointers to the target destination.
                destOffset += (uint)dim1DestDesc.MemoryIncrement.BytesInc;
                // Each image advances by its own row increment, which honours both the padded
                // destination stride and the source stride.
                srcDim1 += (uint)dim1SrcDesc.MemoryIncrement.BytesInc;
            }

            // Both memory handles are released before DrawArrows, which reaches the destination
            // through a DMBitmap instead of a raw pointer.
            destMemory.Dispose();
            destMemory = null;

            srcMemory.Dispose();
            srcMemory = null;

            DrawArrows(pMotionSrcFrame, pDestFrame, arrowSpacing);

            return true;
        }

        /// <summary>
        /// Draws one white line per nonzero motion vector. Each line runs from the scaled pixel
        /// position to the scaled position plus the vector, clamped to the destination.
        /// </summary>
        unsafe private bool DrawArrows(IImage pMotionSrcFrame, IImage pDestFrame, byte arrowSpacing)
        {
            MemoryAccess srcMemory = null;

            srcMemory = pMotionSrcFrame.GetMemory(false);

            if (srcMemory == null)
            {
                throw new System.Exception("Error accessing image memory.");
            }

            // Motion components are signed bytes from -128 to 127, in motion-image pixel units.
            sbyte* pSrc = (sbyte*)(srcMemory.GetMemoryPtr());

            // Get input motion image dimension descriptors.
            DMDimensionDescription dim0SrcDesc = pMotionSrcFrame.GetImageDescription().GetDimDescription(0);
            DMDimensionDescription dim1SrcDesc = pMotionSrcFrame.GetImageDescription().GetDimDescription(1);

            // Get output image dimension descriptors.
            DMDimensionDescription dim0DestDesc = pDestFrame.GetImageDescription().GetDimDescription(0);
            DMDimensionDescription dim1DestDesc = pDestFrame.GetImageDescription().GetDimDescription(1);

            // Scale factors between the motion image and the output image.
            uint scaleX = (uint)(dim0DestDesc.NumberOfElements / dim0SrcDesc.NumberOfElements);
            uint scaleY = (uint)(dim1DestDesc.NumberOfElements / dim1SrcDesc.NumberOfElements);

            DMBitmap bitmapDestFrame = new DMBitmap(pDestFrame);
            System.Drawing.Bitmap pBitmap = bitmapDestFrame.Bitmap;
            
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.White);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(pBitmap);

            // The x component is read at each pixel's start, and the y component at channel 1's
            // byte offset from it.
            uint yOffset = (uint) pMotionSrcFrame.GetImageDescription().GetChannelDescription(1).MemoryOffset.BytesInc;

            // Calculate pointer sources. Note that dim0 memory increment is not 1 (byte) for these images.

            uint srcDim1 = 0;
            int x2 = 0;
            int y2 = 0;

            // Last valid pixel indices, which line end points are clamped to.
            int maximumX = (int)dim0DestDesc.NumberOfElements - 1;
            int maximumY = (int)dim1DestDesc.NumberOfElements - 1;

            for (uint destDim1 = 0; destDim1 < dim1SrcDesc.NumberOfElements; destDim1++)
            {
                for (uint destDim0 = 0; destDim0 < dim0SrcDesc.NumberOfElements; destDim0++)
                {
                    sbyte* pMotionValueX = (sbyte*)(pSrc + srcDim1 + destDim0 * dim0SrcDesc.MemoryIncrement.BytesInc);
                    sbyte* pMotionValueY = (sbyte*)(pMotionValueX + yOffset);

                    if (*pMotionValueX != 0 || *pMotionValueY != 0)
                    {
                        // Example: pixel 10, vector -3 and scale 4 give end x (10 - 3) * 4 = 28
                        // and start x 40. The vector is added before scaling, so it grows with the
                        // scale.
                        x2 = (int)(destDim0) + *pMotionValueX;
                        x2 *= (int)(scaleX);

                        if (x2 < 0)
                        {
                            x2 = 0;
                        }

                        if (x2 > maximumX)
                        {
                            x2 = maximumX;
                        }


                        y2 = (int) (destDim1) + *pMotionValueY;
                        y2 *= (int)(scaleY);

                        if (y2 < 0)
                        {
                            y2 = 0;
                        }

                        if (y2 > maximumY)
                        {
                            y2 = maximumY;
                        }

                        // Start points need no clamp, since the largest is (source count - 1)
                        // times the scale, which stays below the destination count.
                        g.DrawLine(pen, (int)(destDim0 * scaleX),
                                    (int)(destDim1 * scaleY),
                                    x2,
                                    y2);
                    }
                    
                }

                // Advance pointers to the target destination.
                srcDim1 += (uint)dim1SrcDesc.MemoryIncrement.BytesInc;
            }

            srcMemory.Dispose();
            srcMemory = null;

            pen.Dispose();
            pen = null;

            g.Dispose();
            g = null;

            return true;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.__dtor__();
            }
        }

        new public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
