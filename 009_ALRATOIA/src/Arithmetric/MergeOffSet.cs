/*
 * Merges a smaller bitmap into one cell of a larger one by taking the larger byte at each
 * position. The cell's top-left corner is imgXField × (right width + imgRightXOffset), imgYField ×
 * (right height + imgRightYOffset). Calc returns a new bitmap: for 8bpp it copies the left image
 * and merges the cell, while for 24bpp it ignores the cell fields and needs equal sizes. Insert
 * instead writes the merge straight into imgLeft's pixels, skipping an overlap band of |offset|
 * columns or rows whenever the cell index along that axis is not zero. When formats differ, or the
 * sizes or cell do not fit, imgLeft is returned or left untouched.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Arithmetric
{
    public class MergeOffSet : IArithmetric, IProgressEvent
    {
        /// <summary>
        /// These are the spacing between neighbouring cells. Negative values make cells overlap by
        /// that many pixels, and positive values leave a gap.
        /// </summary>
        private int imgRightXOffset;
        private int imgRightYOffset;
        /// <summary>
        /// Zero-based cell column and row of the placement. The same values are used by every call
        /// on this instance.
        /// </summary>
        private int imgXField;
        private int imgYField;

        public event ProgressEventHandler Progress;

        /// <summary>
        /// Raises Progress through a local copy of the delegate, as in Merge.
        /// </summary>
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            ProgressEventHandler progress = this.Progress;
            if (progress != null)
            {
                progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        /// <summary>
        /// Arguments are stored as given and nothing is checked here; each merge method validates
        /// the resulting cell against the actual image sizes. Example: (2, 1, -10, -5) with a
        /// 100×80 right image places the cell at x 180, y 75.
        /// </summary>
        public MergeOffSet(int imgXField, int imgYField, int imgRightXOffset, int imgRightYOffset)
        {
            this.imgRightXOffset = imgRightXOffset;
            this.imgRightYOffset = imgRightYOffset;
            this.imgXField = imgXField;
            this.imgYField = imgYField;
        }

        /// <summary>
        /// Ignores the cell fields and behaves like Merge.Merge24bpp. Both images must be the same
        /// size, and each output byte is the larger of the two.
        /// </summary>
        private unsafe Bitmap Merge24bppOS(Bitmap imgLeft, Bitmap imgRight)
        {
            if ((imgLeft.Height != imgRight.Height) || (imgLeft.Width != imgRight.Width))
            {
                return imgLeft;
            }
            int width = imgLeft.Width;
            int height = imgLeft.Height;
            Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData dataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData dataRight = imgRight.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData dataResult = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            int offsetLeft = dataLeft.Stride - (width * 3);
            int offsetRight = dataRight.Stride - (width * 3);
            int offsetResult = dataResult.Stride - (width * 3);
            byte* ptrLeft = (byte*) dataLeft.Scan0.ToPointer();
            byte* ptrRight = (byte*) dataRight.Scan0.ToPointer();
            byte* ptrResult = (byte*) dataResult.Scan0.ToPointer();
            for (int i = 0; i < height; i++)
            {
                int x = 0;
                while (x < width)
                {
                    ptrResult[2] = (ptrLeft[2] > ptrRight[2]) ? ptrLeft[2] : ptrRight[2];
                    ptrResult[1] = (ptrLeft[1] > ptrRight[1]) ? ptrLeft[1] : ptrRight[1];
                    ptrResult[0] = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                    x++;
                    ptrLeft += 3;
                    ptrRight += 3;
                    ptrResult += 3;
                }
                ptrLeft += offsetLeft;
                ptrRight += offsetRight;
                ptrResult += offsetResult;
            }
            imgLeft.UnlockBits(dataLeft);
            imgRight.UnlockBits(dataRight);
            image.UnlockBits(dataResult);
            return image;
        }

        /// <summary>
        /// The right image must fit within the left one, and the placed cell must stay inside the
        /// left image, otherwise imgLeft is returned.
        /// </summary>
        private unsafe Bitmap Merge8bppOS(Bitmap imgLeft, Bitmap imgRight)
        {
            if ((imgLeft.Height < imgRight.Height) || (imgLeft.Width < imgRight.Width))
            {
                return imgLeft;
            }
            int width = imgLeft.Width;
            int height = imgLeft.Height;
            int rightWidth = imgRight.Width;
            int rightHeight = imgRight.Height;
            // Cell origin in pixels. Example: a 100×80 right image with fields (1, 1) and offsets
            // (-10, -5) gives startX 90 and startY 75. With a 300×200 left image the cell ends at
            // 190 and 155, inside both limits.
            int startX = this.imgXField * (rightWidth + this.imgRightXOffset);
            int startY = this.imgYField * (rightHeight + this.imgRightYOffset);
            if ((startX < 0) || (startY < 0) || ((startX + rightWidth) > width) || ((startY + rightHeight) > height))
            {
                return imgLeft;
            }
            // The output is a fresh 8bpp bitmap from Image.GetGrayscaleImage. The left image is
            // copied into it outside the cell, so imgLeft itself is not modified.
            Bitmap grayscaleImage = Image.GetGrayscaleImage(width, height);
            BitmapData dataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData dataRight = imgRight.LockBits(new Rectangle(0, 0, rightWidth, rightHeight), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData dataResult = grayscaleImage.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            int offsetLeft = dataLeft.Stride - width;
            int offsetRight = dataRight.Stride - rightWidth;
            // Strides are handled per image because the right image can be narrower, so each
            // pointer skips its own padding.
            int offsetResult = dataResult.Stride - width;
            int x = 0;
            byte* ptrLeft = (byte*) dataLeft.Scan0.ToPointer();
            byte* ptrRight = (byte*) dataRight.Scan0.ToPointer();
            byte* ptrResult = (byte*) dataResult.Scan0.ToPointer();
            // Phase one copies every row above the cell unchanged; in the example above these are
            // rows 0 to 74.
            for (int i = 0; i < startY; i++)
            {
                x = 0;
                while (x < width)
                {
                    ptrResult[0] = ptrLeft[0];
                    x++;
                    ptrLeft++;
                    ptrResult++;
                }
                ptrLeft += offsetLeft;
                ptrResult += offsetResult;
                // ptrRight also moves on rows it never reads, so it is set back to the start of
                // the right image when the cell begins.
                ptrRight += offsetRight;
            }
            ptrRight = (byte*) dataRight.Scan0.ToPointer();
            // Phase two covers the rows of the cell. Left bytes before startX are copied, the next
            // rightWidth bytes take the maximum with the right image, and the rest of the row is
            // copied. ptrRight advances only in the middle part plus its own padding.
            for (int j = startY; j < (rightHeight + startY); j++)
            {
                x = 0;
                while (x < startX)
                {
                    ptrResult[0] = ptrLeft[0];
                    x++;
                    ptrLeft++;
                    ptrResult++;
                }
                for (x = startX; x < (rightWidth + startX); x++)
                {
                    ptrResult[0] = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                    ptrLeft++;
                    ptrRight++;
                    ptrResult++;
                }
                for (x = rightWidth + startX; x < width; x++)
                {
                    ptrResult[0] = ptrLeft[0];
                    ptrLeft++;
                    ptrResult++;
                }
                ptrLeft += offsetLeft;
                ptrResult += offsetResult;
                ptrRight += offsetRight;
            }
            // Phase three copies the rows below the cell; ptrRight is no longer read.
            for (int k = rightHeight + startY; k < height; k++)
            {
                for (x = 0; x < width; x++)
                {
                    ptrResult[0] = ptrLeft[0];
                    ptrLeft++;
                    ptrResult++;
                }
                ptrLeft += offsetLeft;
                ptrResult += offsetResult;
            }
            imgLeft.UnlockBits(dataLeft);
            imgRight.UnlockBits(dataRight);
            grayscaleImage.UnlockBits(dataResult);
            return grayscaleImage;
        }

        /// <summary>
        /// Writes the merge directly into imgLeft's pixels and allocates no new bitmap. The same
        /// size and cell checks as Merge8bppOS apply, but a failed check returns silently, so a
        /// caller cannot tell a skipped merge from a completed one.
        /// </summary>
        private unsafe void Merge8bppOSRef(ref Bitmap imgLeft, Bitmap imgRight)
        {
            if ((imgLeft.Height < imgRight.Height) || (imgLeft.Width < imgRight.Width))
            {
                return;
            }
            int width = imgLeft.Width;
            int height = imgLeft.Height;
            int rightWidth = imgRight.Width;
            int rightHeight = imgRight.Height;
            int startX = this.imgXField * (rightWidth + this.imgRightXOffset);
            int startY = this.imgYField * (rightHeight + this.imgRightYOffset);
            if ((startX < 0) || (startY < 0) || ((startX + rightWidth) > width) || ((startY + rightHeight) > height))
            {
                return;
            }
            // imgRight is given imgLeft's palette before locking, so the caller's right bitmap is
            // changed as a side effect. The bytes compared below are palette indices either way.
            imgRight.Palette = imgLeft.Palette;
            BitmapData dataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
            BitmapData dataRight = imgRight.LockBits(new Rectangle(0, 0, rightWidth, rightHeight), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            int offsetLeft = dataLeft.Stride - width;
            int offsetRight = dataRight.Stride - rightWidth;
            int x = 0;
            byte* ptrLeft = (byte*) dataLeft.Scan0.ToPointer();
            byte* ptrRight = (byte*) dataRight.Scan0.ToPointer();
            // Four placements follow, chosen by whether each cell index is zero. A zero index
            // means the origin along that axis is 0 and the whole extent is merged. A nonzero
            // index skips the first |offset| columns or rows of the right image, which is the band
            // that overlaps the neighbouring cell when the offset is negative.
            if ((this.imgXField == 0) && (this.imgYField == 0))
            {
                // For cell (0, 0), startX and startY are both 0, so the right image is merged over
                // the top-left corner of imgLeft.
                for (int i = 0; i < rightHeight; i++)
                {
                    ptrLeft += startX;
                    x = 0;
                    while (x < rightWidth)
                    {
                        *ptrLeft = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                        x++;
                        ptrLeft++;
                        ptrRight++;
                    }
                    // After the cell, the pointer jumps past the rest of the row and its padding.
                    // Per row, ptrLeft moves startX + rightWidth + (width − rightWidth − startX) +
                    // offsetLeft bytes, which is exactly one stride.
                    ptrLeft += width - rightWidth - startX;
                    ptrLeft += offsetLeft;
                    ptrRight += offsetRight;
                }
            }
            else if ((this.imgXField != 0) && (this.imgYField == 0))
            {
                for (int j = 0; j < rightHeight; j++)
                {
                    // Example: rightWidth 100, offset -10 and field 2 give startX 180. Merging
                    // starts at left column 190 with right column 10 and covers 90 pixels, leaving
                    // columns 180 to 189 as they were.
                    ptrLeft += startX + Math.Abs(this.imgRightXOffset);
                    ptrRight += Math.Abs(this.imgRightXOffset);
                    x = 0;
                    while (x < (rightWidth - Math.Abs(this.imgRightXOffset)))
                    {
                        *ptrLeft = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                        x++;
                        ptrLeft++;
                        ptrRight++;
                    }
                    ptrLeft += width - rightWidth - startX;
                    ptrLeft += offsetLeft;
                    ptrRight += offsetRight;
                }
            }
            else if ((this.imgXField == 0) && (this.imgYField != 0))
            {
                // This skips whole rows: width + offsetLeft is one left stride, so the pointer
                // lands on row startY + |imgRightYOffset|, and ptrRight starts |imgRightYOffset|
                // rows down. With startY 75 and offset -5, the merge covers left rows 80 to 154
                // from right rows 5 to 79.
                ptrLeft += (Math.Abs(this.imgRightYOffset) + startY) * (width + offsetLeft);
                ptrRight += Math.Abs(this.imgRightYOffset) * (rightWidth + offsetRight);
                for (int k = 0; k < (rightHeight - Math.Abs(this.imgRightYOffset)); k++)
                {
                    ptrLeft += startX;
                    x = 0;
                    while (x < rightWidth)
                    {
                        *ptrLeft = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                        x++;
                        ptrLeft++;
                        ptrRight++;
                    }
                    ptrLeft += width - rightWidth - startX;
                    ptrLeft += offsetLeft;
                    ptrRight += offsetRight;
                }
            }
            else if ((this.imgXField != 0) && (this.imgYField != 0))
            {
                // When both indices are nonzero, the top |imgRightYOffset| rows and the left
                // |imgRightXOffset| columns of the right image are skipped together, combining the
                // two cases above.
                ptrLeft += (Math.Abs(this.imgRightYOffset) + startY) * (width + offsetLeft);
                ptrRight += Math.Abs(this.imgRightYOffset) * (rightWidth + offsetRight);
                for (int m = 0; m < (rightHeight - Math.Abs(this.imgRightYOffset)); m++)
                {
                    ptrLeft += startX + Math.Abs(this.imgRightXOffset);
                    ptrRight += Math.Abs(this.imgRightXOffset);
                    x = 0;
                    while (x < (rightWidth - Math.Abs(this.imgRightXOffset)))
                    {
                        *ptrLeft = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                        x++;
                        ptrLeft++;
                        ptrRight++;
                    }
                    ptrLeft += width - rightWidth - startX;
                    ptrLeft += offsetLeft;
                    ptrRight += offsetRight;
                }
            }
            imgLeft.UnlockBits(dataLeft);
            imgRight.UnlockBits(dataRight);
        }

        /// <summary>
        /// Uses the same four placements as Merge8bppOSRef on three bytes per pixel, with every
        /// column count scaled by 3 and the maximum taken per channel. The palette is not touched.
        /// </summary>
        private unsafe void Merge24bppOSRef(ref Bitmap imgLeft, Bitmap imgRight)
        {
            if ((imgLeft.Height < imgRight.Height) || (imgLeft.Width < imgRight.Width))
            {
                return;
            }
            int width = imgLeft.Width;
            int height = imgLeft.Height;
            int rightWidth = imgRight.Width;
            int rightHeight = imgRight.Height;
            int startX = this.imgXField * (rightWidth + this.imgRightXOffset);
            int startY = this.imgYField * (rightHeight + this.imgRightYOffset);
            if ((startX < 0) || (startY < 0) || ((startX + rightWidth) > width) || ((startY + rightHeight) > height))
            {
                return;
            }
            BitmapData dataLeft = imgLeft.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData dataRight = imgRight.LockBits(new Rectangle(0, 0, rightWidth, rightHeight), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            // Padding per row. (width*3) + offsetLeft is one stride and is used below to skip
            // whole rows.
            int offsetLeft = dataLeft.Stride - (width * 3);
            int offsetRight = dataRight.Stride - (rightWidth * 3);
            int x = 0;
            byte* ptrLeft = (byte*) dataLeft.Scan0.ToPointer();
            byte* ptrRight = (byte*) dataRight.Scan0.ToPointer();
            if ((this.imgXField == 0) && (this.imgYField == 0))
            {
                for (int i = 0; i < rightHeight; i++)
                {
                    ptrLeft += startX * 3;
                    for (x = 0; x < rightWidth; x++)
                    {
                        ptrLeft[2] = (ptrLeft[2] > ptrRight[2]) ? ptrLeft[2] : ptrRight[2];
                        ptrLeft[1] = (ptrLeft[1] > ptrRight[1]) ? ptrLeft[1] : ptrRight[1];
                        ptrLeft[0] = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                        ptrLeft += 3;
                        ptrRight += 3;
                    }
                    ptrLeft += (width - rightWidth - startX) * 3;
                    ptrLeft += offsetLeft;
                    ptrRight += offsetRight;
                }
            }
            else if ((this.imgXField != 0) && (this.imgYField == 0))
            {
                for (int j = 0; j < rightHeight; j++)
                {
                    // Example: startX 180 with offset -10 moves ptrLeft (180 + 10) × 3 = 570 bytes
                    // into the row, and moves ptrRight 30 bytes.
                    ptrLeft += (startX + Math.Abs(this.imgRightXOffset)) * 3;
                    ptrRight += Math.Abs(this.imgRightXOffset) * 3;
                    for (x = 0; x < (rightWidth - Math.Abs(this.imgRightXOffset)); x++)
                    {
                        ptrLeft[2] = (ptrLeft[2] > ptrRight[2]) ? ptrLeft[2] : ptrRight[2];
                        ptrLeft[1] = (ptrLeft[1] > ptrRight[1]) ? ptrLeft[1] : ptrRight[1];
                        ptrLeft[0] = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                        ptrLeft += 3;
                        ptrRight += 3;
                    }
                    ptrLeft += (width - rightWidth - startX) * 3;
                    ptrLeft += offsetLeft;
                    ptrRight += offsetRight;
                }
            }
            else if ((this.imgXField == 0) && (this.imgYField != 0))
            {
                // The row skip is in bytes: startY + |imgRightYOffset| rows of width*3 +
                // offsetLeft bytes each.
                ptrLeft += (Math.Abs(this.imgRightYOffset) + startY) * ((width * 3) + offsetLeft);
                ptrRight += Math.Abs(this.imgRightYOffset) * ((rightWidth * 3) + offsetRight);
                for (int k = 0; k < (rightHeight - Math.Abs(this.imgRightYOffset)); k++)
                {
                    ptrLeft += startX * 3;
                    for (x = 0; x < rightWidth; x++)
                    {
                        ptrLeft[2] = (ptrLeft[2] > ptrRight[2]) ? ptrLeft[2] : ptrRight[2];
                        ptrLeft[1] = (ptrLeft[1] > ptrRight[1]) ? ptrLeft[1] : ptrRight[1];
                        ptrLeft[0] = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                        ptrLeft += 3;
                        ptrRight += 3;
                    }
                    ptrLeft += (width - rightWidth - startX) * 3;
                    ptrLeft += offsetLeft;
                    ptrRight += offsetRight;
                }
            }
            else if ((this.imgXField != 0) && (this.imgYField != 0))
            {
                ptrLeft += (Math.Abs(this.imgRightYOffset) + startY) * ((width * 3) + offsetLeft);
                ptrRight += Math.Abs(this.imgRightYOffset) * ((rightWidth * 3) + offsetRight);
                for (int m = 0; m < (rightHeight - Math.Abs(this.imgRightYOffset)); m++)
                {
                    ptrLeft += (startX + Math.Abs(this.imgRightXOffset)) * 3;
                    ptrRight += Math.Abs(this.imgRightXOffset) * 3;
                    for (x = 0; x < (rightWidth - Math.Abs(this.imgRightXOffset)); x++)
                    {
                        ptrLeft[2] = (ptrLeft[2] > ptrRight[2]) ? ptrLeft[2] : ptrRight[2];
                        ptrLeft[1] = (ptrLeft[1] > ptrRight[1]) ? ptrLeft[1] : ptrRight[1];
                        ptrLeft[0] = (ptrLeft[0] > ptrRight[0]) ? ptrLeft[0] : ptrRight[0];
                        ptrLeft += 3;
                        ptrRight += 3;
                    }
                    ptrLeft += (width - rightWidth - startX) * 3;
                    ptrLeft += offsetLeft;
                    ptrRight += offsetRight;
                }
            }
            imgLeft.UnlockBits(dataLeft);
            imgRight.UnlockBits(dataRight);
        }

        /// <summary>
        /// Formats must match exactly. For formats other than 8bpp indexed and 24bpp RGB, imgLeft
        /// is returned unchanged.
        /// </summary>
        public Bitmap Calc(Bitmap imgLeft, Bitmap imgRight)
        {
            if (imgLeft.PixelFormat != imgRight.PixelFormat)
            {
                return imgLeft;
            }
            PixelFormat pixelFormat = imgLeft.PixelFormat;
            if (pixelFormat == PixelFormat.Format8bppIndexed)
            {
                return this.Merge8bppOS(imgLeft, imgRight);
            }
            if (pixelFormat == PixelFormat.Format24bppRgb)
            {
                return this.Merge24bppOS(imgLeft, imgRight);
            }
            return imgLeft;
        }

        /// <summary>
        /// In-place counterpart of Calc: imgLeft keeps referring to the same bitmap and only its
        /// pixels change. Mismatched or unsupported formats leave it as it is.
        /// </summary>
        public void Insert(ref Bitmap imgLeft, Bitmap imgRight)
        {
            if (imgLeft.PixelFormat != imgRight.PixelFormat)
            {
                return;
            }
            switch (imgLeft.PixelFormat)
            {
                case PixelFormat.Format8bppIndexed:
                    this.Merge8bppOSRef(ref imgLeft, imgRight);
                    break;

                case PixelFormat.Format24bppRgb:
                    this.Merge24bppOSRef(ref imgLeft, imgRight);
                    return;
            }
        }
    }
}
