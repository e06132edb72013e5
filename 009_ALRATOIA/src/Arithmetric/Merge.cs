/*
 * Combines two bitmaps of equal size and the same pixel format into a new bitmap in which every
 * pixel byte is the larger of the two source bytes at that position. Calc checks the formats and
 * dispatches to Merge8bpp or Merge24bpp. Both of those lock the three bitmaps, walk them row by
 * row with raw pointers, and unlock them before returning. A mismatch in format or size, or a
 * format other than 8bpp indexed or 24bpp RGB, returns imgLeft itself rather than a new image.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Arithmetric
{
    public class Merge : IArithmetric, IProgressEvent
    {
        public event ProgressEventHandler Progress;

        /// <summary>
        /// Raises Progress with the given values. The delegate is copied to a local first, so a
        /// handler removed by another thread between the null check and the call cannot lead to
        /// invoking null.
        /// </summary>
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            ProgressEventHandler progress = this.Progress;
            if (progress != null)
            {
                progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        /// <summary>
        /// Takes the per-channel maximum of two 24bpp images. Each pixel is stored in memory as
        /// blue, green, red, so index 2 is red. For a left pixel (B,G,R)=(10,200,30) and a right
        /// pixel (50,100,30), the result pixel is (50,200,30).
        /// </summary>
        private unsafe Bitmap Merge24bpp(Bitmap imgLeft, Bitmap imgRight)
        {
            if ((imgLeft.Height != imgRight.Height) || (imgLeft.Width != imgRight.Width))
            {
                return imgLeft;
            }
            int width = imgLeft.Width;
            int height = imgLeft.Height;
            Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData dataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData dataRight = imgRight.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData dataResult = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            // This is the number of padding bytes at the end of each row. Rows are aligned to 4
            // bytes, so a 5-pixel row uses 15 bytes but has stride 16, which gives an offset of 1
            // that is skipped after each row.
            int offsetLeft = dataLeft.Stride - (width * 3);
            int offsetRight = dataRight.Stride - (width * 3);
            int offsetResult = dataResult.Stride - (width * 3);
            byte* ptrLeft = (byte*) dataLeft.Scan0.ToPointer();
            byte* ptrRight = (byte*) dataRight.Scan0.ToPointer();
            byte* ptrResult = (byte*) dataResult.Scan0.ToPointer();
            for (int i = 0; i < height; i++)
            {
                int x = 0;
                while (x < width)
                {
                    ptrResult[2] = (ptrLeft[2] > ptrRight[2]) ? ptrLeft[2] : ptrRight[2];
                    ptrResult[1] = (ptrLeft[1] > ptrRight[1]) ? ptrLeft[1] : ptrRight[1];
                    ptrResult[0] = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                    x++;
                    ptrLeft += 3;
                    ptrRight += 3;
                    ptrResult += 3;
                }
                // Skipping the padding makes each pointer land on the first pixel of the next row.
                ptrLeft += offsetLeft;
                ptrRight += offsetRight;
                ptrResult += offsetResult;
            }
            imgLeft.UnlockBits(dataLeft);
            imgRight.UnlockBits(dataRight);
            image.UnlockBits(dataResult);
            return image;
        }

        /// <summary>
        /// Uses the same walk as Merge24bpp with one byte per pixel. The bytes compared are palette
        /// indices. The result is the bitmap from Image.GetGrayscaleImage, so the merged indices
        /// are read against its palette rather than the palettes of the sources.
        /// </summary>
        private unsafe Bitmap Merge8bpp(Bitmap imgLeft, Bitmap imgRight)
        {
            if ((imgLeft.Height != imgRight.Height) || (imgLeft.Width != imgRight.Width))
            {
                return imgLeft;
            }
            int width = imgLeft.Width;
            int height = imgLeft.Height;
            Bitmap grayscaleImage = Image.GetGrayscaleImage(width, height);
            BitmapData dataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData dataRight = imgRight.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData dataResult = grayscaleImage.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            int offsetLeft = dataLeft.Stride - width;
            int offsetRight = dataRight.Stride - width;
            int offsetResult = dataResult.Stride - width;
            byte* ptrLeft = (byte*) dataLeft.Scan0.ToPointer();
            byte* ptrRight = (byte*) dataRight.Scan0.ToPointer();
            byte* ptrResult = (byte*) dataResult.Scan0.ToPointer();
            for (int i = 0; i < height; i++)
            {
                int x = 0;
                while (x < width)
                {
                    ptrResult[0] = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                    x++;
                    ptrLeft++;
                    ptrRight++;
                    ptrResult++;
                }
                ptrLeft += offsetLeft;
                ptrRight += offsetRight;
                ptrResult += offsetResult;
            }
            imgLeft.UnlockBits(dataLeft);
            imgRight.UnlockBits(dataRight);
            grayscaleImage.UnlockBits(dataResult);
            return grayscaleImage;
        }

        /// <summary>
        /// Both inputs must share a pixel format. The returned bitmap is new only when a merge
        /// actually ran; otherwise it is the same object as imgLeft.
        /// </summary>
        public Bitmap Calc(Bitmap imgLeft, Bitmap imgRight)
        {
            if (imgLeft.PixelFormat != imgRight.PixelFormat)
            {
                return imgLeft;
            }
            switch (imgLeft.PixelFormat)
            {
                case PixelFormat.Format8bppIndexed:
                    return this.Merge8bpp(imgLeft, imgRight);

                case PixelFormat.Format24bppRgb:
                    return this.Merge24bpp(imgLeft, imgRight);
            }
            return imgLeft;
        }

        public void Insert(ref Bitmap imgLeft, Bitmap imgRight)
        {
        }
    }
}
