/*
 * Dialog identifiers numbered from -1 for unknown; the two s-prefixed entries continue the
 * sequence as 5 and 6.
 */
namespace EvvaTra.ScanningTemplate
{
    public enum EDIALOGBOXES
    {
        eIsDlgUnknown = -1,
        eIsDlgAdditionalExperimentData = 0,
        eIsDlgCenterWellShape,
        eIsDlgRotationAlignment,
        eIsDlgMultipleExperiments,
        eIsDlgShadingCorrection,
        sIsDlgScanfieldOffset,
        sIsDlgPredictiveAutofocus,
    };
}
