/*
 * Rescales grey levels so an 8bpp image spans the whole 0..255 range. Set first turns 24bpp input
 * into 8bpp with From24to8. It then makes two passes over the locked source: one finds the lowest
 * and highest index, and one maps every pixel into a new bitmap, raising Progress after each row
 * of that second pass.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Convert
{
    /// <summary>
    /// Stretches the grey levels of an 8bpp image linearly, so the darkest level becomes 0 and the
    /// brightest 255.
    /// </summary>
    public class Normalize : IConvert, IProgressEvent
    {
        public event ProgressEventHandler Progress;
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (this.Progress != null)
            {
                this.Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        public Normalize()
        {
        }

        /// <summary>
        /// 24bpp input is converted to grey first; other formats are returned unchanged. An image
        /// of one single level is returned as a copy.
        /// </summary>
        public unsafe Bitmap Set(Bitmap srcImg)
        {
            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)
            {
                IConvert co24Bit = new From24to8(0.299f, 0.587f, 0.114f);
                // From here srcImg is the converted bitmap, so the palette copy and the locks
                // below use it and not the caller's 24bpp bitmap.
                srcImg = co24Bit.Set(srcImg);
            }
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                return srcImg;
            }

            int width = srcImg.Width;
            int height = srcImg.Height;
            Bitmap destImg = Image.GetGrayscaleImage(width, height);
            destImg.Palette = srcImg.Palette;

            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData destData = destImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            // Bytes at the end of each row past width; both pointer walks skip them so x covers
            // pixels only.
            int srcPad = srcData.Stride - width;
            int destPad = destData.Stride - width;

            // Starting min high and max low lets the first pixel set both.
            int min = 255, max = 0;
            byte* src = (byte*)srcData.Scan0.ToPointer();
            for (int y = 0; y < height; y++, src += srcPad)
            {
                for (int x = 0; x < width; x++, src++)
                {
                    if (*src < min) min = *src;
                    if (*src > max) max = *src;
                }
            }

            // Example: min 50 and max 200 give scale 1.7, so 50 maps to 0, 100 to 85 and 200 to
            // 255. When every pixel has one level, max equals min and the division is avoided.
            float scale = (max > min) ? 255f / (max - min) : 1f;
            src = (byte*)srcData.Scan0.ToPointer();
            byte* dest = (byte*)destData.Scan0.ToPointer();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++, src++, dest++)
                {
                    *dest = (max > min) ? (byte)Math.Round((*src - min) * scale) : *src;
                }
                src += srcPad;
                dest += destPad;
                // Progress is reported only during the mapping pass, not while scanning for min
                // and max.
                OnProgress("Convert -- Normalize", "Normalizing image", 0, height, y);
            }
            destImg.UnlockBits(destData);
            srcImg.UnlockBits(srcData);
            return destImg;
        }
    }
}
