/*
 * Static helpers for GDI+ bitmaps: building and checking a grayscale palette, filling an 8bpp
 * image, converting to a supported format, and cloning with or without a format change.
 * GetGrayscaleImage pairs a new 8bpp bitmap with SetGrayscalePalette. MatchImageFormat uses
 * IsGrayscaleBmp and Clone.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System;

namespace ALRATO.IA
{
    /// <summary>
    /// Summary description for Image.
    /// </summary>
    public class Image
    {
        public static void SetGrayscalePalette(Bitmap srcImg)
        {
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                // Only 8bpp indexed images are handled; any other format throws ArgumentException.
                throw new ArgumentException();
            }

            // The Palette getter returns a copy, so entries are edited on the copy and assigned
            // back; without the assignment the bitmap would not change.
            ColorPalette cp = srcImg.Palette;
            for (int i=0;i<256;i++)
            {
                // Entry i becomes gray (i, i, i), so a pixel's index equals its brightness; e.g.
                // index 128 shows as mid gray.
                cp.Entries[i]=Color.FromArgb(i,i,i);
            }
            srcImg.Palette=cp;
        }

        public unsafe static void SetBackGroundColor(ref Bitmap srcImg, byte BackGroundColor)
		{
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                // Non-8bpp images are left untouched without an error.
                return;
            }

            int height = srcImg.Height;
            int width = srcImg.Width;
            
            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, srcImg.PixelFormat);
            // Padding bytes after each row are skipped so only pixel bytes are written.
            int srcOffset = srcData.Stride - width;
            
            byte* src = (byte*)srcData.Scan0.ToPointer();
			for (int y = 0; y < height; y++)
			{
				// Every pixel index is set to BackGroundColor, which is a palette index; its
				// colour depends on the palette.
				for (int x = 0; x < width; x++,src++)
				{
					*src=BackGroundColor;
				}
				src += srcOffset;
			}
            srcImg.UnlockBits(srcData);
        }

        public static Bitmap GetGrayscaleImage(int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            SetGrayscalePalette(bmp);
            return bmp;
        }

        public static void MatchImageFormat(ref Bitmap src)
        {
            // Formats other than 24bpp RGB and 8bpp indexed are redrawn into a 24bpp copy.
            if ((src.PixelFormat != PixelFormat.Format24bppRgb) &&
                (src.PixelFormat != PixelFormat.Format8bppIndexed) &&
                (!IsGrayscaleBmp(src)))
            {
                Bitmap tmp = src;
                src = Image.Clone(tmp, PixelFormat.Format24bppRgb);
                // The original is disposed and the caller's reference is replaced through ref, so
                // other references to the old bitmap must no longer be used.
                tmp.Dispose();
            }
        }

        public static bool IsGrayscaleBmp(Bitmap bmp)
        {
            bool b = false;
            if (bmp.PixelFormat==PixelFormat.Format8bppIndexed)
            {
                b = true;
                ColorPalette cp = bmp.Palette;
                Color c;
                for (int i=0;i<256;i++)
                {
                    c=cp.Entries[i];
                    // Any entry that is not exactly (i, i, i) makes the image non-grayscale; e.g.
                    // an 8bpp image with a colour palette returns false.
                    if ((c.R!=i)||(c.G!=i)||(c.B!=i))
                    {
                        b=false;
                        break;
                    }
                }
            }
            return b;
        }
        
        public static Bitmap Clone(Bitmap src,System.Drawing.Imaging.PixelFormat format)
        {
            //if the source data is already in the requested pixel format, just clone it
            if (src.PixelFormat == format)
                return Image.Clone(src);

            int width = src.Width;
            int height = src.Height;
            Bitmap tmp = new Bitmap(width, height, format);
            Graphics gs = Graphics.FromImage(tmp);
            // Redraws the source into the new bitmap through Graphics, letting GDI+ convert the
            // pixel format.
            gs.DrawImage(src, 0, 0, width, height);
            gs.Dispose();
            return tmp;
        }

        public static Bitmap Clone(Bitmap src)
        {
            //lock the complete bitmap
            int width = src.Width;
            int height = src.Height;
            BitmapData srcData = src.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, src.PixelFormat);

            //clone it
            Bitmap dst = new Bitmap(width, height, src.PixelFormat);
            BitmapData dstData = dst.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, dst.PixelFormat);
            // Copies height * Stride bytes, the pixel rows including padding; this relies on the
            // new bitmap's stride equalling the source's, since width and format match.
            Win32API.memcpy(dstData.Scan0, srcData.Scan0, height * srcData.Stride);

            dst.UnlockBits(dstData);
            src.UnlockBits(srcData);

            //copy the palette if it's an indexed image
            if ((src.PixelFormat == PixelFormat.Format1bppIndexed) ||
                (src.PixelFormat == PixelFormat.Format4bppIndexed) ||
                (src.PixelFormat == PixelFormat.Format8bppIndexed) ||
                (src.PixelFormat == PixelFormat.Indexed))
            {
                // Pixel data alone would lose the index-to-colour mapping, so palette entries are
                // copied into the palette copy and assigned back.
                ColorPalette scp = src.Palette;
                ColorPalette dcp = dst.Palette;
                for (int i = 0, len = scp.Entries.Length; i < len; i++)
                    dcp.Entries[i] = scp.Entries[i];
                dst.Palette = dcp;
            }
            return dst;
        }

    }
}
