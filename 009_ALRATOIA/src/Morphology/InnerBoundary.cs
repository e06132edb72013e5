using System;
using System.Drawing;
using System.Drawing.Imaging;
using ALRATO.IA.Convert;
using ALRATO.IA.Arithmetric;

namespace ALRATO.IA.Morphology
{
    /// <summary>
    /// Berechnet die Differenz zwischen der Dilatation eines Bildes und dem Originalbild.
    /// </summary>
    public class InnerBoundary:IMorphology
    {
        
        // private members.
        // default structuring element is {1,1,1} row, {1,1,1} column.
        private byte[,] se = new byte[3, 3] { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
        private int cycle = 1;
        private IMorphology DilCycl = new DilatationCycle();
        /// <summary>
        /// Konstruktor: InnerBoundary mit einem 9 Pixel Strukturierungselement.
        /// </summary>
        public InnerBoundary()
        {
            // Default dilation with the 3x3 square element and one cycle.
            DilCycl = new DilatationCycle(se, cycle);
        }

        /// <summary>
        /// Konstruktor: InnerBoundary mit einem beliebigen Strukturierungselement.
        /// </summary>
        /// <param name="se">Das Strukturierungselement.</param>
        public InnerBoundary(byte[,] se, int cycle)
        {
            this.se = se;
            this.cycle = cycle;
            DilCycl = new DilatationCycle(se, cycle);
        }

        /// <summary>
        /// Set the InnerSurface op on the specified source image. Default is a squared pixel
        /// (9 pixel) structuring element.
        /// </summary>
        /// <param name="srcImg">srcImg is a Bitmap non-guarded pointer.</param>
        /// <returns>the image as type of Bitmap</returns>
        public Bitmap Set(Bitmap srcImg)
        {
            // Get daten ready...
            // subtraction (filter) after.
			IArithmetric sub = new ALRATO.IA.Arithmetric.Subtraction();
            

            //Nun in ein 8bit Grauwertbild konvertieren wenn fomat <> 8bit
            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)
            {
                IConvert co24Bit = new ALRATO.IA.Convert.From24to8(0.299f, 0.587f, 0.114f);
                // 24bpp input is replaced by a grey copy; other formats go to the dilation
                // unchanged.
                srcImg = co24Bit.Set(srcImg);
            }
            // The same bitmap, not a copy, is passed to the dilation and later used as the
            // subtrahend.
            Bitmap srcCpy = srcImg;
            
            // dilation op after, es wird hier ein zyklus dilatiert!.
            Bitmap dil_bmp = DilCycl.Set(srcCpy);
            // subtract the original from the dilation
            return sub.Calc(dil_bmp, srcImg);            
        }
    }
}
