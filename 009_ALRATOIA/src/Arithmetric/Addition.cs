/*
 * Adds two same-sized bitmaps with a per-byte sum that stops at 255. Calc checks that both bitmaps
 * share a pixel format it handles and picks the byte count per pixel. Add locks all three bitmaps,
 * walks them row by row and raises Progress after each row. Insert hands the result back through a
 * ref parameter. On any mismatch the left bitmap itself comes back, not a new one.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Arithmetric
{
    /// <summary>
    /// Adds two images of equal size pixel by pixel; sums above 255 are cut to 255.
    /// </summary>
    public class Addition : IArithmetric, IProgressEvent
    {
        /// <summary>
        /// Raised once per row by Add; with no subscribers OnProgress does nothing.
        /// </summary>
        public event ProgressEventHandler Progress;
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (Progress != null)
            {
                Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        /// <summary>
        /// Adds byte by byte; bytesPerPixel is 1 for 8bpp grey and 3 for 24bpp colour.
        /// </summary>
        private unsafe Bitmap Add(Bitmap imgLeft, Bitmap imgRight, PixelFormat format, int bytesPerPixel)
        {
            // A size mismatch returns the caller's own bitmap, so a result that is the same object
            // as imgLeft means nothing was added.
            if ((imgLeft.Height != imgRight.Height) || (imgLeft.Width != imgRight.Width))
            {
                return imgLeft;
            }
            int width = imgLeft.Width;
            int height = imgLeft.Height;

            Bitmap target;
            if (format == PixelFormat.Format8bppIndexed)
            {
                target = Image.GetGrayscaleImage(width, height);
                // The sums are computed on palette indices, so copying the left palette makes the
                // result show those indices in the same colours as imgLeft.
                target.Palette = imgLeft.Palette;
            }
            else
            {
                target = new Bitmap(width, height, format);
            }

            BitmapData dataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, format);
            BitmapData dataRight = imgRight.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, format);
            BitmapData dataTarget = target.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);

            // Only the pixel bytes of a row are touched, and each row pointer is recomputed from
            // its own bitmap's Stride, which may include padding. Example: 24bpp with width 5
            // gives 15 bytes per row.
            int rowBytes = width * bytesPerPixel;
            byte* left = (byte*)dataLeft.Scan0.ToPointer();
            byte* right = (byte*)dataRight.Scan0.ToPointer();
            byte* tar = (byte*)dataTarget.Scan0.ToPointer();
            for (int y = 0; y < height; y++)
            {
                byte* l = left + y * dataLeft.Stride;
                byte* r = right + y * dataRight.Stride;
                byte* t = tar + y * dataTarget.Stride;
                for (int x = 0; x < rowBytes; x++)
                {
                    // Each byte is one grey index or one colour channel, so channels add
                    // independently: (200, 100, 50) plus (100, 100, 10) gives (255, 200, 60).
                    int sum = l[x] + r[x];
                    t[x] = sum > 255 ? (byte)255 : (byte)sum;
                }
                // Reports y from 0 to height - 1, so the last report is one short of maxValue.
                OnProgress("Arithmetric -- Addition", "Adding images", 0, height, y);
            }

            imgLeft.UnlockBits(dataLeft);
            imgRight.UnlockBits(dataRight);
            target.UnlockBits(dataTarget);
            return target;
        }

        #region IArithmetric
        /// <summary>
        /// Both images must share a pixel format, 8bpp grey or 24bpp colour; otherwise imgLeft
        /// itself comes back.
        /// </summary>
        public Bitmap Calc(Bitmap imgLeft, Bitmap imgRight)
        {
            if (imgLeft.PixelFormat != imgRight.PixelFormat)
            {
                return imgLeft;
            }
            if (imgLeft.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                return Add(imgLeft, imgRight, PixelFormat.Format8bppIndexed, 1);
            }
            if (imgLeft.PixelFormat == PixelFormat.Format24bppRgb)
            {
                return Add(imgLeft, imgRight, PixelFormat.Format24bppRgb, 3);
            }
            return imgLeft;
        }

        /// <summary>
        /// Replaces imgLeft with the sum of both images.
        /// </summary>
        public void Insert(ref Bitmap imgLeft, Bitmap imgRight)
        {
            // The previous bitmap is only dropped from this reference, not disposed here; on
            // failure it comes back unchanged.
            imgLeft = Calc(imgLeft, imgRight);
        }
        #endregion
    }
}
