/*
 * Builds 256-bin histograms of a bitmap's channel bytes and hands each one to a StatisticData
 * through ComputeData. Calc picks a reader by pixel format; each reader locks the pixels
 * read-only, walks them row by row with a byte pointer, unlocks, then passes its histograms on.
 * 8-bit indexed images fill only G, while 24- and 32-bit images fill R, G and B.
 */
#region

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

#endregion

namespace ALRATO.IA.Statistic
{
    public class StatisticProcessor : IStatistic
    {
        /// <summary>
        /// Reads four bytes per pixel in blue, green, red, alpha order; only the red, green and
        /// blue histograms are passed on.
        /// </summary>
        private void GetImageStatistics32bpp(Bitmap imgSrc, ref StatisticData R, ref StatisticData G, ref StatisticData B)
        {
            var imageWidth = imgSrc.Width;
            var imageHeight = imgSrc.Height;

            var srcData = imgSrc.LockBits(new Rectangle(0, 0, imageWidth, imageHeight), ImageLockMode.ReadOnly,
                PixelFormat.Format32bppRgb);

            var histR = new int[256];
            var histG = new int[256];
            var histB = new int[256];
            var histA = new int[256];

            // Padding bytes after each row's pixels; with four bytes per pixel a row is already a
            // multiple of four bytes, so this is normally zero.
            var offset = srcData.Stride - imageWidth*4;

            unsafe
            {
                var tmpSrc = (byte*) srcData.Scan0.ToPointer();

                for (int y = 0; y < imageHeight; y++)
                {
                    for (int x = 0; x < imageWidth; x++)
                    {
                        histR[*(tmpSrc + 2)]++;
                        histG[*(tmpSrc + 1)]++;
                        histB[*(tmpSrc + 0)]++;
                        histA[*(tmpSrc + 3)]++;

                        tmpSrc += 4;
                    }
                    // Skips the row padding so the pointer lands on the next row's first pixel.
                    tmpSrc += offset;
                }
            }

            imgSrc.UnlockBits(srcData);

            R.ComputeData(histR);
            G.ComputeData(histG);
            B.ComputeData(histB);
        }
        private void GetImageStatistics24bpp(Bitmap imgSrc, ref StatisticData R, ref StatisticData G, ref StatisticData B)
        {
            var imageWidth = imgSrc.Width;
            var imageHeight = imgSrc.Height;
            
            var srcData = imgSrc.LockBits(new Rectangle(0, 0, imageWidth, imageHeight), ImageLockMode.ReadOnly,
                PixelFormat.Format24bppRgb);

            var histR = new int[256];
            var histG = new int[256];
            var histB = new int[256];

            // Rows are padded to a multiple of four bytes, e.g. width 10 gives 30 pixel bytes in a
            // 32-byte stride, so offset is 2.
            var offset = srcData.Stride - imageWidth*3;

            unsafe
            {
                var tmpSrc = (byte*) srcData.Scan0.ToPointer();
                for (var y = 0; y < imageHeight; y++)
                {
                    for (var x = 0; x < imageWidth; x++)
                    {
                        // Format24bppRgb stores each pixel as blue, green, red, hence +2 for red
                        // and +0 for blue.
                        histR[*(tmpSrc + 2)]++;
                        histG[*(tmpSrc + 1)]++;
                        histB[*(tmpSrc + 0)]++;

                        tmpSrc += 3;
                    }
                    tmpSrc += offset;
                }
            }

            imgSrc.UnlockBits(srcData);

            R.ComputeData(histR);
            G.ComputeData(histG);
            B.ComputeData(histB);
        }
        private void GetImageStatistics8bpp(Bitmap imgSrc, ref StatisticData G)
        {
            var imageWidth = imgSrc.Width;
            var imageHeight = imgSrc.Height;

            var srcData = imgSrc.LockBits(new Rectangle(0, 0, imageWidth, imageHeight), ImageLockMode.ReadOnly,
                PixelFormat.Format8bppIndexed);

            var histG = new int[256];

            // One byte per pixel, e.g. width 5 gives a stride of 8 and an offset of 3.
            var offset = srcData.Stride - imageWidth;

            unsafe
            {
                var tmpSrc = (byte*) srcData.Scan0.ToPointer();

                for (var y = 0; y < imageHeight; y++)
                {
                    for (var x = 0; x < imageWidth; x++)
                    {
                        // Counts the raw byte, which for an indexed image is a palette index, not
                        // a looked-up colour.
                        histG[*tmpSrc]++;

                        tmpSrc++;
                    }

                    tmpSrc += offset;
                }
            }

            imgSrc.UnlockBits(srcData);

            G.ComputeData(histG);
        }

        /// <summary>
        /// Pixel format decides which of R, G and B get filled; any other format, Format32bppArgb
        /// included, leaves all three as they were.
        /// </summary>
        public void Calc(Bitmap imgSrc, ref StatisticData R, ref StatisticData G, ref StatisticData B)
        {
            var currentFormat = imgSrc.PixelFormat;
            
            if (currentFormat == PixelFormat.Format8bppIndexed)
            {
                GetImageStatistics8bpp(imgSrc, ref G);
            }

            if (currentFormat == PixelFormat.Format24bppRgb)
            {
                GetImageStatistics24bpp(imgSrc, ref R, ref G, ref B);
            }

            if (currentFormat == PixelFormat.Format32bppRgb)
            {
                GetImageStatistics32bpp(imgSrc, ref R, ref G, ref B);
            }
        }
    }
}
