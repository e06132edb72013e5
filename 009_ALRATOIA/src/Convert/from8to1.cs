/*
 * Thresholds an 8-bit indexed bitmap into a new 1-bit bitmap by comparing each pixel's stored
 * index byte with one or two bounds. Set dispatches on the mode fixed at construction to one of
 * four fixed-bound passes. For Otsu mode it first builds a histogram of the whole image and picks
 * the level that best splits it into two groups. It then stores that level plus one in tgUp and
 * runs the upper pass. Each pass locks the source and output, turns on passing bits through
 * SetIndexedPixel, raises Progress once per row, and unlocks both bitmaps before returning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Convert
{
    public class From8to1: IConvert, IProgressEvent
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
        /// The constructor always overwrites both fields. In Otsu mode, Set also replaces tgUp with
        /// the level one above the computed Otsu level.
        /// </summary>
        private byte tgLow, tgUp =255;
        private FSThreshold mode;        
        
        public From8to1( byte tgLow, byte tgUp, FSThreshold mode )
        {
            this.tgLow = tgLow;
            this.tgUp = tgUp;
            this.mode = mode;
        }
        protected unsafe void SetIndexedPixel(int x, int y, BitmapData dstData, bool pixel)
        {
            byte* pDst = (byte*)dstData.Scan0.ToPointer();

            // Pixel x lives in byte x / 8 of row y, with the leftmost pixel in the most
            // significant bit; x = 13 gives byte 1 and mask 128 >> 5 = 4. Clearing uses the
            // inverted mask, so the other seven pixels in that byte are kept.
            int byteIndex = y * dstData.Stride + (x >> 3);
            byte bitMask = (byte)(128 >> (x & 7));

            // dst pixel turn on ?
            if (pixel)
                pDst[byteIndex] |= bitMask;
            else
                pDst[byteIndex] &= (byte)(bitMask ^ 0xff);
        }
        protected unsafe Bitmap DoUpperThreshold(ref Bitmap srcImg)
        {
            int width = srcImg.Width;
            int height = srcImg.Height;
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed);

            // Lock the bitmap's bits.  
            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData srcData = srcImg.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData dstData = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);

            // Source rows are one byte per pixel, so the padding to skip is the stride minus the
            // width.
            int srcPad = srcData.Stride - width;

            byte* src = (byte*)srcData.Scan0.ToPointer();

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The test is inclusive, so with tgUp = 255 only pixels holding 255 are turned
                    // on.
                    if ((*src) >= tgUp)
                    {

                        SetIndexedPixel(x, y, dstData, true);

                    }
                    src++;
                }
                src += srcPad;
                OnProgress("Convert 8Bit to 1 Bit - Upper mode", "Converting image from 8Bit to 1Bit - threshold mode",
                    0, height, y);
            }
            bmp.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);
            return bmp;

           
        }
        protected unsafe Bitmap DoLowerThreshold(ref Bitmap srcImg)
        {
            int width = srcImg.Width;
            int height = srcImg.Height;
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed);

            // Lock the bitmap's bits.  
            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData srcData = srcImg.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData dstData = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);

            int srcPad = srcData.Stride - width;

            byte* src = (byte*)srcData.Scan0.ToPointer();


            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The test is inclusive, so tgLow = 0 turns on only pixels holding 0.
                    if ((*src) <= tgLow)
                    {
                        SetIndexedPixel(x, y, dstData, true);
                    }
                    src++;
                }
                src += srcPad;
                OnProgress("Convert 8Bit to 1 Bit - Lower mode", "Converting image from 8Bit to 1Bit - threshold mode",
                    0, height, y);
            }
            bmp.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);
            return bmp;

        }
        protected unsafe Bitmap DoInsideThreshold(ref Bitmap srcImg)
        {
            int width = srcImg.Width;
            int height = srcImg.Height;
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed);

            // Lock the bitmap's bits.  
            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData srcData = srcImg.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData dstData = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);

            int srcPad = srcData.Stride - width;

            byte* src = (byte*)srcData.Scan0.ToPointer();

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Both bounds are inclusive. If tgLow is above tgUp, no value can pass and no
                    // bit is turned on.
                    if ((*src) >= tgLow && (*src) <= tgUp)
                    {
                        SetIndexedPixel(x, y, dstData, true);
                    }
                    src++;
                }
                src += srcPad;
                OnProgress("Convert 8Bit to 1 Bit - Inside mode", "Converting image from 8Bit to 1Bit - threshold mode",
                    0, height, y);
            }
            bmp.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);
            return bmp;

            
        }
        protected unsafe Bitmap DoOutsideThreshold(ref Bitmap srcImg)
        {
            int width = srcImg.Width;
            int height = srcImg.Height;
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed);

            // Lock the bitmap's bits.  
            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData srcData = srcImg.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData dstData = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);

            int srcPad = srcData.Stride - width;

            byte* src = (byte*)srcData.Scan0.ToPointer();

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // A pixel passes if it meets either side, so when tgLow is at or above tgUp -
                    // 1 every value qualifies. For example, with tgLow 100 and tgUp 50, a pixel of
                    // 30 passes the first test and 200 passes the second.
                    if ((*src) <= tgLow || (*src) >= tgUp)
                    {
                        SetIndexedPixel(x, y, dstData, true);
                    }
                    src++;
                }
                src += srcPad;
                OnProgress("Convert 8Bit to 1 Bit - Inside mode", "Converting image from 8Bit to 1Bit - threshold mode",
                    0, height, y);
            }
            bmp.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);
            return bmp;
            
        }
        /// <summary>
        /// Otsu's method: each level i from 0 to 254 splits pixels into those at or below i and the
        /// rest. The level with the largest product of the two group counts and the squared
        /// difference of their means wins. Ties keep the lowest level, since only a strictly larger
        /// value replaces it. Example: two pixels at 10 and two at 200 give 2 * 2 * 190² = 144400
        /// first at i = 10. Every level up to 199 only equals that value, and the loop stops at 200
        /// when the upper group empties, so the method returns 10.
        /// </summary>
        protected int CalculateOTSUValue(ref int[] nhist, ref int gmin, ref int gmax)
        {
            gmin = 255;
            gmax = 0;
            double sum, fn, csum2, maxvar, bcsum, ssum;
            int level = 1;
            sum = csum2 = 0;
            for (long i = 0; i <= 255; i++)
            {
                sum += (double)i * (double)nhist[i];
            }
            long total = 0;

            for (long i = 0; i <= 255; i++)
            {
                total += nhist[i];
            }

            // An empty histogram offers no split to measure, so a mid-range level is returned.
            if (total == 0) return (128);

            fn = maxvar = -1;
            bcsum = 0;

            // bcsum counts the pixels at or below i. Levels before the first non-empty bin are
            // skipped because the lower group would be empty and its mean undefined.
            for (int i = 0; i < 255; i++)
            {
                bcsum += nhist[i];
                if (bcsum != 0)
                {
                    ssum = total - bcsum;
                    // Once every pixel is at or below i the upper group is empty, and no later
                    // level can split the image, so the search ends. For an image with a single
                    // value this happens at that value, and level keeps its starting value of 1.
                    if (ssum == 0) break;
                    csum2 += (double)i * (double)nhist[i];
                    // csum2 is the sum of the values in the lower group, so m1 and m2 are the mean
                    // levels of the lower and upper groups.
                    double m1 = csum2 / bcsum;
                    double m2 = (sum - csum2) / ssum;
                    fn = (double)bcsum * (double)ssum * (m1 - m2) * (m1 - m2);
                    if (fn > maxvar)
                    {
                        maxvar = fn;
                        level = i;
                    }
                }
            }
            return level;
        }
        protected unsafe int CalculateOTSUThreshold(ref Bitmap srcImg)
        {
            int[] nhist = new int[256];
            int width = srcImg.Width;
            int height = srcImg.Height;

            int gmin = 255;
            int gmax = 0;

            // Lock the bitmap's bits.  
            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData srcData = srcImg.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);

            int srcPad = srcData.Stride - width;
            byte* src = (byte*)srcData.Scan0.ToPointer();
            
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // A byte can only be 0 to 255, so it always indexes a valid bin of the
                    // 256-entry histogram.
                    nhist[*src]++;
                    if (*src > gmax)
                        gmax = *src;
                    if (*src < gmin)
                        gmin = *src;
                    src++;
                }
                src += srcPad;
                OnProgress("Convert 8Bit to 1 Bit - Otsu mode", "Calculating the statistical data need", 0, height, y);
            }
            srcImg.UnlockBits(srcData);
          

            return CalculateOTSUValue(ref nhist, ref gmin, ref gmax);
        }
        /// <summary>
        /// Builds the same histogram and level as the whole-image version, but only over the dw by
        /// dh rectangle at (x0, y0). LockBits needs that rectangle to lie inside the image, and
        /// progress is reported against dh.
        /// </summary>
        protected unsafe int CalculateOTSUThreshold(ref Bitmap srcImg, int x0, int y0, int dw, int dh)
        {
            int[] nhist = new int[256];
            int width = dw;
            int height = dh;
            
            int gmin = 255;
            int gmax = 0;

            // Lock the bitmap's bits.  
            Rectangle rect = new Rectangle(x0, y0, dw, dh);
            BitmapData srcData = srcImg.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);

            int srcPad = srcData.Stride - width;
            byte* src = (byte*)srcData.Scan0.ToPointer();
            
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    nhist[*src]++;
                    if (*src > gmax)
                        gmax = *src;
                    if (*src < gmin)
                        gmin = *src;
                    src++;
                }
                src += srcPad;
                OnProgress("Convert 8Bit to 1 Bit - Otsu mode", "Calculating the statistical data need", 0, height, y);
            }
            srcImg.UnlockBits(srcData);
            return CalculateOTSUValue(ref nhist, ref gmin, ref gmax);
        }
        /// <summary>
        /// Applies the same two-sided test as DoOutsideThreshold with the current tgLow and tgUp.
        /// It computes no threshold of its own and uses whatever tgUp holds at the time of the
        /// call.
        /// </summary>
        protected unsafe Bitmap DoAdaptiveOTSUThreshold(ref Bitmap srcImg)
        {
            int width = srcImg.Width;
            int height = srcImg.Height;
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed);

            // Lock the bitmap's bits.  
            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData srcData = srcImg.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData dstData = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);

            int srcPad = srcData.Stride - width;

            byte* src = (byte*)srcData.Scan0.ToPointer();
            

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if ((*src) <= tgLow || (*src) >= tgUp)
                    {
                        SetIndexedPixel(x, y, dstData, true);
                    }
                    src++;
                }
                src += srcPad;
                OnProgress("Convert 8Bit to 1 Bit - Inside mode", "Converting image from 8Bit to 1Bit - threshold mode",
                    0, height, y);
            }
            bmp.UnlockBits(dstData);
            srcImg.UnlockBits(srcData);
            return bmp;


        }
        public Bitmap Set( Bitmap srcImg)
        {
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
                return (Bitmap)srcImg;

            // Set returns this clone only when mode matches none of the branches below; every
            // matching branch replaces it with a new 1-bit bitmap.
            Bitmap bmp = (Bitmap) srcImg.Clone();

            if (mode == FSThreshold.Upper)
            {
                bmp = DoUpperThreshold(ref srcImg);
            }
            if (mode == FSThreshold.Lower)
            {
                bmp = DoLowerThreshold(ref srcImg);
            }
            if (mode == FSThreshold.Inside)
            {
                bmp = DoInsideThreshold(ref srcImg);
            }
            if (mode == FSThreshold.Outside)
            {
                bmp = DoOutsideThreshold(ref srcImg);
            }
            if (mode ==  FSThreshold.Otsu)
            {
                
                // The returned level is at most 254, since the search stops below 255, or 128 for
                // an empty histogram. Either way, res + 1 always fits in a byte.
                int res = CalculateOTSUThreshold(ref srcImg);
                // tgUp keeps this value on the instance. Because mode cannot change after
                // construction, each Otsu call recomputes it before use. The Otsu level is the
                // top of the lower group, so the upper group starts one level above it.
                tgUp = (byte) (res + 1);
                // Pixels strictly above the Otsu level are turned on. With level 10, a pixel of 11
                // is on and a pixel of 10 is off.
                bmp = DoUpperThreshold(ref srcImg);
            }
           
            return bmp;
        }
    }
}
