/*
 * Shifts a 1bpp image to the right by reusing a vertical row copy. The clone is turned a quarter
 * turn, its 64-bit words are copied into a new bitmap starting countOfPixel rows further down, and
 * the result is turned back. A clockwise turn maps column x to row x, so moving rows down moves
 * columns right.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using ALRATO.IA.Forms.MessageBox;

namespace ALRATO.IA.Binary
{
    public class ShiftRight : IBinary, IProgressEvent
    {
        int countOfPixel;
        public event ProgressEventHandler Progress;
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (this.Progress != null)
            {
                this.Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        public ShiftRight(int countOfPixel)
        {
            this.countOfPixel = countOfPixel;
        }

        /// <summary>
        /// Moves the image countOfPixel pixels to the right: rows of a 90-degree-rotated clone are copied
        /// countOfPixel rows further on, then the result is rotated back.
        /// </summary>
        public unsafe Bitmap Apply(Bitmap _srcImg)
        {
            if (_srcImg.PixelFormat != PixelFormat.Format1bppIndexed)
            {
                return _srcImg;
            }
            // Working on a clone keeps the rotation below from touching the caller's bitmap.
            Bitmap srcImg = (Bitmap)_srcImg.Clone();
            
            int width = srcImg.Width;
            int height = srcImg.Height;

            IMessageBox notifMessage;
            // When the width is a multiple of 64, each 1bpp row fills whole 64-bit words with no
            // padding, so the pointers can run straight through all rows. A 512x300 image gets the
            // message instead.
            if(width % 64 > 0 || height % 64 > 0)
            {
                notifMessage = new ALRATO.IA.Forms.MessageBox.frmInfoMessageBox();
                notifMessage.Show("Information - ShiftRight Operation", "I can not use this image for shifting! Reason: The size of the image is not 64^n! Try to use a 512x512 pixel image or a 256x256 pixel image.");
                return srcImg;
            }
            srcImg.RotateFlip(RotateFlipType.Rotate90FlipNone);
            // The turn swaps the sides: a 512x256 image becomes 256 wide and 512 tall, and both
            // sides stay multiples of 64.
            width = srcImg.Width;
            height = srcImg.Height;
            
            BitmapData srcReader = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed);
            Bitmap outImg = new Bitmap(width, height, PixelFormat.Format1bppIndexed);
            BitmapData outReader = outImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);
            // This is the word offset of the first written output row. For a rotated width of 256
            // and countOfPixel 5, it is 4*5 = 20 words.
            UInt64 nextShiftPix = ((UInt64)width/ 64)*((UInt64)countOfPixel);
            UInt64* SrcPtr = (UInt64*)srcReader.Scan0.ToPointer();
            UInt64* OutPtr = (UInt64*)outReader.Scan0.ToPointer() + (nextShiftPix);
            // The first countOfPixel rows of the output are never written, so they keep the new
            // bitmap's initial contents.
            for (int y = 0; y < height - countOfPixel; y++)
            {
                for (int x = 0; x < width/64; x++)
                {
                    (*OutPtr) = (*SrcPtr);
                    SrcPtr++; 
                    OutPtr++;
                }
                OnProgress("Binary image -- Shift right", "Binary - shift image right", 0, height, y);
            }
            outImg.UnlockBits(outReader);
            srcImg.UnlockBits(srcReader);
            // Turning a quarter turn counterclockwise, after the bits are unlocked, restores the
            // original orientation and size.
            outImg.RotateFlip(RotateFlipType.Rotate270FlipNone);
            return outImg;
        }
    }
}
