/*
 * Produces a new 1-bit indexed bitmap whose pixel bits are the XOR of two equal-sized inputs, so a
 * bit ends up set only where exactly one input has it set. Apply locks both sources read-only and
 * the new output for writing. It processes each row from its Stride offset in 64-pixel UInt64
 * words plus leftover bytes, and raises Progress after each row.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
namespace ALRATO.IA.Binary
{
    public class XOR :IBinLogic, IProgressEvent
    {
        public event ProgressEventHandler Progress;
        /// <summary>
        /// Forwards its arguments to Progress as a ProgressEventArgs; nothing happens when no
        /// handler is attached.
        /// </summary>
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (this.Progress != null)
            {
                this.Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }
        public unsafe Bitmap Apply(Bitmap srcImg1, Bitmap srcImg2)
        {
            // A rejected input is returned as is rather than a new image: the first if it is not
            // 1bpp, then the second if it is not 1bpp, then the first when the sizes differ.
            if (srcImg1.PixelFormat != PixelFormat.Format1bppIndexed)
            {
                return srcImg1;
            }
            if (srcImg2.PixelFormat != PixelFormat.Format1bppIndexed)
            {
                return srcImg2;
            }

            int width = srcImg1.Width;
            int height = srcImg1.Height;

            if (width != srcImg2.Width || height != srcImg2.Height)
            {
                return srcImg1;
            }

            BitmapData src1Reader = srcImg1.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed);
            BitmapData src2Reader = srcImg2.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed);


            Bitmap outImg = new Bitmap(width, height, PixelFormat.Format1bppIndexed);
            BitmapData outReader = outImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);

            UInt64* Src1Ptr = (UInt64*)src1Reader.Scan0.ToPointer();
            UInt64* Src2Ptr = (UInt64*)src2Reader.Scan0.ToPointer();
            UInt64* OutPtr = (UInt64*)outReader.Scan0.ToPointer();
            for (int y = 0; y < height; y++)
            {
                // Rows are re-based from Scan0 because Stride is padded; width 200 uses 3 words
                // (24 bytes) plus 1 tail byte, but Stride is 28.
                Src1Ptr = (UInt64*)((byte*)src1Reader.Scan0.ToPointer() + y * src1Reader.Stride);
                Src2Ptr = (UInt64*)((byte*)src2Reader.Scan0.ToPointer() + y * src2Reader.Stride);
                OutPtr = (UInt64*)((byte*)outReader.Scan0.ToPointer() + y * outReader.Stride);
                // The loop works on 64 pixels at a time; the bytes of the last width % 64
                // pixels are combined one by one after it.
                for (int x = 0; x < width / 64; x++)
                {
                    (*OutPtr) = (*Src1Ptr) ^ (*Src2Ptr);
                    Src1Ptr++;
                    Src2Ptr++;
                    OutPtr++;
                }
                // Whole tail bytes are XORed, so padding bits past the last pixel in that byte are
                // combined too.
                for (int x = 0; x < (width % 64 + 7) / 8; x++)
                    ((byte*)OutPtr)[x] = (byte)(((byte*)Src1Ptr)[x] ^ ((byte*)Src2Ptr)[x]);
                OnProgress("Binary image -- XOR", "Binary - logical XOR", 0, height, y);
            }
            outImg.UnlockBits(outReader);
            srcImg1.UnlockBits(src1Reader);
            srcImg2.UnlockBits(src2Reader);

            return outImg;
        }

    }
}
