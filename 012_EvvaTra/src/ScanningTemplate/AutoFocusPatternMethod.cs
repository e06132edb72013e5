namespace EvvaTra.ScanningTemplate
{
    /// <summary> 
    /// pattern used to place the autofocus points 
    /// </summary> 
    public enum AutoFocusPatternMethod
    {
        /// <summary>
        /// The value 0 is the standard per-field pattern. Members alternate between the per-field
        /// and per-well variants.
        /// </summary>
        IsStandardAFScanFieldPattern = 0,
        IsCornerPointAFScanFieldPattern,
        IsStandardAFWellPattern,
        IsCornerPointAFWellPattern,
        IsIndividualAFPattern,
    };
}
