/*
 * Runs the dilation and then the erosion, both built from the same structuring element (or their
 * own defaults when none is given), and returns the eroded bitmap.
 */
using System.Drawing;

namespace ALRATO.IA.Morphology
{
    /// <summary>
    /// Closing: dilatation followed by erosion with the same structuring element.
    /// </summary>
    public class Close:IMorphology
    {
        private IMorphology Ero=new Erosion();
        private IMorphology Dil=new Dilatation();

        public Close()
        {
        }
        public Close(byte[,] se)
        {
            Ero = new Erosion(se);
            Dil = new Dilatation(se);
        }

        public System.Drawing.Bitmap Set(System.Drawing.Bitmap srcImg)
        {
            Bitmap tmp = Dil.Set(srcImg);
            Bitmap tmp2 = Ero.Set(tmp);
            // The dilated intermediate bitmap is created here, so it is disposed here; only the
            // eroded result goes back to the caller.
            tmp.Dispose();
            return tmp2;
        }
    }
}
