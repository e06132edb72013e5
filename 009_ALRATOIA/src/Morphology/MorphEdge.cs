using System;
using System.Drawing;
using System.Drawing.Imaging;
using ALRATO.IA.Arithmetric;
using ALRATO.IA.Convert;

namespace ALRATO.IA.Morphology
{
    /// <summary>
    /// Kanten Detection 
    /// Arihmetische Subtraction zwischen Dilation und Erosion  
    /// </summary>
    public class MorphEdge:IMorphology
    {
        /// <summary>
        /// Default 3x3 square structuring element, used for one cycle.
        /// </summary>
        private byte[,] se = new byte[3, 3] { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
        private int cycle = 1;
        private IMorphology ero = new ErosionCycle();
        private IMorphology dil = new DilatationCycle();
        private IArithmetric min = new ALRATO.IA.Arithmetric.Intersection();

        /// <summary>
        /// Initialisiert einen MorphEdge Operator mit einem 3x3 Strukturierungselement.
        /// </summary>
        public MorphEdge()
        {
            ero = new ErosionCycle(se,cycle);
            dil = new DilatationCycle(se,cycle);
        }

        /// <summary>
        /// Initialisiert einen MorphEdge Operator mit einem beliebigen Strukturierungselement.
        /// </summary>
        /// <param name="se">Das Strukturierungselement.</param>
        public MorphEdge(byte[,] se, int cycle)
        {
            this.se = se;
            this.cycle = cycle;
            ero = new ErosionCycle(se, cycle);
            dil = new DilatationCycle(se, cycle);
        }

        /// <summary>
        /// Sets the Morphologic edge detector on the specified source Image.Default is a square pixel
        /// (9 pixel) strukturing element.
        /// </summary>
        /// <param name="srcImg">srcImage is a Bitmap non-guarded pointer.</param>
        public Bitmap Set(Bitmap srcImg)
        {            
            // Get daten ready...
            // subtraction (filter) after.
			IArithmetric sub = new ALRATO.IA.Arithmetric.Subtraction();
            // normalizer after to adjust bitmap.
            IConvert norm = new ALRATO.IA.Convert.Normalize();

            // Input that is not 24bpp is used as is; only 24bpp is converted to grey.
            Bitmap ClBit = (Bitmap)srcImg.Clone();

            //Nun in ein 8bit Grauwertbild konvertieren wenn fomat <> 8bit
            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)
            {
                IConvert co24Bit = new ALRATO.IA.Convert.From24to8(0.299f, 0.587f, 0.114f);
                ClBit = co24Bit.Set(srcImg);
            }
            // erosion & dilation ops after.
            Bitmap ero_bmp = ero.Set((Bitmap)ClBit.Clone());
            Bitmap dil_bmp = dil.Set((Bitmap)ClBit.Clone());
            // subtract & normalize dilation and erosion
            Bitmap res1 = sub.Calc((Bitmap)ClBit.Clone(), ero_bmp);
            Bitmap res2 = sub.Calc(dil_bmp, (Bitmap)ClBit.Clone());
            // Takes the pixelwise intersection of the two differences, which is then normalized to
            // full range.
            Bitmap mask = min.Calc(res1, res2);
            return norm.Set(mask);
        }
    }
}
