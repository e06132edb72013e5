/*
 * Computes the bitwise AND of two equally sized 1-bit-per-pixel bitmaps into a new 1-bit bitmap
 * and raises a Progress event after each row. Apply locks both inputs for reading and the output
 * for writing. It then combines each row 64 pixels at a time as ulong words and finishes the row
 * byte by byte. Finally it unlocks all three bitmaps. Inputs that are not 1-bit indexed, or whose
 * sizes differ, are returned without being combined.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;

namespace ALRATO.IA.Binary
{
    public class AND : IBinLogic, IProgressEvent
    {
        #region IProgressEvent

        private ProgressEventHandler m_progress;

        public event ProgressEventHandler Progress
        {
            add
            {
                lock (this)
                {
                    this.m_progress = (ProgressEventHandler) Delegate.Combine(this.m_progress, value);
                }
            }
            remove
            {
                lock (this)
                {
                    this.m_progress = (ProgressEventHandler) Delegate.Remove(this.m_progress, value);
                }
            }
        }

        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            // Raises Progress only when at least one handler is attached. Apply passes the current
            // row as progressValue with height as the maximum, so the last value sent is height -
            // 1.
            if (this.m_progress != null)
                m_progress(this,
                    new ProgressEventArgs(modulName, progressText, minValue, maxValue,
                        progressValue));
        }
        #endregion

        public unsafe Bitmap Apply(Bitmap srcImg1, Bitmap srcImg2)
        {
            // A format mismatch returns the offending input object itself, not a copy, so the
            // caller can get back one of its own arguments.
            if (srcImg1.PixelFormat != PixelFormat.Format1bppIndexed)
                return (Bitmap)srcImg1;
            if (srcImg2.PixelFormat != PixelFormat.Format1bppIndexed)
                return (Bitmap)srcImg2;

            int width = srcImg1.Width;
            int height = srcImg1.Height;

            if (width != srcImg2.Width || height != srcImg2.Height)
                return (Bitmap)srcImg1;


            BitmapData srcData = srcImg1.LockBits(new Rectangle(0, 0, width, height),
                                               ImageLockMode.ReadOnly,
                                               PixelFormat.Format1bppIndexed);
            BitmapData srcData2 = srcImg2.LockBits(new Rectangle(0, 0, width, height),
                                                ImageLockMode.ReadOnly,
                                                PixelFormat.Format1bppIndexed);

            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed);
            BitmapData dstData = bmp.LockBits(new Rectangle(0, 0, width, height),
                                              ImageLockMode.ReadWrite,
                                              PixelFormat.Format1bppIndexed);


            unsafe
            {
                ulong* pSrc = (ulong*)(srcData.Scan0.ToPointer());
                ulong* pSrc2 = (ulong*)(srcData2.Scan0.ToPointer());
                ulong* pDst = (ulong*)(dstData.Scan0.ToPointer());
                int line;
                for (line = 0; line < height; line++)
                {
                    // Each row pointer is recomputed from Scan0 plus that bitmap's own stride.
                    // Because of this, any padding at the end of the previous row is never read as
                    // pixels.
                    pSrc = (ulong*)((byte*)srcData.Scan0.ToPointer() + line * srcData.Stride);
                    pSrc2 = (ulong*)((byte*)srcData2.Scan0.ToPointer() + line * srcData2.Stride);
                    pDst = (ulong*)((byte*)dstData.Scan0.ToPointer() + line * dstData.Stride);
                    int i;
                    // At 1 bit per pixel one ulong covers 64 pixels. For width 100 this loop runs
                    // once, covering pixels 0 to 63.
                    for (i = 0; i < width / 64; i++)
                    {
                        *pDst = (*pSrc) & (*pSrc2);
                        pSrc++;
                        pSrc2++;
                        pDst++;
                    }
                    // Leftover pixels are rounded up to whole bytes. Width 100 leaves 36 pixels,
                    // giving (36 + 7) / 8 = 5 bytes, and the last byte also carries the AND of the
                    // bits past the image width.
                    for (i = 0; i < (width % 64 + 7) / 8; i++)
                        ((byte*)pDst)[i] = (byte)(((byte*)pSrc)[i] & ((byte*)pSrc2)[i]);
                    OnProgress("Binary image -- AND", "Binary logical - AND", 0, height,
                        line);
                }
            }
            bmp.UnlockBits(dstData);
            srcImg1.UnlockBits(srcData);
            srcImg2.UnlockBits(srcData2);
            return bmp;
        }
    }
}
