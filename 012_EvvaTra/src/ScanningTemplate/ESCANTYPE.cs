/*
 * Template types from -1 unknown to 4 FCS, with caller aliases; WAVE, TW, NONE and TEMPLATE_EMPTY
 * all resolve to -1.
 */
using System;

namespace EvvaTra.ScanningTemplate
{
    #region ESCANTYPE Enum definition
    /// <summary> 
    /// TemplateType 
    /// </summary> 
    public enum ESCANTYPE
    {
        eIsUnknownTemplate = -1,
        /// <summary>
        /// Zero is default(ESCANTYPE), so an unset template type reads as matrix, not unknown.
        /// </summary>
        eIsMatrixTemplate = 0,
        /// <summary>
        /// Values after 0 count up implicitly: mosaic 1, zebrafish matrix 2, zebrafish mosaic 3 and
        /// FCS 4.
        /// </summary>
        eIsMosaicTemplate,
        eIsZebrafishMatrixTemplate,
        eIsZebrafishMosaicTemplate,
        eIsFCSTemplate,

        // Spellings of the members above used by the callers.
        WellPlate = eIsMatrixTemplate,
        WAVE = eIsUnknownTemplate,
        TW = eIsUnknownTemplate,
        Area = eIsMosaicTemplate,
        EST_WELLPLATE = eIsMatrixTemplate,
        EWT_MATRIX_SCAN = eIsMatrixTemplate,
        Matrix = eIsMatrixTemplate,
        NONE = eIsUnknownTemplate,
        SCANTYPE_MOSAIC = eIsMosaicTemplate,
        SCREENING = eIsMatrixTemplate,
        TEMPLATE_EMPTY = eIsUnknownTemplate,
        regular = eIsMatrixTemplate
    };


    #endregion //  ESCANTYPE Enum definition
}
