/*
 * Experiment kind codes: -1 unknown, 0 job, and 1 pattern by implicit increment.
 */
namespace EvvaTra.ScanningTemplate
{
    public enum EEXPERIMENTTYPE
    {
        eIsUnknown = -1,
        eIsJob = 0,
        eIsPattern,
    };
}
