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

        // Spellings of the members above used by the callers.
        eStandardScanFieldPattern = IsStandardAFScanFieldPattern,
        afpStandardScanField = IsStandardAFScanFieldPattern,
        SINGLE_SLICE = IsStandardAFScanFieldPattern,
        eCornerPointScanFieldPattern = IsCornerPointAFScanFieldPattern,
        afpCornerPointScanField = IsCornerPointAFScanFieldPattern,
        eStandardWellPattern = IsStandardAFWellPattern,
        afpStandardWell = IsStandardAFWellPattern,
        eCornerPointWellPattern = IsCornerPointAFWellPattern,
        afpCornerPointWell = IsCornerPointAFWellPattern,
        eindividual = IsIndividualAFPattern,
        Individual = IsIndividualAFPattern,
        eAutoFocusIndividualPoints = IsIndividualAFPattern,
        afpIndividualScanField = IsIndividualAFPattern,
    };
}
