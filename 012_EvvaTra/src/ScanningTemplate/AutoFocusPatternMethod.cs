/*
 * Names the autofocus point placement patterns as five distinct values, 0 to 4, followed by many
 * alias names that each resolve to one of those five. Aliases add names but no values, so
 * comparing an alias with its target gives true. A switch may hold only one case label per value,
 * so writing both an alias and its target is a compile error. Converting a value to text may
 * return any of the names that share it, so code that compares names should parse them back rather
 * than match strings.
 */
namespace EvvaTra.ScanningTemplate
{
    /// <summary> 
    /// pattern used to place the autofocus points 
    /// </summary> 
    public enum AutoFocusPatternMethod
    {
        /// <summary>
        /// Zero is also default(AutoFocusPatternMethod), so an unset field reads as the standard
        /// scan field pattern.
        /// </summary>
        IsStandardAFScanFieldPattern = 0,
        IsCornerPointAFScanFieldPattern,
        IsStandardAFWellPattern,
        IsCornerPointAFWellPattern,
        /// <summary>
        /// The last distinct value is 4. A new pattern added after it gets 5, while one inserted
        /// above would renumber every member after it.
        /// </summary>
        IsIndividualAFPattern,

        // Spellings of the members above used by the callers.
        eStandardScanFieldPattern = IsStandardAFScanFieldPattern,
        afpStandardScanField = IsStandardAFScanFieldPattern,
        /// <summary>
        /// SINGLE_SLICE, and further down NONE, None, NOSELECTION, Cross, Full and others, all
        /// resolve to 0, so "no pattern chosen" cannot be told apart from the standard scan field
        /// pattern.
        /// </summary>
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
        AF_SINGLE = IsStandardAFScanFieldPattern,
        /// <summary>
        /// Resolves to 1, the corner point scan field pattern; it is not a separate combined
        /// pattern.
        /// </summary>
        AUTOFOCUS_TYPE_MIDDLE_COORNER_ALL = IsCornerPointAFScanFieldPattern,
        CornerPointAFScanField = IsCornerPointAFScanFieldPattern,
        CornerPointAFWell = IsCornerPointAFWellPattern,
        CornerPointsScanField = IsCornerPointAFScanFieldPattern,
        CornerPointsWell = IsCornerPointAFWellPattern,
        Cross = IsStandardAFScanFieldPattern,
        Full = IsStandardAFScanFieldPattern,
        IndividualAF = IsIndividualAFPattern,
        IndividualAFScanField = IsIndividualAFPattern,
        IndividualPoints = IsIndividualAFPattern,
        IndividualScanField = IsIndividualAFPattern,
        NONE = IsStandardAFScanFieldPattern,
        NOSELECTION = IsStandardAFScanFieldPattern,
        None = IsStandardAFScanFieldPattern,
        STANDARD = IsStandardAFScanFieldPattern,
        ScanFieldCornerPoints = IsCornerPointAFScanFieldPattern,
        ScanFieldMatrix = IsStandardAFScanFieldPattern,
        StandardAFScanField = IsStandardAFScanFieldPattern,
        StandardAFWell = IsStandardAFWellPattern,
        StandardModeFieldScans = IsStandardAFScanFieldPattern,
        StandardScanField = IsStandardAFScanFieldPattern,
        StandardWell = IsStandardAFWellPattern,
        /// <summary>
        /// Aliases that name a well resolve to 2 (standard) or 3 (corner point). The rest resolve
        /// to the scan field values 0 and 1 or to the individual pattern, 4.
        /// </summary>
        WellCornerPoints = IsCornerPointAFWellPattern,
        WellMatrix = IsStandardAFWellPattern,
        corner = IsCornerPointAFScanFieldPattern,
        eCornerPointAFScanFieldPattern = IsCornerPointAFScanFieldPattern,
        eCornerPointPattern = IsCornerPointAFScanFieldPattern,
        eIndividual = IsIndividualAFPattern,
        eIndividualAFPoint = IsIndividualAFPattern,
        eIndividualAFScanFieldPattern = IsIndividualAFPattern,
        eIndividualAFTargets = IsIndividualAFPattern,
        eIsAutoFocusCornerPointsPattern = IsCornerPointAFScanFieldPattern,
        eIsAutoFocusCornerPointsPatternED1 = IsCornerPointAFScanFieldPattern,
        eIsAutoFocusDefaultPattern = IsStandardAFScanFieldPattern,
        eIsAutoFocusDefaultPatternED1 = IsStandardAFScanFieldPattern,
        eStandardAFScanFieldPattern = IsStandardAFScanFieldPattern,
        eStandardAutoFocus = IsStandardAFScanFieldPattern,
        eStandardCornerPointAutoFocus = IsCornerPointAFScanFieldPattern,
        eisCornerPoints = IsCornerPointAFScanFieldPattern,
        eisCornerWells = IsCornerPointAFWellPattern,
        eisIndividual = IsIndividualAFPattern,
        eisNone = IsStandardAFScanFieldPattern,
        eisWell = IsStandardAFWellPattern,
        fseCornerPattern = IsCornerPointAFScanFieldPattern,
        fseIndividualPattern = IsIndividualAFPattern,
        fseStandardPattern = IsStandardAFScanFieldPattern,
        individual = IsIndividualAFPattern,
        standard = IsStandardAFScanFieldPattern
    };
}
