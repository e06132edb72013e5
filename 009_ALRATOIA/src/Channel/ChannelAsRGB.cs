/*
 * Works on single colour channels of 24bpp RGB images. Set builds a new image that takes one
 * channel from an insert image and the other two from the source. Get builds a new image that
 * keeps one source channel and sets the other two to zero. Both lock their inputs read-only, walk
 * all pixels with byte pointers in lock-step, and unlock before returning the new bitmap.
 * Unsupported input gives back the source bitmap itself.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Channel
{
    public unsafe class ChannelAsRGB : IChannel
    {
        public Bitmap Set(Bitmap srcImg, Bitmap insertIm, FSColor Channel)
        {
            PixelFormat src_format = srcImg.PixelFormat;
            PixelFormat ins_format = insertIm.PixelFormat;

            //operation only support for true color image
            if (src_format != PixelFormat.Format24bppRgb)
            {
                // A source that is not 24bpp RGB is returned unchanged, the same instance.
                return srcImg;
            }

            if (ins_format != PixelFormat.Format24bppRgb)
            {
                return srcImg;
            }

            // The insert image must match the source size exactly, because both are walked with
            // the source's width and height.
            if ((srcImg.Height!=insertIm.Height)||(srcImg.Width!=insertIm.Width))
            {
                return srcImg;
            }

            //image Width,Height
            int width = srcImg.Width;
            int height = srcImg.Height;

            //lock source image
            BitmapData imgData_s = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            //lock insert image
            BitmapData imgData_i = insertIm.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            
            //make out 24bppRgb format bitmap
            Bitmap tempB = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            //lock out image
            BitmapData imgData_t = tempB.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            //offset for scan line
            int scanline_src = imgData_s.Stride - width * 3;
            // Each image skips its own row padding, Stride minus width * 3, since the strides are
            // taken per image.
            int scanline_ins = imgData_i.Stride - width * 3;
            int scanline_targ = imgData_t.Stride - width * 3;

            //pointer to img
            byte* imgPtr_src = (byte*)(imgData_s.Scan0.ToPointer());
            byte* imgPtr_ins = (byte*)(imgData_i.Scan0.ToPointer());
            byte* imgPtr_targ = (byte*)(imgData_t.Scan0.ToPointer());

            for (int y = 0; y < height; y++)
			{
                for (int x = 0; x < width; x++)
                {
                    // Pixel bytes are blue, green, red, so red is offset 2. With source (B10, G20,
                    // R30), insert (B1, G2, R3) and Red selected, the target gets (B10, G20, R3).
                    if (Channel==FSColor.Red)
                    {
                        //Insert this source channel
                        *(imgPtr_targ+2)=*(imgPtr_ins+2);
                        //the other channels from sorce
                        *(imgPtr_targ+1)=*(imgPtr_src+1);
                        *(imgPtr_targ+0)=*(imgPtr_src+0);
                    }

                    // Green is offset 1; the insert's green replaces the source's, while red and
                    // blue come from the source.
                    if (Channel==FSColor.Green)
                    {
                        //Insert this source channel
                        *(imgPtr_targ+1)=*(imgPtr_ins+1);
                        //the other channels from sorce
                        *(imgPtr_targ+2)=*(imgPtr_src+2);
                        *(imgPtr_targ+0)=*(imgPtr_src+0);
                    }

                    // Blue is offset 0; only the insert's blue is taken.
                    if (Channel==FSColor.Blue)
                    {
                        //Insert this source channel
                        *(imgPtr_targ+0)=*(imgPtr_ins+0);
                        //the other channels from sorce
                        *(imgPtr_targ+1)=*(imgPtr_src+1);
                        *(imgPtr_targ+2)=*(imgPtr_src+2);
                    }
                    
                    // Steps one three-byte pixel in all three images together.
                    imgPtr_src += 3;
                    imgPtr_ins += 3;
                    imgPtr_targ += 3;
                }
                // Skips each image's padding so the pointers reach the next row's first pixel.
                imgPtr_src += scanline_src;
                imgPtr_ins += scanline_ins;
                imgPtr_targ += scanline_targ;
            }//end for y

            //unlock out 24bppRgb image
            tempB.UnlockBits(imgData_t);

            //unlock 24bppRgb image
            srcImg.UnlockBits(imgData_s);
            insertIm.UnlockBits(imgData_i);

            // The result is a new bitmap; neither input's pixels are written.
            return tempB;
        }

        public Bitmap Get(Bitmap srcImg, FSColor Channel)
        {
            PixelFormat src_format = srcImg.PixelFormat;

            //operation only support for true color image
            if (src_format != PixelFormat.Format24bppRgb)
            {
                // A source that is not 24bpp RGB is returned unchanged, the same instance.
                return srcImg;
            }

            //image Width,Height
            int width = srcImg.Width;
            int height = srcImg.Height;

            //lock source image
            BitmapData srcImgData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
   
            //make out 24bppRgb format bitmap
            Bitmap tempB = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            //lock out image
            BitmapData tmpImgData = tempB.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            //offset for scan line
            int scanline_src = srcImgData.Stride - width * 3;
            int scanline_targ = tmpImgData.Stride - width * 3;

            //pointer to img
            byte* imgPtr_src = (byte*)(srcImgData.Scan0.ToPointer());
            byte* imgPtr_targ = (byte*)(tmpImgData.Scan0.ToPointer());

            for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
                    // With source (B10, G20, R30) and Red selected, the target gets (B0, G0, R30),
                    // leaving a red-only image.
                    if (Channel==FSColor.Red)
                    {
                        //Insert this source channel
                        *(imgPtr_targ+2)=*(imgPtr_src+2);
                        //the other channels from sorce = 0
                        *(sbyte*)(imgPtr_targ+1)=0;
                        *(sbyte*)(imgPtr_targ+0)=0;
                    }

                    if (Channel==FSColor.Green)
                    {
                        //Insert this source channel
                        *(sbyte*)(imgPtr_targ+2)=0;
                        *(imgPtr_targ+1)=*(imgPtr_src+1);
                        //the other channels from sorce = 0
                        *(sbyte*)(imgPtr_targ+0)=0;
                    }

                    if (Channel==FSColor.Blue)
                    {
                        //Insert this source channel
                        *(sbyte*)(imgPtr_targ+2)=0;
                        *(sbyte*)(imgPtr_targ+1)=0;
                        *(imgPtr_targ+0)=*(imgPtr_src+0);
                    }
					
					imgPtr_src += 3;
					imgPtr_targ += 3;
				}
				// Skips the padding of source and target separately, as their strides are read per
				// image.
				imgPtr_src += scanline_src;
				imgPtr_targ += scanline_targ;
			}//end for y

            //unlock out 24bppRgb image
            tempB.UnlockBits(tmpImgData);

            //unlock 24bppRgb image
            srcImg.UnlockBits(srcImgData);

            // Returns the new single-channel bitmap; the source is left as it was.
            return tempB;
        }
    }//for class
}//end for namespace
