namespace EvvaTra.ScanningTemplate
{
    public enum ECONTEXTTYPE
    {
        /// <summary>
        /// Matrix is 0, so it is the default value.
        /// </summary>
        eMatrixContextStripe = 0,
        eMosaicContextStripe,

        // Spellings of the members above used by the callers.
        MATRIXSCANNER = eMatrixContextStripe,
        Show = eMatrixContextStripe,
        ctOnObjectivePositions = eMatrixContextStripe,
        eContextAutofocusMoveHere = eMatrixContextStripe,
        MosaicImageScanning = eMosaicContextStripe,
    };
}
