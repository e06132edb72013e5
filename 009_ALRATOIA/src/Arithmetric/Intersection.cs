/*
 * Builds a new image that holds, at each position, the smaller of the two input byte values. Both
 * inputs must have the same pixel format and size. Calc checks the formats and passes the pair to
 * a routine for 8-bit indexed or 24-bit RGB images. A format mismatch, a size mismatch or any
 * other format returns the left input object itself. Each routine locks both inputs read-only and
 * the result write-only, walks the three buffers row by row with raw pointers, and unlocks them
 * before returning.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

// Schnittmenge
namespace ALRATO.IA.Arithmetric
{
    public class Intersection : IArithmetric, IProgressEvent
    {

        #region IProgressEvent Members
        /// <summary>
        /// Holds the Progress handlers; the add and remove accessors change this delegate while
        /// holding a lock on the instance.
        /// </summary>
        private ProgressEventHandler progress = null;
        public event ProgressEventHandler Progress
        {
            add
            {
                lock (this)
                {
                    progress += value;
                }
            }
            remove
            {
                lock (this)
                {
                    progress -= value;
                }
            }
        }

        /// <summary>
        /// Raises Progress with a new ProgressEventArgs built from the five arguments; with no
        /// subscriber it does nothing.
        /// </summary>
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (progress != null)
                progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
        }

        #endregion

        /// <summary>
        /// Takes the minimum of each colour byte separately, so channels can come from different
        /// inputs: left (B,G,R) = (10,200,50) and right (30,100,60) give (10,100,50).
        /// </summary>
        private unsafe Bitmap Intersect24bpp(Bitmap imgLeft, Bitmap imgRight)
        {
            // Diese Methode beginnt mit einem Funktionstest. 
            if (imgLeft.Height != imgRight.Height || imgLeft.Width != imgRight.Width) { return imgLeft; }

            int width = imgLeft.Width;
            int height = imgLeft.Height;

            // Der Ergebnisspeicher wird angelegt und gleichzeitig formatiert
            Bitmap resultImage = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            BitmapData srcDataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData srcDataRight = imgRight.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData srcDataResult = resultImage.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);

            // Stride is the padded row length in bytes, so this is the gap after the last pixel of
            // a row: width 5 gives 15 data bytes, a stride of 16 and an offset of 1.
            int nOffsetLeft = srcDataLeft.Stride - width * 3;
            int nOffsetRight = srcDataRight.Stride - width * 3;
            int nOffsetResult = srcDataResult.Stride - width * 3;

            byte* ptrLeft, ptrRight, ptrResult;
            ptrLeft = (byte*)srcDataLeft.Scan0.ToPointer();
            ptrRight = (byte*)srcDataRight.Scan0.ToPointer();
            ptrResult = (byte*)srcDataResult.Scan0.ToPointer();

            int y, x;
            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    // GDI+ stores 24-bit pixels as blue, green, red, so index 2 is red and 0 is
                    // blue; when the values are equal the right byte is written, which is the same
                    // value.
                    ptrResult[2] = (ptrLeft[2] < ptrRight[2]) ? ptrLeft[2] : ptrRight[2];
                    ptrResult[1] = (ptrLeft[1] < ptrRight[1]) ? ptrLeft[1] : ptrRight[1];
                    ptrResult[0] = (ptrLeft[0] < ptrRight[0]) ? ptrLeft[0] : ptrRight[0];

                    ptrLeft += 3;
                    ptrRight += 3;
                    ptrResult += 3;
                }
                // Skipping the padding puts each pointer on the first pixel of the next row; each
                // offset comes from its own bitmap's stride.
                ptrLeft += nOffsetLeft;
                ptrRight += nOffsetRight;
                ptrResult += nOffsetResult;
            }

            imgLeft.UnlockBits(srcDataLeft);
            imgRight.UnlockBits(srcDataRight);
            resultImage.UnlockBits(srcDataResult);

            return resultImage;
        }

        /// <summary>
        /// Compares the raw 8-bit values, one byte per pixel, and writes the lower one into a
        /// bitmap from ALRATO.IA.Image.GetGrayscaleImage.
        /// </summary>
        private unsafe Bitmap Intersect8bpp(Bitmap imgLeft, Bitmap imgRight)
        {
            // Diese Methode beginnt mit einem Funktionstest. 
            if (imgLeft.Height != imgRight.Height || imgLeft.Width != imgRight.Width) { return imgLeft; }

            int width = imgLeft.Width;
            int height = imgLeft.Height;

            // Der Ergebnisspeicher wird angelegt und gleichzeitig formatiert
            Bitmap resultImage = ALRATO.IA.Image.GetGrayscaleImage(width, height);

            BitmapData srcDataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData srcDataRight = imgRight.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData srcDataResult = resultImage.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

            // With one byte per pixel the row padding is stride minus width: width 10 with a
            // stride of 12 leaves 2.
            int nOffsetLeft = srcDataLeft.Stride - width;
            int nOffsetRight = srcDataRight.Stride - width;
            int nOffsetResult = srcDataResult.Stride - width;

            byte* ptrLeft, ptrRight, ptrResult;
            ptrLeft = (byte*)srcDataLeft.Scan0.ToPointer();
            ptrRight = (byte*)srcDataRight.Scan0.ToPointer();
            ptrResult = (byte*)srcDataResult.Scan0.ToPointer();

            int y, x;
            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    ptrResult[0] = (ptrLeft[0] < ptrRight[0]) ? ptrLeft[0] : ptrRight[0];

                    ptrLeft++;
                    ptrRight++;
                    ptrResult++;
                }
                ptrLeft += nOffsetLeft;
                ptrRight += nOffsetRight;
                ptrResult += nOffsetResult;
            }

            imgLeft.UnlockBits(srcDataLeft);
            imgRight.UnlockBits(srcDataRight);
            resultImage.UnlockBits(srcDataResult);

            return resultImage;
        }

        #region IArithmetric Members

        /// <summary>
        /// Every failure path returns imgLeft itself, so getting back the same reference means no
        /// new image was made.
        /// </summary>
        public Bitmap Calc(Bitmap imgLeft, Bitmap imgRight)
        {
            if (imgLeft.PixelFormat != imgRight.PixelFormat)
                return imgLeft;

            // Welches Format hat das Bild ?
            PixelFormat pf = imgLeft.PixelFormat;
            // Only Format8bppIndexed and Format24bppRgb are handled; a 32-bit or 1-bit image falls
            // to default and comes back unchanged.
            switch (pf)
            {
                case PixelFormat.Format8bppIndexed:
                    return Intersect8bpp(imgLeft, imgRight);

                case PixelFormat.Format24bppRgb:
                    return Intersect24bpp(imgLeft, imgRight);

                default:
                    // Fehler das Bild hat ein falsches Format
                    return imgLeft;
            }
        }

        public void Insert(ref Bitmap imgLeft, Bitmap imgRight)
        {
        }

        #endregion
    }
}
