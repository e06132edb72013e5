namespace ALRATO.IA
{
    #region Global LUT definitions

    /// <summary>
    /// Palette types of LookUpTable.SetPalette. The members up to LUT_STANDARD_OVERFLOW follow the
    /// same order as the table list of the scanning templates; binLUT comes last, so the numbers
    /// before it stay the same.
    /// </summary>
    public enum BELVIREX
    {
        LUT_STANDARD,                        // The linear LUT
        LUT_RED_FIRE,                        // LUT with red fire color tones
        LUT_GREEN_FIRE,                      // LUT with green fire color tones
        LUT_BLUE_FIRE,                       // LUT with blue fire color tones
        LUT_RED,                             // LUT with red to black color tones
        LUT_GREEN,                           // LUT with green to black color tones
        LUT_BLUE,                            // LUT with blue to black color tones
        LUT_BLACK_BODY,                      // rainbow color LUT with black start
        LUT_COPPER,                          // LUT with black to orange color tones
        LUT_COOLE,                           // LUT with magneta to cyan color tones
        LUT_JET,                             // rainbow color LUT
        LUT_SPECTRUM,                        // rainbow color LUT
        LUT_CYAN,                            // LUT with black to cyan color tones
        LUT_YELLOW,                          // LUT with black to yellow color tones
        LUT_MANGENTA,                        // LUT with black to mangenta color tones
        LUT_400nm,                           // LUT with colors to work with 400nm
        LUT_450nm,                           // LUT with colors to work with 450nm
        LUT_500nm,                           // LUT with colors to work with 500nm
        LUT_550nm,                           // LUT with colors to work with 550nm
        LUT_600nm,                           // LUT with colors to work with 600nm
        LUT_650nm,                           // LUT with colors to work with 650nm
        LUT_700nm,                           // LUT with colors to work with 700nm
        LUT_750nm,                           // LUT with colors to work with 750nm
        LUT_DAPI,                            // LUT with colors to work with Alexa347 and DAPI dyes
        LUT_PROPIDIUM_IODIDE,                // LUT with colors to work with PROPIDIUM IODIDE dye
        LUT_CY2,                             // LUT with colors to work with CY2 dye
        LUT_CY3,                             // LUT with colors to work with CY3 dye
        LUT_CY3_5,                           // LUT with colors to work with CY3,5 dye
        LUT_CY5,                             // LUT with colors to work with CY5 dye
        LUT_CY5_5,                           // LUT with colors to work with CY5,5 dye
        LUT_CY7,                             // LUT with colors to work with CY7 dye
        LUT_FLUORESCEIN,                     // LUT with colors to work with FLUORESCEIN dye
        LUT_FITC,                            // LUT with colors to work with FITC dye
        LUT_LUCIFER_YELLOW,                  // LUT with colors to work with LUCIFER YELLOW dye
        LUT_GFP,                             // LUT with colors to work with GFP dye
        LUT_RODAMIN,                         // LUT with colors to work with RODAMINE dye
        LUT_DS_RED,                          // LUT with colors to work with DS RED dye
        LUT_TEXAS_RED,                       // LUT with colors to work with TEXAS_RED dye
        LUT_INVERSE,                         // Inverse format of other LUTS
        LUT_GEO_LS,
        LUT_GLOW,
        LUT_GLOWO,
        LUT_GLOWU,
        LUT_GLOWOU,
        LUT_RED_BLUE,
        LUT_Color1,
        LUT_Color2,
        LUT_Color3,
        LUT_Color4,
        LUT_Color5,
        LUT_Color6,
        LUT_Color7,
        LUT_Adaptive,
        LUT_STANDARD_OVERFLOW,
        binLUT                               // binary map: 0 black, every other value white
    };

    /// <summary>
    /// Direction of the strip made by ILUT.GetLUTImage.
    /// </summary>
    public enum ZalvaTor
    {
        Horizontal,
        Vertical
    }

    #endregion // Global LUT definitions

    /// <summary>
    /// Measured feature of an image object. The upper-case and the mixed-case names are the same
    /// feature.
    /// </summary>
    public enum FSFEATURE
    {
        Area,
        XMIN,
        XMAX,
        YMIN,
        YMAX,
        Width,
        HEIGHT,
        FCPX,
        XMin = XMIN,
        XMax = XMAX,
        YMin = YMIN,
        YMax = YMAX,
        Height = HEIGHT,
        FCP = FCPX
    }

    /// <summary>
    /// Importance of an error raised through IException.Exception.
    /// </summary>
    public enum FSException
    {
    }

    /// <summary>
    /// Shapes DrawShape can draw.
    /// </summary>
    public enum FSAnnotationType
    {
        Arrow,
        Ellipsoid,
        Line,
        Rectangle
    }

    /// <summary>
    /// Where IText places its text: at a given point or in the upper or lower band.
    /// </summary>
    public enum FSTextPosition
    {
        DirectPosition,
        UpperLeftCorner,
        UpperCenter,
        UpperRightCorner,
        LowerLeftCorner,
        LowerCenter,
        LowerRightCorner
    }

    /// <summary>
    /// Morphological operations of the morphology procedure.
    /// </summary>
    public enum FSMorphology
    {
        Erosion,
        Dilatation,
        Opening,
        Closing,
        BTopHat,
        WTopHat,
        InnerBoundary,
        OuterBoundary,
        MorphEdge
    }

    /// <summary>
    /// Direction of a binary shift.
    /// </summary>
    public enum FSShift
    {
        Up,
        Down,
        Left,
        Right
    }

    /// <summary>
    /// One colour channel of an RGB image.
    /// </summary>
    public enum FSColor
    {
        Red,
        Green,
        Blue
    }

    /// <summary>
    /// Sharpening methods.
    /// </summary>
    public enum FSSharpen
    {
        High,
        Low,
        UnsharpMasking,
        LaplaceSharper,
        RankOrderSharper
    }

    /// <summary>
    /// Ways to turn a grey image into a binary one.
    /// </summary>
    public enum FSThreshold
    {
        Upper,
        Lower,
        Inside,
        Outside,
        Otsu
    }

    /// <summary>
    /// Test matrices of the matrix generator.
    /// </summary>
    public enum FSMatrix
    {
        Standard,
        GradientXY,
        GradientYX,
        Gauss3D
    }

    /// <summary>
    /// Operations on a generated matrix.
    /// </summary>
    public enum FSMatrixOperation
    {
        Normalize,
        Rotate90DegreeRight
    }

    /// <summary>
    /// Edge kernels of the boundary filter.
    /// </summary>
    public enum FSBoundaryFilter
    {
        Laplace4_3x3,
        Laplace8_3x3,
        Laplace8_3x3_2
    }

    /// <summary>
    /// Rank-order methods.
    /// </summary>
    public enum FSRankOrderMethod
    {
        Median
    }

    /// <summary>
    /// Blur kernels.
    /// </summary>
    public enum FSBlurFilter
    {
        Mean3x3,
        Gauss7x7
    }

    /// <summary>
    /// Language of the error texts.
    /// </summary>
    public enum FSLanguage
    {
        DE,
        UK
    }
}
