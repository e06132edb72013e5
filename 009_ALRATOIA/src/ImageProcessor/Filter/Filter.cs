/*
 * Runs neighbourhood filters on grey bitmaps. The blur and boundary entry points only choose a
 * kernel object and pass its weight matrix to Convolve, while the rank-order entry point sorts
 * window values itself. Both paths first send the input through GetGrayImage and always build a
 * new 8bpp bitmap with the source palette. They read only from the source, so filtered values
 * never feed back into later pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

using ALRATO.IA;

namespace ALRATO.IA.ImageProcessor.Filter
{
    /// <summary>
    /// Applies convolution kernels and rank-order windows to 8bpp grey images; 24bpp input is
    /// converted to grey first. Only the part of a window inside the image is used.
    /// </summary>
    public class Filter
    {
        public Filter()
        {
        }

        /// <summary>
        /// Smooths the image with the mean or Gauss kernel.
        /// </summary>
        public Bitmap ApplyBlurFilterToImage(Bitmap srcImg, FSBlurFilter blurFilter)
        {
            IFilter kernel;
            // Any value other than Gauss7x7 falls back to the 3x3 mean.
            if (blurFilter == FSBlurFilter.Gauss7x7)
                kernel = new global::ALRATO.IA.Filter.Gauss7x7();
            else
                kernel = new Mean3x3();
            return Convolve(srcImg, kernel.Set());
        }

        /// <summary>
        /// Edge image of the chosen Laplace kernel.
        /// </summary>
        public Bitmap ApplyBoundaryFilterToImage(Bitmap srcImg, FSBoundaryFilter boundaryFilter)
        {
            IFilter kernel;
            // Any value other than the two named ones uses Laplace8_3x3_2.
            if (boundaryFilter == FSBoundaryFilter.Laplace4_3x3)
                kernel = new global::ALRATO.IA.Filter.Laplace4_3x3();
            else if (boundaryFilter == FSBoundaryFilter.Laplace8_3x3)
                kernel = new global::ALRATO.IA.Filter.Laplace8_3x3();
            else
                kernel = new global::ALRATO.IA.Filter.Laplace8_3x3_2();
            return Convolve(srcImg, kernel.Set());
        }

        /// <summary>
        /// Each pixel becomes the median of the size x size window around it.
        /// </summary>
        public unsafe Bitmap ApplyRankOrderFilterToImage(Bitmap srcImg, int size, FSRankOrderMethod method)
        {
            srcImg = GetGrayImage(srcImg);
            int width = srcImg.Width;
            int height = srcImg.Height;
            // With an odd size the window is exactly size x size: size 3 gives half 1 and a 3x3
            // window.
            int half = size >> 1;
            Bitmap destImg = Image.GetGrayscaleImage(width, height);
            destImg.Palette = srcImg.Palette;

            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData destData = destImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            byte* src = (byte*)srcData.Scan0.ToPointer();
            byte* dest = (byte*)destData.Scan0.ToPointer();
            // Allocated once and reused; only the first n entries are sorted and read, so values
            // left from the previous pixel never leak in.
            byte[] window = new byte[size * size];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int n = 0;
                    for (int i = -half; i <= half; i++)
                    {
                        int yy = y + i;
                        if (yy < 0 || yy >= height) continue;
                        for (int j = -half; j <= half; j++)
                        {
                            int xx = x + j;
                            if (xx < 0 || xx >= width) continue;
                            window[n++] = src[yy * srcData.Stride + xx];
                        }
                    }
                    // At a corner with size 3 only four pixels fall inside, so n is 4 and
                    // window[2], the upper of the two middle values, is taken.
                    Array.Sort(window, 0, n);
                    dest[y * destData.Stride + x] = window[n / 2];
                }
            }
            destImg.UnlockBits(destData);
            srcImg.UnlockBits(srcData);
            return destImg;
        }

        /// <summary>
        /// Weighted sum over the kernel, divided by the sum of the weights used when that is
        /// positive, and cut to 0..255.
        /// </summary>
        private unsafe Bitmap Convolve(Bitmap srcImg, int[,] kernel)
        {
            srcImg = GetGrayImage(srcImg);
            int width = srcImg.Width;
            int height = srcImg.Height;
            // Only the first dimension is read, so the kernel is treated as square.
            int size = kernel.GetLength(0);
            int half = size >> 1;
            Bitmap destImg = Image.GetGrayscaleImage(width, height);
            destImg.Palette = srcImg.Palette;

            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData destData = destImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            byte* src = (byte*)srcData.Scan0.ToPointer();
            byte* dest = (byte*)destData.Scan0.ToPointer();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // weight sums only the kernel entries whose pixel lies inside the image, which
                    // renormalises smoothing kernels at the border.
                    int sum = 0, weight = 0;
                    for (int i = 0; i < size; i++)
                    {
                        int yy = y + i - half;
                        if (yy < 0 || yy >= height) continue;
                        for (int j = 0; j < size; j++)
                        {
                            int xx = x + j - half;
                            if (xx < 0 || xx >= width) continue;
                            sum += kernel[i, j] * src[yy * srcData.Stride + xx];
                            weight += kernel[i, j];
                        }
                    }
                    // Example with the mean kernel: inside the image, nine pixels summing 450 give
                    // 50; at a corner, four pixels summing 200 give 200 / 4 = 50. Kernels whose
                    // used weights sum to zero or less keep the raw sum, which is then clamped, so
                    // negative responses become 0.
                    int value = (weight > 0) ? (int)Math.Round((double)sum / weight) : sum;
                    dest[y * destData.Stride + x] = (byte)Math.Max(0, Math.Min(255, value));
                }
            }
            destImg.UnlockBits(destData);
            srcImg.UnlockBits(srcData);
            return destImg;
        }

        /// <summary>
        /// 8bpp input is returned as the same object; anything else goes through From24to8 and must
        /// come out 8bpp, or ArgumentException is thrown.
        /// </summary>
        private Bitmap GetGrayImage(Bitmap srcImg)
        {
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                IConvert convImg = new ALRATO.IA.Convert.From24to8(0.299f, 0.587f, 0.114f);
                srcImg = convImg.Set(srcImg);
            }
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
                throw new ArgumentException();
            return srcImg;
        }

        /// <summary>
        /// 3x3 mean kernel.
        /// </summary>
        private class Mean3x3 : IFilter
        {
            public int[,] Set()
            {
                return new int[,] { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
            }
        }
    }
}
