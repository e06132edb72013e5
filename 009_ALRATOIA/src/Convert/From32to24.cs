using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Convert
{
    /// <summary>
    /// Converts a 32bpp image into a 24bpp RGB image; the alpha channel is dropped.
    /// </summary>
    public class From32to24 : IConvert, IProgressEvent
    {
        public event ProgressEventHandler Progress;
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (this.Progress != null)
            {
                this.Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        public From32to24()
        {
        }

        /// <summary>
        /// Only 32bpp RGB and ARGB are converted; any other format is returned unchanged.
        /// </summary>
        public Bitmap Set(Bitmap srcImg)
        {
            if (srcImg.PixelFormat != PixelFormat.Format32bppRgb &&
                srcImg.PixelFormat != PixelFormat.Format32bppArgb)
            {
                return srcImg;
            }
            return Image.Clone(srcImg, PixelFormat.Format24bppRgb);
        }
    }
}
