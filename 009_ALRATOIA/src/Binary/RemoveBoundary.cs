/*
 * Builds a 1-bit image that marks the top, bottom, left and right borders. It passes that image
 * with the source to a BinGrassFire built from the structuring element, then hands the result with
 * the source to an XOR instance. Only Format1bppIndexed input is processed; any other format is
 * returned unchanged.
 */
using System;
using ALRATO.IA;
using System.Drawing;
using System.Drawing.Imaging;

// Binary removing the boundary
namespace ALRATO.IA.Binary
{
    public class RemoveBoundary : IBinary, IProgressEvent
    {
        private ProgressEventHandler progress = null;

        public event ProgressEventHandler Progress
        {
            add
            {
                lock (this)
                {
                    progress += value;
                }
            }

            remove
            {
                lock (this)
                {
                    progress -= value;
                }
            }
        }

        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (progress != null)
                progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
        }


        /// <summary>
        /// Default 3x3 all-ones structuring element; the second constructor stores the caller's
        /// array reference instead, and Apply hands whichever is set to BinGrassFire.
        /// </summary>
        byte[,] se = new byte[,]{{1,1,1}, {1,1,1}, {1,1,1}};

        public RemoveBoundary()
        { }

        public RemoveBoundary(byte[,] se)
        {
            this.se = se;
        }

        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            if (srcImg.PixelFormat != PixelFormat.Format1bppIndexed)
                return srcImg;

            int w = srcImg.Width;
            int h = srcImg.Height;
            Bitmap tmp = new Bitmap(w, h, PixelFormat.Format1bppIndexed);

            IBinLogic erode, extract;

            Bitmap res;

            BitmapData srcd = tmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);

            ulong* pSrc;

            pSrc = (ulong*)srcd.Scan0.ToPointer();

            int x, y;
            for (y = 0; y < h; y++)
            {
                for (x = 0; x < w / 64; x++)
                {
                    // Only rows 0 and h-1 are written, one full 64-bit word at a time; the w % 64
                    // pixels after the last full word stay unset, and the pointer advances without
                    // the stride.
                    if (y == 0) { *pSrc = 0xFFFFFFFFFFFFFFFF; }
                    if (y == h - 1) { *pSrc = 0xFFFFFFFFFFFFFFFF; }
                    pSrc++;
                }
            }
            tmp.UnlockBits(srcd);
            // Rotating by 90 degrees turns the left and right columns into the first and last rows
            // for the same loop; the lock uses (h, w) because the sides are swapped, and Rotate270
            // restores the orientation.
            tmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            srcd = tmp.LockBits(new Rectangle(0, 0, h, w), ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);
            pSrc = (ulong*)srcd.Scan0.ToPointer();
            for (y = 0; y < w; y++)
            {
                for (x = 0; x < h / 64; x++)
                {
                    if (y == 0) { *pSrc = 0xFFFFFFFFFFFFFFFF; }
                    if (y == w - 1) { *pSrc = 0xFFFFFFFFFFFFFFFF; }
                    pSrc++;
                }
            }
            tmp.UnlockBits(srcd);
            tmp.RotateFlip(RotateFlipType.Rotate270FlipNone);

            erode = new BinGrassFire(se);
            extract = new XOR();
            res = erode.Apply(srcImg, tmp);
            res = extract.Apply(srcImg, res);

            return res;
        }
    }
}
