/*
 * Inverts the gray levels of 8-bit indexed bitmaps and passes every other pixel format through
 * untouched. Set checks the format and hands 8-bit images to Invert8bpp, which writes a new bitmap
 * row by row and raises a Progress event after each row.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Convert
{
    /// <summary>
    /// Invertiert ein Bild. Andere Formate als 8bit Index werden unverändert zurückgegeben.
    /// </summary>
    public class Invert : IConvert,IProgressEvent
    {      
        /// <summary>
        /// Holds the subscribers; the Progress accessors add and remove handlers here, and
        /// OnProgress invokes them.
        /// </summary>
        private ProgressEventHandler progressEvent;
        public event ProgressEventHandler Progress
        {
            add { progressEvent += new ProgressEventHandler(value); }
            remove { progressEvent -= new ProgressEventHandler(value); }
        }
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if(progressEvent != null)
                progressEvent(this,new ProgressEventArgs(modulName,progressText,minValue,maxValue,progressValue));
        }
        
        /// <summary>
        /// Builds a new bitmap and leaves the source pixels unchanged; the caller gets the new
        /// image.
        /// </summary>
        private Bitmap Invert8bpp(Bitmap imgSrc)
        {
            int width = imgSrc.Width;
            int height = imgSrc.Height;
            //Bild als 8bit Graustufen erstellen
            Bitmap imgDest = Image.GetGrayscaleImage(width,height);
            // The source palette is copied, so each inverted index is shown through the source's
            // own colours.
            imgDest.Palette = imgSrc.Palette;
            //Locking using unsafe

            BitmapData srcData  = imgSrc.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData destData = imgDest.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

            int srcOffset = srcData.Stride - width;
            int destOffset = destData.Stride - width;

            unsafe
            {
                byte* pSrc  = (byte*)srcData.Scan0.ToPointer();
                byte* pDest = (byte*)destData.Scan0.ToPointer();
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        *(pDest) = (byte)Math.Abs(*(pSrc)-255);

                        // Each pixel becomes |p-255|, which equals 255-p for bytes, e.g. 40 turns
                        // into 215.
                        pSrc  = pSrc+1;
                        pDest = pDest+1; 
                    }
                    // Skips the stride padding at the end of each row, e.g. width 10 and stride 12
                    // skip 2 bytes.
                    pSrc  = pSrc + srcOffset;
                    pDest = pDest + destOffset;
                    // Reports progress values from 0 up to height-1 against a maximum of height.
                    this.OnProgress("Invert","Inverting the image",0,height,y);
                } // FOR:Y
            } // UNSAFE
            
            imgSrc.UnlockBits(srcData);
            imgDest.UnlockBits(destData);
            return imgDest;
        }
        /// <summary>
        /// Invertiert ein Grauwertbild
        /// </summary>
        /// <param name="imgSrc">Quellbild</param>
        /// <returns>invertiertes Zielbild</returns>
        public Bitmap Set(Bitmap imgSrc)
        {
            PixelFormat pixFormat = imgSrc.PixelFormat;
            // Only Format8bppIndexed is inverted.
            if (pixFormat == PixelFormat.Format8bppIndexed) { return this.Invert8bpp(imgSrc); }

            // Other formats come back as the same instance, not as a copy.
            return imgSrc;
        }

    }
}
