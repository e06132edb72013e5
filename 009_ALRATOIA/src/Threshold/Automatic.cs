using System;

namespace ALRATO.IA.Threshold
{
	/// <summary>
	/// Threshold the image with the automated segemnatation algorithm.
	///
	/// mean value gradient to perform an automated threshold determination.
	/// </summary>
    public class Automatic : IThreshold, IProgressEvent
    {
        #region Define Events

		/// <summary>
        /// define ProgressEventHandler
		/// </summary>
        public event ProgressEventHandler Progress;

        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (Progress != null)
                Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
        }
        #endregion
        /// <summary>
        /// Constructor AutomaticThreshold
        /// </summary>
        public Automatic()
        {
        }
        /// <summary>
        /// Converts an specified color bitmap (true gray, 8bit clut or natural color) in grayscale
        /// </summary>
        /// <param name="srcImg">color bitmap</param>
        /// <returns>8bit grayscale image</returns>
        private System.Drawing.Bitmap GetGrayScaleImage(System.Drawing.Bitmap srcImg)
        {
            // Only 8bpp indexed, 24bpp RGB and 32bpp RGB are accepted. 32bpp ARGB throws here.
            if (srcImg.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed &&                   // not 8bit clut
                srcImg.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb &&                      // not natural color
                srcImg.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppRgb)                        // not natural color with alpha chanal
                throw new System.ArgumentException();                                                           // false img be thrown

            IConvert convertHelper = null;
            System.Drawing.Bitmap tempImg = null;

            // An 8bpp input is cloned so that Apply can dispose the copy without touching the
            // caller's bitmap.
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                return (System.Drawing.Bitmap)srcImg.Clone();            // for 8 bit clut and true gray

            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)					// Natural color
            {
                // These luminance weights sum to 1.0, so white stays at 255.
                convertHelper = new ALRATO.IA.Convert.From24to8(0.299f, 0.587f, 0.114f);                    // Conversion factors for CCIR
                return convertHelper.Set(srcImg);                                                       // grayscalce from natural color
            }

            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppRgb)					// Natural color
            {
                convertHelper = new ALRATO.IA.Convert.From32to8();
                return convertHelper.Set(srcImg);
            }
            return tempImg;
        }
        /// <summary>
        /// Automatic determine the threshold value from the image
        /// </summary>
        /// <param name="srcImg">Grayscale image: 8bpp clut, natural color, </param>
        /// <returns>threshold image</returns>
        public unsafe System.Drawing.Bitmap Apply(System.Drawing.Bitmap srcImg)
        {
            System.Drawing.Bitmap srcImgClone = GetGrayScaleImage(srcImg);                              // Convert img to grayscale image

            if (srcImgClone.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed)    // Image be 8bit
                throw new System.ArgumentException();

            System.Drawing.Bitmap thresholdImage = ALRATO.IA.Image.GetGrayscaleImage(srcImgClone.Width, srcImgClone.Height);

            int width = srcImgClone.Width;                                                          // with of the gray scale image
            int height = srcImgClone.Height;                                                        // height of the gray scale image
            int width1 = width - 1;
            int height1 = height - 1;
            double gradV;                                                                           // vertical gradient
            double gradH;                                                                           // horizontal gradient
            double grad;                                                                            // resulting gradient
            double sumGrad = (double)0.0;
            double sumGradMult = (double)0.0;
            
            System.Drawing.Imaging.BitmapData srcImgClonedata = srcImgClone.LockBits(
                new System.Drawing.Rectangle( 0, 0, width, height ),
                System.Drawing.Imaging.ImageLockMode.ReadOnly,
                System.Drawing.Imaging.PixelFormat.Format8bppIndexed );

            System.Drawing.Imaging.BitmapData thresholdImageData = thresholdImage.LockBits(
                new System.Drawing.Rectangle( 0, 0, width, height ),
                System.Drawing.Imaging.ImageLockMode.ReadWrite,
                System.Drawing.Imaging.PixelFormat.Format8bppIndexed );

            byte* pixelData;
            byte* threshold;
            int stride;
            int stride1;
            int y, x;
            byte threshVal;

            System.IntPtr src = srcImgClonedata.Scan0;
            pixelData = (byte*)src.ToPointer();
            System.IntPtr dst = thresholdImageData.Scan0;
            threshold = (byte*)dst.ToPointer();
            stride = thresholdImageData.Stride;
            stride1 = stride - width;

            // Processing starts at row 1, column 1. The border rows and columns are skipped so
            // that the ±1 and ±stride neighbours always stay inside the image.
            pixelData += stride;
            for (y = 1; y < height1; y++)
            {
                pixelData++;
                for (x = 1; x <  width1; x++)
                {
                    // These are absolute differences. The larger of the two values is taken,
                    // so grad is never negative.
                    gradH = Math.Abs(pixelData[1] - pixelData[-1]);
                    gradV = Math.Abs(pixelData[stride] - pixelData[-stride]);
                    grad = (gradH > gradV) ? gradH : gradV;
                    sumGrad += grad;
                    sumGradMult += grad * (*pixelData);
                    pixelData++;
                }
                // stride1 skips the row padding, and the extra +1 skips the last column, which the
                // inner loop does not process.
                pixelData += stride1 + 1;
            }
            // The threshold is the gradient-weighted mean grey value. For example, gradients 10
            // and 30 at grey values 50 and 150 give (500+4500)/40 = 125. A flat image gives 0.
            threshVal = (sumGrad == (double)0.0) ? (byte)0 : (byte)(sumGradMult / sumGrad);

            pixelData = (byte*)srcImgClonedata.Scan0;
            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    (*threshold) = ((*pixelData) <= threshVal) ? (byte)0x00 : (byte)0xff;	// Threshold
                    pixelData++;
                    threshold++;
                }
                pixelData += stride1;
                threshold += stride1;
            }

            srcImgClone.UnlockBits(srcImgClonedata);												// unlock all bitmap data	
            srcImgClone.Dispose();
            thresholdImage.UnlockBits(thresholdImageData);
            return thresholdImage;
        }
	}
}
