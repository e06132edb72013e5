using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Convert
{
    /// <summary>
    /// Converts an 8bpp indexed image into a 24bpp RGB image, either with the colours of its
    /// palette or as plain grey levels.
    /// </summary>
    public class From8to24 : IConvert, IProgressEvent
    {
        public event ProgressEventHandler Progress;
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (this.Progress != null)
            {
                this.Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        /// <summary>
        /// true: every pixel gets the colour of its palette entry; false: index i becomes grey (i,i,i).
        /// </summary>
        private bool holdColorPalette = true;

        public From8to24(bool holdColorPalette)
        {
            this.holdColorPalette = holdColorPalette;
        }

        /// <summary>
        /// Any format other than 8bpp indexed is returned unchanged.
        /// </summary>
        public unsafe Bitmap Set(Bitmap srcImg)
        {
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                return srcImg;
            }

            int width = srcImg.Width;
            int height = srcImg.Height;
            Color[] pal = srcImg.Palette.Entries;
            Bitmap destImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData destData = destImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            int srcPad = srcData.Stride - width;
            int destPad = destData.Stride - width * 3;

            byte* src = (byte*)srcData.Scan0.ToPointer();
            byte* dest = (byte*)destData.Scan0.ToPointer();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++, src++, dest += 3)
                {
                    if (holdColorPalette && *src < pal.Length)
                    {
                        Color c = pal[*src];
                        *(dest + 2) = c.R;
                        *(dest + 1) = c.G;
                        *(dest) = c.B;
                    }
                    else
                    {
                        *(dest + 2) = *(dest + 1) = *(dest) = *src;
                    }
                }
                src += srcPad;
                dest += destPad;
                OnProgress("Convert 8Bit to 24 Bit", "Converting image from 8Bit to 24Bit", 0, height, y);
            }
            destImg.UnlockBits(destData);
            srcImg.UnlockBits(srcData);
            return destImg;
        }
    }
}
