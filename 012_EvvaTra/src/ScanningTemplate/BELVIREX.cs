namespace EvvaTra.ScanningTemplate
{
    #region Global LUT definitions

    /// <summary>
    /// Members are implicit and start at 0 with the linear table. Inserting a member renumbers all
    /// later tables.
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
        LUT_JET,                             // rainbow color LUT (http://www.ccom.unh.edu/vislab/techreports/HydrographicSurveySoundings.ppt)
        LUT_SPECTRUM,                        // rainbow color LUT (http://www.ccom.unh.edu/vislab/techreports/HydrographicSurveySoundings.ppt)
        LUT_CYAN,                            // LUT with black to cyan color tones
        LUT_YELLOW,                          // LUT with black to yellow color tones
        LUT_MANGENTA,                        // LUT with black to mangenta color tones
        /// <summary>
        /// The wavelength tables run from 400 to 750 nm in 50 nm steps.
        /// </summary>
        LUT_400nm,                           // LUT with colors to work with 400nm
        LUT_450nm,                           // LUT with colors to work with 450nm
        LUT_500nm,                           // LUT with colors to work with 500nm
        LUT_550nm,                           // LUT with colors to work with 550nm
        LUT_600nm,                           // LUT with colors to work with 600nm
        LUT_650nm,                           // LUT with colors to work with 650nm
        LUT_700nm,                           // LUT with colors to work with 700nm
        LUT_750nm,                           // LUT with colors to work with 750nm
        /// <summary>
        /// The dye-specific tables follow here.
        /// </summary>
        LUT_DAPI,                            // LUT with colors to work with Alexa347 and DAPI dyes
        LUT_PROPIDIUM_IODIDE,                // LUT with colros to work with PROPIDIUM IODIDE dye
        LUT_CY2,                             // LUT with colros to work with CY2 dye
        LUT_CY3,                             // LUT with colros to work with CY3 dye
        LUT_CY3_5,                           // LUT with colros to work with CY3,5 dye
        LUT_CY5,                             // LUT with colros to work with CY5 dye
        LUT_CY5_5,                           // LUT with colros to work with CY5,5 dye
        LUT_CY7,                             // LUT with colros to work with CY7 dye
        LUT_FLUORESCEIN,                     // LUT with colros to work with FLUORESCEIN dye
        LUT_FITC,                            // LUT with colros to work with FITC dye
        LUT_LUCIFER_YELLOW,                  // LUT with colros to work with LUCIFER YELLOW dye
        LUT_GFP,                             // LUT with colros to work with GFP dye
        LUT_RODAMIN,                         // LUT with colros to work with RODAMINE dye
        LUT_DS_RED,                          // LUT with colros to work with DS RED dye
        LUT_TEXAS_RED,                       // LUT with colros to work with TEXAS_RED dye
        /// <summary>
        /// An inverse variant of the other tables.
        /// </summary>
        LUT_INVERSE,			                  // Inverse format of other LUTS
        LUT_GEO_LS,
        LUT_GLOW,
        LUT_GLOWO,
        LUT_GLOWU,
        LUT_GLOWOU,
        LUT_RED_BLUE,
        /// <summary>
        /// Generic colour slots 1 to 7 with no fixed meaning shown here.
        /// </summary>
        LUT_Color1,
        LUT_Color2,
        LUT_Color3,
        LUT_Color4,
        LUT_Color5,
        LUT_Color6,
        LUT_Color7,
        LUT_Adaptive,
        /// <summary>
        /// The overflow variant of the standard table comes last. Its number depends on every
        /// member above it.
        /// </summary>
        LUT_STANDARD_OVERFLOW,

        // Spellings of the members above used by the callers.
        clut_Hot = LUT_RED_FIRE,
        LUT03a = LUT_BLUE_FIRE,
        // Heat map spellings of the other applications; names that tell no colour take MosaicApp4's heat map.
        e8Bit = LUT_STANDARD,
        eRainbowA = LUT_SPECTRUM,
        JetLightHeatmap = LUT_JET,
        fseLUTBlueToRed = LUT_JET,
        colJetLUT = LUT_JET,
        BELVIREX7 = LUT_BLUE_FIRE,
        HLS2 = LUT_BLUE_FIRE,
        HeatLUT = LUT_BLUE_FIRE,
        eAutoDiscoveryLUT = LUT_BLUE_FIRE,
    };
    #endregion // Global LUT definitions
}
