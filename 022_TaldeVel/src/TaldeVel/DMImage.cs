/*
 * Adds region extraction and bitmap import to the native-backed DMImage, plus DMTriggerOutValues,
 * a plain holder of trigger settings. GetRegion clips a rectangle to the frame, clones the image
 * description, shifts the X and Y origin, length and element count to the clipped area, and asks
 * GetSubImage for a view at the matching byte offset. CreateNewImage builds a description from a
 * Bitmap, creates the image, then copies three bytes per pixel, row by row, into its memory.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace TaldeVel
{
    /// <summary>
    /// The two delta times start at 0 and the three trigger selectors at -1, while the five sync
    /// pulse fields take the int default of 0.
    /// </summary>
    public class DMTriggerOutValues
    {
        public double OutTriggerOnStartDeltaTime = 0;
        public double SyncOutTriggerDeltaTime = 0;
        public int OutTrigger = -1;
        public int OutTriggerOnSeriesEnd = -1;
        public int OutTriggerOnSeriesStart = -1;
        public int SyncOutTriggerCycle;
        public int SyncOutTriggerPulseCount;
        public int SyncOutTriggerPulseEndLine;
        public int SyncOutTriggerPulseStartLine;
        public int SyncOutTriggerStartOffset;
    }

    public partial class DMImage : DMObject, IImage
    {
        #region Constructor

        public DMImage(CPPDCObjectRef pElementRef)
            : base(pElementRef)
        {
        }

        #endregion
        #region

        public virtual SubImage GetRegion(Rectangle region)
        {
            Rectangle retVal = Rectangle.Intersect(FrameRectangle, region);

            // The test is on the clipped rectangle, not the request. A request wholly outside the
            // frame therefore gives null.
            if (retVal.Width > 0 && retVal.Height > 0)
            {
                DMImageDescription srcImgDesc = (GetImageDescription().Clone() as DMImageDescription);
                DMDimensionDescription xDesc = srcImgDesc.GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eXDim);
                DMDimensionDescription yDesc = srcImgDesc.GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eYDim);

                // Byte offset of the clipped top-left pixel. For example, with an X step of 3
                // bytes, a Y step of 3000 bytes and a region at (10, 5), the offset is 5 * 3000 +
                // 10 * 3 = 15030.
                UInt64 sourceMemoryPosition = ((UInt64)retVal.Y * yDesc.MemoryIncrement.BytesInc) + 
                                                ((UInt64)retVal.X * xDesc.MemoryIncrement.BytesInc);

                // The new origin is the physical position of the first kept element. It is read
                // before NumberOfElements is changed below.
                xDesc.Origin = (double)xDesc.GetPhysicalValueOfElement((UInt64)retVal.X);
                // The length is scaled by the share of element spacings kept, using the old
                // element count, so this line must come before the count is replaced. For example,
                // 1000 elements spanning 999 with a width of 100 give 99 * 999 / 999 = 99.
                xDesc.Length = ((double)(retVal.Width - 1) * xDesc.Length) / ((double)xDesc.NumberOfElements - 1);
                xDesc.NumberOfElements = (UInt64)retVal.Width;

                yDesc.Origin = (double)yDesc.GetPhysicalValueOfElement((UInt64)retVal.Y);
                yDesc.Length = ((double)(retVal.Height - 1) * yDesc.Length) / ((double)yDesc.NumberOfElements - 1);
                yDesc.NumberOfElements = (UInt64)retVal.Height;

                // Only the cloned description was edited, so the image's own description stays as
                // it was.
                return GetSubImage(sourceMemoryPosition, srcImgDesc);
            }
            return null;
        }

        /// <summary>
        /// The frame sits at (0,0) and is sized by the X and Y element counts. Images with fewer
        /// than two dimensions give Rectangle.Empty, so GetRegion returns null for them.
        /// </summary>
        public virtual Rectangle FrameRectangle
        {
            get
            {
                Rectangle frame = Rectangle.Empty;
                if (GetImageDescription().NumberOfDimensions > 1)
                {
                    frame.Width = (int)GetImageDescription().GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eXDim).NumberOfElements;
                    frame.Height = (int)GetImageDescription().GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eYDim).NumberOfElements;
                }
                return frame;
            }
        }
        #endregion

        #region Static Create Method

        public static DMImage CreateNewImage(string Name, string Text, Bitmap bitmap)
        {
            DMImageDescription imgdesc = new DMImageDescription(bitmap);
            DMImage retImage = CreateNewImage(Name, Text, imgdesc);
            // Pixels are copied only when both the created image and the bitmap are non-null;
            // otherwise the result of CreateNewImage is returned as is.
            if (retImage != null && bitmap != null)
            {
                MemoryAccess mem = retImage.GetMemory(true);
                if (mem == null)
                {
                    throw new System.Exception("Error accessing image memory.");
                }

                // Bitmaps in any format other than 24-bit RGB or 32-bit ARGB are locked as 24-bit
                // RGB, letting LockBits convert them. The copy loop therefore only ever sees 3 or
                // 4 source bytes per pixel.
                PixelFormat stBitmapPixelFormat = bitmap.PixelFormat;
                if ((stBitmapPixelFormat != PixelFormat.Format24bppRgb) &&
                        (PixelFormat.Format32bppArgb != stBitmapPixelFormat))
                {
                    stBitmapPixelFormat = PixelFormat.Format24bppRgb;
                }

                // This is the extra source byte skipped per pixel: 1 for ARGB to drop the alpha
                // byte, and 0 for RGB.
                uint nSourceByteIncrement = 0;
                if (PixelFormat.Format32bppArgb == stBitmapPixelFormat)
                {
                    nSourceByteIncrement = 1;
                }


                unsafe
                {
                    byte* pData = (byte*)mem.GetMemoryPtr();
                    DMDimensionDescription YImageDim = imgdesc.GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eYDim);

                    Rectangle lockBits = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                    BitmapData bitmapData = bitmap.LockBits(lockBits, ImageLockMode.ReadOnly, stBitmapPixelFormat);
                    int bitmapDataStride = bitmapData.Stride;

                    // Target rows advance by the Y dimension's byte increment, while source rows
                    // advance by the bitmap stride, which can include padding, so the two pitches
                    // are kept apart.
                    ulong nColTargetByteSize = YImageDim.MemoryIncrement.BytesInc;
                    byte* pSourceData = (byte*)(void*)bitmapData.Scan0;
                    uint row = 0;
                    if (0 < bitmap.Height)
                    {
                        byte* pSourceRow = pSourceData;
                        do
                        {
                            byte* pSource = pSourceRow;
                            // The row offset is cast to int before it is added to the pointer, so
                            // it must stay within int range.
                            byte* pTarget = (byte*)(((int)(row * nColTargetByteSize)) + pData);

                            uint col = 0;
                            if (0 < bitmap.Width)
                            {
                                // After three bytes are copied, the source pointer rests on the
                                // third byte, so it advances by 1 for RGB or 2 for ARGB to reach
                                // the next pixel. Target pixels are packed at 3 bytes each, in the
                                // bitmap's memory order, which for GDI+ is blue, green, red.
                                uint calculated = nSourceByteIncrement + (uint)(1 * sizeof(byte));
                                do
                                {
                                    *pTarget++ = *pSource++;
                                    *pTarget++ = *pSource++;
                                    *pTarget++ = *pSource;

                                    pSource = (byte*)(((int)calculated) + pSource);
                                    col++;
                                } while (col < bitmap.Width);
                            }
                            row++;
                            pSourceRow = (byte*)(bitmapDataStride + pSourceRow);
                        } while (row < bitmap.Height);
                    }

                    // The memory handle is disposed and the bitmap unlocked only after every row
                    // has been copied.
                    mem.Dispose();
                    bitmap.UnlockBits(bitmapData);
                }
            }
            return retImage;
        }
        #endregion
    }
}
