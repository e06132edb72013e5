/*
 * Performs grayscale dilation: each output pixel takes the largest source value among the
 * neighbours picked by the nonzero entries of a square, odd-sized structuring element centred on
 * it. Set converts non-8bpp input with From24to8 and reads it through LockBits pointers. It writes
 * a new 8bpp bitmap carrying the source palette and leaves the input bitmap unmodified.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
namespace ALRATO.IA.Morphology
{
    public class Dilatation : IMorphology
    {
        /// <summary>
        /// The default element is the full 3x3 square, so each pixel takes the maximum of itself
        /// and its eight neighbours.
        /// </summary>
        private byte[,] se = new byte[,] { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
        private int       size = 3;
        public Dilatation() { }
        public Dilatation(byte[,] se)
        {
            int tmp = se.GetLength(0);
            // The element must be square, odd-sized and between 3 and 25 so that it has a centre.
            // A 4x4 or 3x5 array throws ArgumentException. The array is kept by reference, not
            // copied.
            if ((tmp != se.GetLength(1)) || (tmp < 3) || (tmp > 25) || (tmp % 2 == 0))
            {
                throw new ArgumentException();
            }
            this.se = se;
            this.size = tmp;
        }
        /// <summary>
        /// Aplica o método da dilatacao
        /// </summary>
        /// <param name="srcImg"></param>
        /// <returns>Bitmap que foi dilatado</returns>
        public unsafe Bitmap Set(Bitmap srcImg)
        {
            // Pega largura e altura
            int width   = srcImg.Width;
            int height  = srcImg.Height;

            // Adquire um formato 8bpp
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From24to8(0.299f, 0.587f, 0.114f);
                srcImg = convImg.Set(srcImg);
            }

            // Cria o formato indexado 8bpp indexado
            BitmapData srcData = srcImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            Bitmap retImg       = Image.GetGrayscaleImage(width, height);
            retImg.Palette      = srcImg.Palette;

            // Pega os bitmaps data
            BitmapData destData = retImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

            // offset is the length of one row in bytes, padding included. Since 8bpp uses one byte
            // per pixel, stride is just the padding past the last pixel.
            int offset = destData.Stride;
            int stride = offset - width;

            int ci,cj,cr,cl,cu;
            // The element's half-width: size 5 gives 2, so neighbour offsets run from -2 to 2.
            int motor = size >> 1;
            byte tmp = 0;
            byte value;
            byte* ptrSrc;
            byte* ptrDest;

            int u, v;

            ptrSrc  = (byte*)srcData.Scan0.ToPointer();
            ptrDest = (byte*)destData.Scan0.ToPointer();

            for (v = 0; v < height; v++)
            {
                for (u = 0; u < width; u++)
                {
                    // Reset for every pixel, so a pixel with no covered neighbour inside the image
                    // comes out as 0.
                    tmp = 0;
                    for (cr = 0; cr < size; cr++)
                    {
                        cl = cr - motor;
                        ci = v + cl;

                        // Verifica se a linha está compreendida dentro da imagem original
                        if (ci >= 0)
                        {
                            // Rows only grow with cr, so once one row passes the bottom edge no
                            // later row can fit. Rows above the top are simply skipped.
                            if (ci >= height) { break; }
                            for (int cg = 0; cg < size; cg++)
                            {
                                cu = cg - motor;
                                cj = u + cu;
                                // Verifica se a coluna está compreendida dentro da imagem original
                                if ((cj >= 0) && (cj < width))
                                {
                                    // Verifica se o elemento estruturante é diferente de 0
                                    if (se[cr, cg] != 0)
                                    {
                                        // ptrSrc points at pixel (u,v), so neighbour (v+cl, u+cu)
                                        // lies cl rows of offset bytes and cu bytes away. At
                                        // corner (0,0) with the 3x3 default, only the 2x2 block of
                                        // rows and columns 0..1 is read.
                                        value = ptrSrc[cl * offset + cu];
                                        if (value > tmp)
                                        {
                                            tmp = value;
                                        }
                                    }
                                }
                            }
                        };
                    }
                    // Atribui na imagem o pixel com o maior valor
                    *ptrDest = tmp;
                    ptrSrc++;
                    ptrDest++;
               }
               // Skips the row padding so that both pointers start the next row at column 0.
               ptrSrc += stride;
               ptrDest += stride;
            }
            // unlock
            retImg.UnlockBits(destData);
            // Unlocks both bitmaps before the result is returned.
            srcImg.UnlockBits(srcData);
            return retImg;
        }

    }
}
