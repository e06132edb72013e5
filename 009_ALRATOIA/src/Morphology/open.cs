/*
 * Performs a morphological opening: it erodes the image and then dilates the eroded result,
 * disposing the intermediate bitmap. The byte[,] constructor gives both steps the same structuring
 * element; the parameterless one uses their defaults.
 */
using System.Drawing;

namespace ALRATO.IA.Morphology
{
    public class Open:IMorphology
    {
        private IMorphology Ero=new Erosion();
        private IMorphology Dil=new Dilatation();

        public Open()
        {
        }
        public Open(byte[,] se)
        {
            Ero = new Erosion(se);
            Dil = new Dilatation(se);
        }

        public System.Drawing.Bitmap Set(System.Drawing.Bitmap srcImg)
        {
            Bitmap tmp = Ero.Set(srcImg);
            Bitmap tmp2 = Dil.Set(tmp);
            // Only tmp2 is returned, so the eroded intermediate is disposed here.
            tmp.Dispose();
            return tmp2;
        }
    }
}
