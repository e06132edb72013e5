/*
 * Extracts the bright details of an image by subtracting its OpenCycle result from the image
 * itself. 24-bit colour input is first turned into an 8-bit grey image, so the opening and the
 * subtraction both work on that one grey bitmap. Both constructors build the OpenCycle from the
 * element and cycle count stored in the fields.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Morphology
{
    /// <summary>
    /// White top hat: the source minus its opening, which leaves the bright details smaller than
    /// the structuring element.
    /// </summary>
    public class WTopHatCycle : IMorphology
    {
        /// <summary>
        /// Default element is a full 3x3 square, used with a cycle count of 1 by the parameterless
        /// constructor.
        /// </summary>
        private byte[,] se = new byte[,]{  {1,1,1},
                                           {1,1,1},
                                           {1,1,1}};
        private int cycle = 1;
        /// <summary>
        /// This initial instance is always replaced in the constructors by one built with the
        /// stored element and cycle count.
        /// </summary>
        private IMorphology OpnCycl = new OpenCycle();

        public WTopHatCycle()
        {
            OpnCycl = new OpenCycle(se, cycle);
        }

        public WTopHatCycle(byte[,] se, int cycle)
        {
            this.se = se;
            this.cycle = cycle;
            OpnCycl = new OpenCycle(se, cycle);
        }

        public Bitmap Set(Bitmap srcImg)
        {
            // Grey conversion uses the standard luma weights; other formats are passed on as they
            // are.
            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)
            {
                IConvert convert = new ALRATO.IA.Convert.From24to8(0.299F, 0.587F, 0.114F);
                srcImg = convert.Set(srcImg);
            }
            IArithmetric ar = new ALRATO.IA.Arithmetric.Subtraction();
            Bitmap opened = OpnCycl.Set(srcImg);
            // The operand order matters: the source comes first and its opening second, so the
            // difference keeps what the opening removed.
            return ar.Calc(srcImg, opened);
        }
    }
}
