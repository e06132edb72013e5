/*
 * Inverts a 1bpp indexed binary image into a new bitmap. Each row is processed 64 pixels at a time
 * as ulong words, and the remaining bits are handled byte by byte. Progress is reported once per
 * row.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Binary
{
    public class NOT:IBinary,IProgressEvent
    {
        public event ProgressEventHandler Progress;
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (Progress != null)
            {
                Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        public unsafe Bitmap Apply(Bitmap srcImg)
        {
            // Any other pixel format returns the source bitmap itself, uninverted.
            if (srcImg.PixelFormat!=PixelFormat.Format1bppIndexed)
            {
                return srcImg;
            }

            //image Width,Height
            int width = srcImg.Width;
            int height = srcImg.Height;

            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed);

            Bitmap bm = new Bitmap(width, height, PixelFormat.Format1bppIndexed);
            BitmapData bmData = bm.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);

            ulong* p = (ulong*)srcData.Scan0.ToPointer();
            ulong* op = (ulong*)bmData.Scan0.ToPointer();

            for (int y=0; y<height; ++y)
            {
                // Row pointers are recomputed from Scan0 and Stride on every row, so row padding
                // never has to be skipped by hand.
                p = (ulong*)((byte*)srcData.Scan0.ToPointer() + y * srcData.Stride);
                op = (ulong*)((byte*)bmData.Scan0.ToPointer() + y * bmData.Stride);
                for (int x=0; x<(width/64); ++x)
                {
                    //NOT
                    *op = 0xFFFFFFFFFFFFFFFF - *p;

                    p = (ulong*)((byte*)p + 8);
                    op = (ulong*)((byte*)op + 8);
                }
                // Handles the pixels left after the whole words in (width % 64 + 7) / 8 bytes. For
                // width 100 this is one ulong for 64 pixels, then (36 + 7) / 8 = 5 bytes covering
                // 40 bits. When width is a multiple of 64, this loop does nothing.
                for (int x=0; x<(width%64+7)/8; ++x)
                    ((byte*)op)[x] = (byte)~((byte*)p)[x];
                // Progress runs from 0 to height, with the row just finished as the value.
                OnProgress("Binary image -- NOT", "Binary - logical NOT", 0, height, y);
            }

            bm.UnlockBits(bmData);
            srcImg.UnlockBits(srcData);

            return bm;
        }//end for *Apply*
    }
}
