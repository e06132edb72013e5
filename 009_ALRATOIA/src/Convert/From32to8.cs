/*
 * Turns a bitmap that is not 24bpp into a grayscale result. It clones the bitmap to 24bpp RGB and
 * passes that to From24to8 with the luma weights 0.299, 0.587 and 0.114; a 24bpp input is returned
 * unchanged and unconverted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Convert
{
    public class From32to8 : IConvert,IProgressEvent
    {
        public event ProgressEventHandler Progress;
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (this.Progress != null)
            {
                this.Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }
        public Bitmap Set(Bitmap srcImg)
        {
            IConvert convert = new From24to8(0.299f, 0.587f,0.114f);

            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)
            {
                return srcImg;
            }

            Bitmap scrTmp = srcImg;
            srcImg = Image.Clone(scrTmp, PixelFormat.Format24bppRgb);
            srcImg = convert.Set(srcImg);

            // The input bitmap is disposed here, so a caller must not use it after a conversion.
            scrTmp.Dispose();

            return srcImg;
        }
    }
}
