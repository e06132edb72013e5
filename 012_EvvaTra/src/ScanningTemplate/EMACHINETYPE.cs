namespace EvvaTra.ScanningTemplate
{
    public enum EMACHINETYPE
    {
        /// <summary>
        /// Unknown is -1. SP5 is 0 and AF6000 is 3.
        /// </summary>
        eIsUnknown = -1,
        eIsSP5 = 0,
        eIsSPE,
        eIsLSI,
        eIsAF6000,

        // Spellings of the members above used by the callers.
        TCS_UNKNOWN = eIsUnknown,
        EMACHINETYPE_NONE = eIsUnknown,
        FluorescenceStereoSystem = eIsUnknown,
        MACHINE_TYPE_SUNRISE = eIsUnknown,
        NONE = eIsUnknown,
        Regular = eIsUnknown,
    };
}
