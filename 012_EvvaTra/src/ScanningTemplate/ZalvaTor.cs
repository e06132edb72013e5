/*
 * Two orientations, horizontal 0 and vertical 1, passed to ILUT.GetLUTImage.
 */
using System.Drawing;

namespace EvvaTra.ScanningTemplate
{
    #region Image Direction
    public enum ZalvaTor
        {
            Horizontal,
            Vertical
        }
    #endregion Image Direction
}
