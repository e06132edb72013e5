/*
 * Erodes an image repeatedly: Set runs the Erosion instance cycle times, each pass taking the
 * previous pass's output. The default is one pass.
 */
using System.Drawing;

namespace ALRATO.IA.Morphology
{
    public class ErosionCycle : IMorphology
    {
        IMorphology Ero = new Erosion();
        int cycle = 1;
        public ErosionCycle() { }
        public ErosionCycle(byte[,] se, int cycle)
        {
            Ero = new Erosion(se);
            this.cycle = cycle;
        }
        #region IMorphology Members

        public Bitmap Set(Bitmap srcImg)
        {
            Bitmap tmp = srcImg;
            // cycle passes; with cycle at 0 or below, srcImg itself is returned unchanged.
            for (int i = 0; i < cycle; i++)
            {
                tmp = Ero.Set(tmp);
            }
            return tmp;
        }

        #endregion
    }
}
