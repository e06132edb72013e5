/*
 * Morphological closing: Set runs the image through a DilatationCycle and then an ErosionCycle,
 * both built from the same structuring element and pass count, so objects keep their size.
 */
using System.Drawing;

namespace ALRATO.IA.Morphology
{
    /// <summary>
    /// Closing of size cycle: cycle dilatations followed by cycle erosions.
    /// </summary>
    public class CloseCycle : IMorphology
    {
        IMorphology Ero = new ErosionCycle();
        IMorphology Dil = new DilatationCycle();
        public CloseCycle() { }
        public CloseCycle(byte[,] se, int cycle)
        {
            Ero = new ErosionCycle(se, cycle);
            Dil = new DilatationCycle(se, cycle);
        }
        #region IMorphology Members

        public Bitmap Set(Bitmap srcImg)
        {
            // The inner call dilates first; swapping the order would give the opening that
            // OpenCycle performs.
            return Ero.Set(Dil.Set(srcImg));
        }

        #endregion
    }
}
