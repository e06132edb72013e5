using System.Drawing;

namespace ALRATO.IA.Morphology
{
    /// <summary>
    /// Applies the Dilatation held in Dil repeatedly, feeding each result into the next pass.
    /// </summary>
    public class DilatationCycle : IMorphology
    {
        IMorphology Dil = new Dilatation();
        int cycle = 1;
        public DilatationCycle() { }
        public DilatationCycle(byte[,] se, int cycle)
        {
            Dil = new Dilatation(se);
            this.cycle = cycle;
        }
        #region IMorphology Members

        public Bitmap Set(Bitmap srcImg)
        {
            Bitmap tmp = srcImg;
            // cycle passes; with cycle at 0 or below, srcImg itself is returned unchanged.
            for (int i = 0; i < cycle; i++)
            {
                tmp = Dil.Set(tmp);
            }
            return tmp;
        }

        #endregion
    }
}
