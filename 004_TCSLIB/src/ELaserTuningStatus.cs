/*
 * Laser tuning states numbered 0 to 11, plus an eLaserTuningStatus_ alias for every state except
 * ERROR. Each alias shares its value with an eLaserStatus_ member, so both names compare equal and
 * convert to the same integer.
 */
namespace TCSLIB
{

    public enum ELaserTuningStatus
    {
        eLaserStatus_OK = 0,
        eLaserStatus_TUNING = 1,
        eLaserStatus_OPTIMIZING = 2,
        eLaserStatus_BYPASS = 3,
        eLaserStatus_OUT_OF_RANGE = 4,
        eLaserStatus_NOT_CONNECTED = 5,
        eLaserStatus_ADJUSTING = 6,
        eLaserStatus_WAITING_FOR_PUMP = 7,
        eLaserStatus_NOPUMP = 8,
        eLaserStatus_TUNING_OFF = 9,
        eLaserStatus_RECOVER = 10,
        /// <summary>
        /// ERROR (11) has no eLaserTuningStatus_ alias.
        /// </summary>
        eLaserStatus_ERROR = 11,
        // Spellings the callers use
        eLaserTuningStatus_OK = eLaserStatus_OK,
        /// <summary>
        /// A switch cannot hold case labels for both a name and its alias, because they are
        /// duplicate constants. ToString on a shared value may return either name.
        /// </summary>
        eLaserTuningStatus_TUNING = eLaserStatus_TUNING,
        eLaserTuningStatus_OPTIMIZING = eLaserStatus_OPTIMIZING,
        eLaserTuningStatus_BYPASS = eLaserStatus_BYPASS,
        eLaserTuningStatus_OUT_OF_RANGE = eLaserStatus_OUT_OF_RANGE,
        eLaserTuningStatus_NOT_CONNECTED = eLaserStatus_NOT_CONNECTED,
        eLaserTuningStatus_ADJUSTING = eLaserStatus_ADJUSTING,
        /// <summary>
        /// Two aliases are spelled differently from their originals: WAIT_FOR_PUMP against
        /// WAITING_FOR_PUMP, and NO_PUMP against NOPUMP.
        /// </summary>
        eLaserTuningStatus_WAIT_FOR_PUMP = eLaserStatus_WAITING_FOR_PUMP,
        eLaserTuningStatus_NO_PUMP = eLaserStatus_NOPUMP,
        eLaserTuningStatus_TUNING_OFF = eLaserStatus_TUNING_OFF,
        eLaserTuningStatus_RECOVER = eLaserStatus_RECOVER,
    };
}
