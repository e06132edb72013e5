namespace EvvaTra.ScanningTemplate
{
    #region image typ definitions

    /// <summary> 
    /// image IsBrowsable label 
    /// </summary> 
    public enum IsBrowsable
    {
        /// <summary>
        /// Lower-case member names are stored as written, so any text that matches them must use
        /// the same case.
        /// </summary>
        basic,
        color

    };

    /// <summary> 
    /// image aquisition bits 
    /// </summary> 
    public enum EIMAGEBIT
    {
        eIsUnknown = -1,
        eIs8Bit = 0, //8 bits per ROI pixel (in channels scans)
        eIs12Bit,  //12 bits per ROI pixel (in channels scans only)
        eIs16Bit,  //ushort per ROI pixel (in channels scans) 
        /// <summary>
        /// Aliases of eIs16Bit, so a 24 or 32 bit value compares equal to 16 bit and converts to
        /// the text "eIs16Bit".
        /// </summary>
        eIs24Bit = eIs16Bit, // 24 bit value not current used
        eIs32Bit = eIs16Bit  // 32 bit value not current used
    };

    /// <summary> 
    /// image resolution (scale in pixels not units, overides ScaleX and ScaleY) 
    /// </summary> 
    public enum EIMAGESIZE // pixels ^2 
    {
        eIsUnknown = -1,
        /// <summary>
        /// Each step doubles the side length, so the pixel side is 16 shifted left by the value.
        /// For example, 5 gives 512.
        /// </summary>
        eIs16x16Pixel = 0,
        eIs32x32Pixel,
        eIs64x64Pixel,
        eIs128x128Pixel,
        eIs256x256Pixel,
        eIs512x512Pixel,
        eIs1024x1024Pixel,
        eIs2048x2048Pixel,
        eIs4096x4096Pixel,
        eIs8192x8192Pixel
    };
    #endregion // image typ definitions
}
