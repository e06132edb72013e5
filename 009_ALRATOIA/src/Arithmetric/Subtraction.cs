/*
 * Subtracts one image from another pixel by pixel into a new bitmap, clamping negative results to
 * 0. Calc checks that both inputs share a pixel format and then dispatches to the 8bpp indexed or
 * the 24bpp RGB routine. Each routine returns the left bitmap when the sizes differ. Otherwise it
 * locks all three bitmaps and walks them with byte pointers in lock-step, row by row, skipping
 * each image's row padding, and unlocks before returning the result. A Progress event can be
 * raised through OnProgress.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Arithmetric
{
    public class Subtraction:IArithmetric, IProgressEvent
	{
        public event ProgressEventHandler Progress;
        /// <summary>
        /// Raises Progress only when a handler is attached; the null check keeps a call with no
        /// subscribers from throwing.
        /// </summary>
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (Progress != null)
            {
                Progress(this,new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        #region 24 bbp - substraction
        /// <summary>
        /// True Color images
        /// </summary>
        private unsafe Bitmap Substract24bpp(Bitmap imgLeft, Bitmap imgRight)
        {
            //images must be of same size
            if ((imgLeft.Height != imgRight.Height) || (imgLeft.Width != imgRight.Width))
            {
                // Mismatched sizes give back the left bitmap itself, the same instance the caller
                // passed in, not a copy.
                return imgLeft;
            }

            //image Width,Height
            int width = imgLeft.Width;
            int height = imgLeft.Height;

            //make out image
            Bitmap tempB = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            //lock source images
            BitmapData imgDataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            // Sources are locked read-only and the new target write-only; all three stay locked
            // until the unlock calls at the end.
            BitmapData imgDataRight = imgRight.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            //lock target image
            BitmapData imgDataTarget = tempB.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);

            //offset for scan line
            int scanline_left = imgDataLeft.Stride - width * 3;
            // Stride is the row length in bytes rounded up to a multiple of four, so this is the
            // padding after the width * 3 pixel bytes; e.g. width 5 gives 15 pixel bytes, stride
            // 16, padding 1.
            int scanline_right = imgDataRight.Stride - width * 3;
            int scanline_tar = imgDataTarget.Stride - width * 3;

            //pointer to images
            byte* imgPtr_left = (byte*)(imgDataLeft.Scan0.ToPointer());
            byte* imgPtr_right = (byte*)(imgDataRight.Scan0.ToPointer());
            byte* imgPtr_target = (byte*)(imgDataTarget.Scan0.ToPointer());

            // Differences are kept in int so negative results can be seen before narrowing to
            // byte.
            int block_r = 0;
            int block_g = 0;
            int block_b = 0;

            for (int y=0; y<height; y++)
            {            
				for (int x = 0; x < width; x++)
				{
                    //Subtraktion mit u < 0 => 0
                    block_r = *(imgPtr_left + 2) - *(imgPtr_right + 2);
				    // In Format24bppRgb memory each pixel is stored blue, green, red, so offset 2
				    // is red and offset 0 is blue.
				    block_g = *(imgPtr_left + 1) - *(imgPtr_right + 1);
				    // Each channel is clamped at 0 from below: left red 100 minus right red 150
				    // gives -50 and writes 0, while 200 minus 50 writes 150. No upper clamp is
				    // needed because the difference of two bytes never exceeds 255.
				    block_b = *(imgPtr_left + 0) - *(imgPtr_right + 0);

				    *(imgPtr_target + 2) = block_r < 0 ? (byte)0 : (byte)block_r;
				    *(imgPtr_target + 1) = block_g < 0 ? (byte)0 : (byte)block_g;
				    *(imgPtr_target + 0) = block_b < 0 ? (byte)0 : (byte)block_b;

				    // Steps one pixel, three bytes, forward in all three images together.
				    imgPtr_left += 3;
				    imgPtr_right += 3;
				    imgPtr_target += 3;
				}
				// After the last pixel of a row, skips each image's own padding so the pointers
				// land on the first pixel of the next row.
				imgPtr_left += scanline_left;
				imgPtr_right += scanline_right;
				imgPtr_target += scanline_tar;
            }//end for y

            //unlock images
            imgLeft.UnlockBits(imgDataLeft);
            imgRight.UnlockBits(imgDataRight);
            tempB.UnlockBits(imgDataTarget);
            
            // The result is a new bitmap; neither input's pixels are written.
            return tempB;
        }//end *Substract24bpp*

        #endregion

        #region 8 bbp - substraction
        /// <summary>
        /// Grayscale images
        /// </summary>
        private unsafe Bitmap Substract8bpp(Bitmap imgLeft, Bitmap imgRight)
        {
            IConvert from24to8 = new Convert.From24to8(0.299f/*r*/, 0.587f/*g*/, 0.114f/*b*/);

            //images must be of same size
            if ((imgLeft.Height != imgRight.Height) || (imgLeft.Width != imgRight.Width))
            {
                return imgLeft;
            }

            //in grayscale 8 bpp transformieren (fuer die Quelle)
            if (imgLeft.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                // An input that is not 8bpp indexed is replaced by a grayscale 8bpp conversion, so
                // the locks below always request the image's own format.
                imgLeft = from24to8.Set(imgLeft);
                
            }
            //in grayscale 8 bpp transformieren (fuer das Ziel)
            if (imgRight.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                imgRight = from24to8.Set(imgRight);
            }
            //image Width,Height
            int width = imgLeft.Width;
            int height = imgLeft.Height;

            //make out image
            Bitmap tempB = Image.GetGrayscaleImage(width, height);
            // The target takes the left image's palette, so result indices show with the same
            // colours as the left input.
            tempB.Palette = imgLeft.Palette;

            //lock source and target images
            BitmapData imgDataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData imgDataRight = imgRight.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData imgDataTarget = tempB.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

            //offset for scan line
            int scanline_left = imgDataLeft.Stride - width;
            // With one byte per pixel, the padding is Stride minus width.
            int scanline_right = imgDataRight.Stride - width;
            int scanline_tar = imgDataTarget.Stride - width;

            //pointer to images
            byte* imgPtr_left = (byte*)(imgDataLeft.Scan0.ToPointer());
            byte* imgPtr_right = (byte*)(imgDataRight.Scan0.ToPointer());
            byte* imgPtr_target = (byte*)(imgDataTarget.Scan0.ToPointer());

            int block;

            for (int y=0; y<height; y++)
            {            
                // Per pixel, the index difference is clamped at 0; e.g. 30 minus 80 writes 0, and
                // 80 minus 30 writes 50.
                for (int x=0; x<width; x++)
                {
                    //Subtraktion
                    block = *imgPtr_left - *imgPtr_right;

                    *imgPtr_target = block < 0 ? (byte)0 : (byte)block;

                    imgPtr_left += 1;
                    imgPtr_right += 1;
                    imgPtr_target += 1;
                }
                imgPtr_left += scanline_left;
                imgPtr_right += scanline_right;
                imgPtr_target += scanline_tar;
            }//end for y

            // Unlocks in the same three-bitmap set that was locked above; the result is usable
            // only after its own unlock.
            imgLeft.UnlockBits(imgDataLeft);
            imgRight.UnlockBits(imgDataRight);
            tempB.UnlockBits(imgDataTarget);

            return tempB;
        }//end *Substract8*
        #endregion

        #region IArithmetric
        /// <param name="imgLeft">minus-image:= result</param>
        /// <param name="imgRight">subtraktions-image</param>
        public Bitmap Calc(Bitmap imgLeft, Bitmap imgRight)
        {
            //gleiches Pixelformat der Bilder
            if (imgLeft.PixelFormat != imgRight.PixelFormat)
            {
                // Inputs with different pixel formats are not subtracted; the left bitmap itself
                // comes back.
                return imgLeft;
            }

            //PixelFormat of images
            PixelFormat format = imgLeft.PixelFormat;

            //8 bbp - Transformation
            if (format == PixelFormat.Format8bppIndexed)
            {
                return Substract8bpp(imgLeft, imgRight);
            }

            //24 bbp - Transformation
            if (format == PixelFormat.Format24bppRgb)
            {
                // Only 8bpp indexed and 24bpp RGB are subtracted; any other shared format falls
                // through and returns the left bitmap itself.
                return Substract24bpp(imgLeft, imgRight);
            }

            //Image not changed
            return imgLeft;
        }//end for *Calc*
        public void Insert(ref Bitmap imgLeft, Bitmap imgRight)
        {
            //use Calc for subtraction
        }//end for *Insert*
        #endregion
    }//end for class
}//end for namespace
