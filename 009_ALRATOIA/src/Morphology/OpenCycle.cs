/*
 * Morphological opening: Set runs the image through an ErosionCycle and then a DilatationCycle,
 * both built from the same structuring element and pass count, so objects keep their size.
 */
using System.Drawing;

namespace ALRATO.IA.Morphology
{
    /// <summary>
    /// Opening of size cycle: cycle erosions followed by cycle dilatations.
    /// </summary>
    public class OpenCycle : IMorphology
    {
        IMorphology Ero = new ErosionCycle();
        IMorphology Dil = new DilatationCycle();
        public OpenCycle() { }
        public OpenCycle(byte[,] se, int cycle)
        {
            Ero = new ErosionCycle(se, cycle);
            Dil = new DilatationCycle(se, cycle);
        }
        #region IMorphology Members

        public Bitmap Set(Bitmap srcImg)
        {
            // The inner call erodes first; swapping the order would give the closing that
            // CloseCycle performs.
            return Dil.Set(Ero.Set(srcImg));
        }

        #endregion
    }
}
