using System;
using System.Drawing;
using System.Drawing.Imaging;
using ALRATO.IA;

// Black Top Hat Cycle
namespace ALRATO.IA.Morphology
{
    /// <summary>
    /// Black top hat: subtracts the source from the result of the closing run cycle times.
    /// </summary>
    public class BTopHatCycle : IMorphology
    {
        private byte[,] se = new byte[,]{  {1,1,1},
                                                {1,1,1},
                                                {1,1,1}};

        private int cycle = 1;

        /// <summary>
        /// Replaced in both constructors, so this initial instance is never used.
        /// </summary>
        private IMorphology ClsCycl = new CloseCycle();

        public BTopHatCycle()
        {
            ClsCycl = new CloseCycle(se, cycle);
        }

        /// <summary>
        /// Konstruktor 
        /// </summary>
        /// <param name="se">3x3 byte matrix</param>
        /// <param name="cycle">Anzahl der Zyklen</param>
        public BTopHatCycle(byte[,] se, int cycle)
        {
            this.se = se;
            this.cycle = cycle;
            ClsCycl = new CloseCycle(se, cycle);
        }

        public Bitmap Set(Bitmap srcImg)
        {
            IConvert convert;

            // Colour input is first reduced to grey with the weights 0.299, 0.587 and 0.114, which
            // sum to 1, so the closing and subtraction work on an 8bpp image.
            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)
            {
                convert = new ALRATO.IA.Convert.From24to8(0.299F, 0.587F, 0.114F);
                srcImg = convert.Set(srcImg);
            }
            IArithmetric ar = new ALRATO.IA.Arithmetric.Subtraction();
            Bitmap b = srcImg;
            Bitmap b1 = ClsCycl.Set(b);
            // The closed image is the left operand and the grey source the right operand of the
            // subtraction, so the dark details the closing filled in remain.
            return ar.Calc(b1, srcImg);
        }
    }
}
