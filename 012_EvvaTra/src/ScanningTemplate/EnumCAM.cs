/*
 * Declares the CAM extension actions in the scanning template namespace and the CAM levels in the
 * Monitor namespace.
 */
namespace EvvaTra.ScanningTemplate
{
    #region definition of CAM extension states
    public enum ECAMEXTENSION
    {
        eDoNothing = -1,
        eDoAutofocus = 0,
        eDoTracking = 1,
        eDoPump = 2,
        /// <summary>
        /// Combined actions are codes of their own, not bit flags: 3 is not autofocus 0 combined
        /// with tracking 1, since 0 | 1 gives 1.
        /// </summary>
        eDoAutofocusAndTracking = 3,
        eDoPumpAndAutofocus = 4,
        eDoPumpAndAutofocusAndTracking = 5,

    };

    #endregion //definition of CAM extension states
}

namespace EvvaTra.Monitor
{
    #region CAM levels

    public enum CAMLEVEL
    {
        IsUnknownCAMLevel = -1,
        IsCAMLevel0 = 0,
        IsCAMLevel1,
        IsCAMLevel2,
        /// <summary>
        /// eNONE is 0, level 0, while NONE further down is -1, unknown.
        /// </summary>
        eNONE = IsCAMLevel0,
        eNo_CAM_available = IsUnknownCAMLevel,

        // Spellings of the members above used by the callers.
        BEGINNER = IsCAMLevel0,
        CAM_LEVEL_NORMAL = IsCAMLevel0,
        INACTIVE = IsUnknownCAMLevel,
        LOW = IsCAMLevel0,
        NON = IsUnknownCAMLevel,
        NONE = IsUnknownCAMLevel,
        NO_CAM_USED = IsUnknownCAMLevel
    };
    #endregion // CAM levels
}
