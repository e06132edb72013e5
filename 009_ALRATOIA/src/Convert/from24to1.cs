/*
 * Turns a 24-bit RGB bitmap into a new 1-bit bitmap by testing each pixel's red, green and blue
 * bytes against per-channel lower and upper bounds set in the constructor. Set picks one of four
 * tests by mode and walks the source row by row. It turns on the bit of each passing pixel through
 * SetIndexedPixel and raises Progress once per row. Bits are only ever switched on, never cleared,
 * so a failing pixel keeps the value the new bitmap started with. Sources in any other pixel
 * format are returned as they are.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Convert
{
    public class From24to1: IConvert, IProgressEvent
    {
        
        #region ProgressEvent for this module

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
            if (this.m_progress != null)
                m_progress(this,
                    new ProgressEventArgs(modulName, progressText, minValue, maxValue,
                        progressValue));
        }

  

        #endregion
        /// <summary>
        /// Per-channel bounds, compared inclusively against the source bytes; the constructor
        /// assigns all six.
        /// </summary>
        private byte trLow, tgLow, tbLow;
        private byte trUp=255, tgUp=255, tbUp=255;
        private FSThreshold mode;        
        
        /// <summary>
        /// Arguments come in red, green, blue pairs, each lower bound followed by its upper bound.
        /// This order differs from the field declarations, which list all lower bounds first.
        /// </summary>
        public From24to1(byte trLow,byte trUp, byte tgLow, byte tgUp, byte tbLow, byte tbUp, FSThreshold mode )
        {
            this.trUp = trUp;
            this.trLow = trLow;
            this.tgUp = tgUp;
            this.tgLow = tgLow;
            this.tbUp = tbUp;
            this.tbLow = tbLow;

            this.mode = mode;
        }
        protected unsafe void SetIndexedPixel(int x, int y, BitmapData dstData, bool pixel)
        {
            byte* pDst = (byte*)dstData.Scan0.ToPointer();

            // Each output byte holds 8 pixels, with the leftmost pixel in the most significant
            // bit. For x = 10 the byte is at y * Stride + 1 and the mask is 128 >> 2 = 32.
            int byteIndex = y * dstData.Stride + (x >> 3);
            byte bitMask = (byte)(128 >> (x & 7));

            // dst pixel turn on ?
            if (pixel)
                pDst[byteIndex] |= bitMask;
            else
                pDst[byteIndex] &= (byte)(bitMask ^ 0xff);
        }

        public unsafe Bitmap Set(Bitmap srcImg)
        {
            if (srcImg.PixelFormat!=PixelFormat.Format24bppRgb)
                return (Bitmap)srcImg;
            int width = srcImg.Width;
            int height = srcImg.Height;
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed);

            // Lock the bitmap's bits.  
            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData srcData = srcImg.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData dstData = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);

            // These are the bytes left at the end of each source row after the pixel data. Width 5
            // uses 15 bytes, so with a stride of 16 one byte is skipped per row.
            int srcPad = srcData.Stride - width * 3;
            
            byte* src = (byte*)srcData.Scan0.ToPointer();
            if (mode == FSThreshold.Upper)
            {
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        // Format24bppRgb stores each pixel as blue, green, red, so src + 2 is red
                        // and src is blue. All three channels must reach their upper bound.
                        if ((*(src + 2)) >= trUp && (*(src + 1)) >= tgUp && (*(src))>=tbUp)
                        {
                           
                            SetIndexedPixel(x,  y, dstData, true);

                        }

                        src += 3;
                    }
                    src += srcPad;
                    OnProgress("Convert 24Bit to 1 Bit", "Converting image from 24Bit to 1Bit", 
                        0, height, y);
                }
            }
            // The mode checks are separate ifs, but mode never changes, so at most one loop runs
            // and src is walked only once. A mode that none of them matches, such as Otsu, returns
            // the new bitmap without setting any bit.
            if (mode == FSThreshold.Lower)
            {
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        if ((*(src + 2)) <= trLow && (*(src + 1)) <= tgLow && (*(src)) <= tbLow)
                        {
                            
                            SetIndexedPixel(x,  y, dstData, true);
                        }
                        src += 3;
                    }
                    src += srcPad;
                    OnProgress("Convert 24Bit to 1 Bit", "Converting image from 24Bit to 1Bit", 
                        0, height, y);
                }
            }
            if (mode == FSThreshold.Inside)
            {
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        if ((*(src + 2)) >= trLow && (*(src + 1)) >= tgLow && (*(src )) >= tbLow && (*(src + 2)) <= trUp && (*(src + 1)) <= tgUp && (*(src)) <= tbUp)
                        {
                            
                            SetIndexedPixel(x,  y, dstData, true);
                        }

                        src += 3;
                    }
                    src += srcPad;
                    OnProgress("Convert 24Bit to 1 Bit", "Converting image from 24Bit to 1Bit", 
                        0, height, y);
                }
            }
            if (mode == FSThreshold.Outside)
            {
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        // && binds tighter than ||, so a pixel is turned on when all three
                        // channels are at or below their lower bounds, or all three are at or
                        // above their upper bounds. A mix, such as red low and green high, stays
                        // off.
                        if ((*(src + 2)) <= trLow && (*(src + 1)) <= tgLow && (*(src)) <= tbLow || (*(src + 2)) >= trUp && (*(src + 1)) >= tgUp && (*(src)) >= tbUp)
                        {
                            SetIndexedPixel(x, y, dstData, true);
                        }

                        src += 3;
                    }
                    src += srcPad;
                    OnProgress("Convert 24Bit to 1 Bit", "Converting image from 24Bit to 1Bit", 
                        0, height, y);
                }
            }
            bmp.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);
            return bmp;
        }
    }
}
