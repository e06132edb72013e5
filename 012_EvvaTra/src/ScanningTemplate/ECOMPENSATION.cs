/*
 * Compensation modes as fixed codes: -1 unknown, 0 none, 1 to 3 linear.
 */
namespace EvvaTra.ScanningTemplate
{
    public enum ECOMPENSATION
    {
        eIsUnknown = -1,
        eIsNoCompensation = 0,
        eIsLinearCompByAOTF = 1,
        eIsLinearCompByPMT = 2,
        eIsLinearCompByAOTFandPMT = 3,
    };
}
