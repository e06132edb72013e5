/*
 * Counts the set bits in 1-bit-per-pixel image data. It reads 64 pixels at a time as one 64-bit
 * word and counts that word's bits with GetSum. The Bitmap overload locks the image itself, steps
 * through the rows by stride, and also counts the pixels left over after the last full word.
 */
using ALRATO.IA;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Binary
{
    public class BinHelper
    {
        /// <summary>
        /// Reads height times width/64 consecutive words from Scan0 without adding the stride, and
        /// skips the width % 64 trailing pixels of each row.
        /// </summary>
        public static unsafe int GetPixelSum(ref BitmapData srcData, int width, int height)
        {
            int sum = 0;
            ulong* ptr = (ulong*)srcData.Scan0.ToPointer();
            int y, x;
            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width / 64; x++)
                {
                    sum += GetSum(*ptr);
                    ptr++;
                }
            }
            return sum;
        }

        public static unsafe int GetPixelSum(ref Bitmap srcImg)
        {
            if (srcImg.PixelFormat != PixelFormat.Format1bppIndexed)
            { return 0; }
            int sum = 0;
            int w = srcImg.Width;
            int h = srcImg.Height;
            ////////////////////////////////////////////////////////
            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed);

            ulong* ptr = (ulong*)srcData.Scan0.ToPointer();

            int y, x;
            for (y = 0; y < h; y++)
            {
                // Each row start is recomputed from Scan0, so stride padding is skipped; the
                // offset is computed in long.
                ptr = (ulong*)((byte*)srcData.Scan0.ToPointer() + (long)y * srcData.Stride);
                for (x = 0; x < w / 64; x++)
                {   // Hier zählt er die gesetzten Bits, PixelSum
                    sum += GetSum(*ptr);
                    ptr++;
                }
                byte* rest = (byte*)ptr;
                for (x = 0; x < w % 64; x++)
                {
                    // Leftover pixels are read most significant bit first: with width 70, six
                    // pixels remain, taken from bits 7 down to 2 of the byte after the last word.
                    sum += (rest[x >> 3] >> (7 - (x & 7))) & 1;
                }
            }
            srcImg.UnlockBits(srcData);
            return sum;
        }

        // Gibt die Anzahl der gesetzten Bits im Wert zurück.
        //         z.B. 4 Bit -> 1011
        //               Ergebnis 3, weil eine Stelle auf Null ist
        private static int GetSum(ulong Value)
        {
            ulong flag = 1;
            int r = 0;

            for (int i = 0; i < 64; i++)
            {
                r += (int)((Value >> i) & flag);
            }
            return r;
        }
    }
}
