/*
 * Binarizes an image. The input is first reduced to an 8bpp grayscale bitmap. Each pixel at or
 * below the stored threshold is then written as 0 and each pixel above it as 255 into a new
 * grayscale bitmap. GetGrayScaleImage picks the conversion from the pixel format, and Apply walks
 * both locked bitmaps with raw pointers, row by row. The intermediate grayscale bitmap is disposed
 * before returning, and the caller owns the result.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Threshold
{
    /// <summary>
    /// Threshold class for applying a threshold to an image with adjustable threshold value.
    /// Pixels with values above the threshold will be set to 255 and pixels with values
    /// up to the threshold will be set to 0.
    /// </summary>
    public class Adjusted : IThreshold, IProgressEvent
    {
        #region Private Members

        ProgressEventHandler _ProgressEventHandler;

        /// <summary>
        /// Compared with &lt;=, so 0 turns only pure black into 0, 255 turns every pixel into 0,
        /// and 128 maps 128 to 0 and 129 to 255.
        /// </summary>
        private byte threshold = 0;

        #endregion
        #region Progress
        public event ProgressEventHandler Progress
        {
            add
            {
                this._ProgressEventHandler += value;
            }

            remove
            {
                this._ProgressEventHandler -= value;
            }
        }

        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (this._ProgressEventHandler != null)
            {
                this._ProgressEventHandler((object)this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Adjusted class.
        /// </summary>
        public Adjusted(byte threshold)
        {
            this.threshold = threshold;
        }
        #endregion

        private Bitmap GetGrayScaleImage(Bitmap srcImg)
        {
            // Only 8bpp indexed, 24bpp RGB and 32bpp RGB are accepted; any other format, including
            // 32bpp ARGB, throws ArgumentException.
            if ((srcImg.PixelFormat != PixelFormat.Format8bppIndexed) && (srcImg.PixelFormat != PixelFormat.Format24bppRgb) && (srcImg.PixelFormat != PixelFormat.Format32bppRgb))
            {
                throw new ArgumentException();
            }

            IConvert cImg = null;
            Bitmap outputImage = null;

            if (srcImg.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                // An 8bpp input is cloned rather than returned, because Apply disposes the
                // grayscale bitmap afterwards and must not dispose the caller's image.
                return (Bitmap)srcImg.Clone();
            }
            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)
            {
                // The three weights are the common luma weights for red, green and blue, and they
                // sum to 1.0.
                cImg = new Convert.From24to8(0.2990F, 0.5870F, 0.1140F);
                outputImage = cImg.Set(srcImg);
            }
            if (srcImg.PixelFormat == PixelFormat.Format32bppRgb)
            {
                cImg = new Convert.From32to8();
                outputImage = cImg.Set(srcImg);
            }

            return outputImage;
        }

        /// <summary>
        /// Apply the filter to an image 
        /// </summary>
        /// <param name="srcImg">Input image (to be filtered)</param>
        /// <returns>Processed output image</returns>
        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            Bitmap srcGSImg = GetGrayScaleImage(srcImg);

            // Guards against a converter returning something other than 8bpp, since the pointer
            // loop reads exactly one byte per pixel.
            if (srcGSImg.PixelFormat != PixelFormat.Format8bppIndexed) { throw new ArgumentException(); }

            // The output is a fresh grayscale bitmap of the same size, so the input is never
            // overwritten.
            Bitmap output = Image.GetGrayscaleImage(srcGSImg.Width, srcGSImg.Height);

            int wid = srcGSImg.Width;
            int hgt = srcGSImg.Height;

            System.Drawing.Imaging.BitmapData srcData = srcGSImg.LockBits(new Rectangle(0, 0, wid, hgt), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            System.Drawing.Imaging.BitmapData outData = output.LockBits(new Rectangle(0, 0, wid, hgt), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

            byte* pSrc = (byte*)srcData.Scan0.ToPointer();
            byte* pOut = (byte*)outData.Scan0.ToPointer();
            int stride = outData.Stride;
            // Stride counts bytes per row including padding, so offset is the number of padding
            // bytes to skip at the end of each row: width 10 with stride 12 gives offset 2.
            int offset = stride - wid;

            for (int y = 0; y < hgt; y++)
            {
                for (int x = 0; x < wid; ++x, ++pSrc, ++pOut)
                {
                    *pOut = (*pSrc <= threshold) ? (byte)0 : (byte)255;
                }

                // Called once per row, after the inner loop has advanced both pointers by the
                // width, which moves them to the start of the next row.
                pSrc += offset;
                pOut += offset;
            }

            // Unlocks before disposing, and only the intermediate grayscale bitmap is disposed;
            // the output is unlocked and handed to the caller.
            srcGSImg.UnlockBits(srcData);
            srcGSImg.Dispose();

            output.UnlockBits(outData);

            return output;
        }
    }
}
