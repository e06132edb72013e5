using System.Drawing;

namespace EvvaTra.ScanningTemplate
{
    #region Color Designs
    public enum ColorDesigns
    {
        AlrinorDesign,
        AlrinorDesign2,
        /// <summary>
        /// The value 2 is skipped here, so StandardDesign is 4 and UserDesign is 6.
        /// </summary>
        AlrinorDesign3 = 3,
        StandardDesign,
        AloeVeraDesign,
        UserDesign,
    }
    #endregion Color Designs
}
