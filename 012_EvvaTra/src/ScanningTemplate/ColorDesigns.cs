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

        // Spellings of the members above used by the callers.
        IPLDefault = StandardDesign,
        cdColor4 = AlrinorDesign3,
        HACK = UserDesign,
    }
    #endregion Color Designs
}
