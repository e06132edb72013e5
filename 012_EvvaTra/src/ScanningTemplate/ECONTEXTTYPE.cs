/*
 * Two context values, matrix stripe 0 and mosaic stripe 1, with many aliases from other
 * applications folded onto one of them; each alias compares equal to its target.
 */
namespace EvvaTra.ScanningTemplate
{
    public enum ECONTEXTTYPE
    {
        /// <summary>
        /// Zero is default(ECONTEXTTYPE), so an unset context reads as the matrix stripe.
        /// </summary>
        eMatrixContextStripe = 0,
        eMosaicContextStripe,

        // Spellings of the members above used by the callers.
        MATRIXSCANNER = eMatrixContextStripe,
        Show = eMatrixContextStripe,
        ctOnObjectivePositions = eMatrixContextStripe,
        eContextAutofocusMoveHere = eMatrixContextStripe,
        MosaicImageScanning = eMosaicContextStripe,
        // Spellings of the other matrix applications.
        SCANFIELD = eMatrixContextStripe,
        ScanField = eMatrixContextStripe,
        DEFAULT = eMatrixContextStripe,
        eAutoFocusPoints = eMatrixContextStripe,
        STANDARD = eMatrixContextStripe,
        eAll = eMatrixContextStripe,
        eScanFieldContext = eMatrixContextStripe,
        ECT_STANDARD = eMatrixContextStripe,
        GENERIC = eMatrixContextStripe,
        eSCANDESIGN = eMatrixContextStripe,
        CAMELOT = eMatrixContextStripe,
        eJobsProtocolBarcodeAfDz = eMatrixContextStripe,
        eLocalScanFieldCount = eMatrixContextStripe,
        eWithOutConfigDevices = eMatrixContextStripe,
        eContextMixed = eMatrixContextStripe,
        // Spellings of the other mosaic applications.
        GLOBAL = eMosaicContextStripe,
        fseFlyback = eMosaicContextStripe,
        CONTEXT_SUNRISE = eMosaicContextStripe,
        eMosaicScanField = eMosaicContextStripe,
        Cluster = eMosaicContextStripe,
        NoContext = eMosaicContextStripe,
        /// <summary>
        /// NONE and NoContext resolve to 1, the mosaic stripe, not to a separate empty context, so
        /// a check for NONE is true for every mosaic context.
        /// </summary>
        NONE = eMosaicContextStripe,
        cForeignControlContext = eMosaicContextStripe,
        eWells = eMosaicContextStripe,
    };
}
