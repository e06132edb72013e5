/*
 * Lists the colour designs, with one member pinned to 3 so that numbering skips 2, and folds many
 * alias names onto StandardDesign, the design pinned to 3, or UserDesign.
 */
using System.Drawing;

namespace EvvaTra.ScanningTemplate
{
    #region Color Designs
    public enum ColorDesigns
    {
        AlrinorDesign,
        AlrinorDesign2,
        /// <summary>
        /// The explicit 3 leaves 2 without a name, so a cast of 2 gives an undefined value, and the
        /// members after it become 4, 5 and 6.
        /// </summary>
        AlrinorDesign3 = 3,
        StandardDesign,
        AloeVeraDesign,
        UserDesign,

        // Spellings of the members above used by the callers.
        IPLDefault = StandardDesign,
        cdColor4 = AlrinorDesign3,
        HACK = UserDesign,
        BLACKIRON = UserDesign,
        BlackSheep = UserDesign,
        COLORDESIGN4 = UserDesign,
        ColoredByJob = UserDesign,
        Custom1 = UserDesign,
        DEFAULT = StandardDesign,
        DESIGN_DEFAULT_BLACK = StandardDesign,
        Design1 = UserDesign,
        FSDesign = StandardDesign,
        INDUSTRIAL = UserDesign,
        LUT = UserDesign,
        Zebrafish = UserDesign,
        eColorPicker = UserDesign,
        eGreen = UserDesign,
        eLightCL1 = UserDesign,
        eRedDesegn = UserDesign,
        fsLightGray = UserDesign
    }
    #endregion Color Designs
}
