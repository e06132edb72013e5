/*
 * A three-byte RGB colour, plus the look-up table contract: apply it to a bitmap, draw it along a
 * ZalvaTor direction, read one entry.
 */
using System.Drawing;

namespace EvvaTra.ScanningTemplate.LUT
{
    #region Class LUT Color Structure
    public struct LUTColor
    {
        public byte Red;
        public byte Green;
        public byte Blue;
    }
    #endregion Class LUT Color Structure
    #region Class IE_LUT (Interface)
    public interface ILUT
    {
        Bitmap Set(Bitmap img);
        Bitmap GetLUTImage(ZalvaTor direction, int size);
        Color GetColorItem(int colorListItem);
    }
    #endregion Class IE_LUT (Interface)
}
