using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Morphology
{
    /// <summary>
    /// The counterpart of InnerBoundary: the source minus its erosion. For dark objects on a
    /// bright ground this marks the ring of ground just outside each object.
    /// </summary>
    public class OuterBoundary : IMorphology
    {
        private byte[,] se = new byte[3, 3] { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
        private int cycle = 1;
        private IMorphology EroCycl = new ErosionCycle();

        public OuterBoundary()
        {
            EroCycl = new ErosionCycle(se, cycle);
        }

        public OuterBoundary(byte[,] se, int cycle)
        {
            this.se = se;
            this.cycle = cycle;
            EroCycl = new ErosionCycle(se, cycle);
        }

        public Bitmap Set(Bitmap srcImg)
        {
            IArithmetric sub = new ALRATO.IA.Arithmetric.Subtraction();
            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)
            {
                IConvert co24Bit = new ALRATO.IA.Convert.From24to8(0.299f, 0.587f, 0.114f);
                srcImg = co24Bit.Set(srcImg);
            }
            Bitmap ero_bmp = EroCycl.Set(srcImg);
            return sub.Calc(srcImg, ero_bmp);
        }
    }
}
