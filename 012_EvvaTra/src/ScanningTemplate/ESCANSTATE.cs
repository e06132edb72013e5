/*
 * Scan states as five values, from idle 0 to autofocus 4, followed by alias names that each
 * resolve to idle, continuous, single or series; the autofocus state has no alias. Because aliases
 * share values, a check such as state == eScanIdle is also true for Stop, RESET or Ready, and a
 * switch may list only one name per value.
 */
namespace EvvaTra.ScanningTemplate
{
    public enum ESCANSTATE
    {
        /// <summary>
        /// Idle is 0, so default(ESCANSTATE) and any unset field read as idle.
        /// </summary>
        eScanIdle = 0,
        eScanContinuous,
        eScanSingle,
        eScanSeries,
        eScanAutoFocus,

        // Spellings of the members above used by the callers.
        IDLE = eScanIdle,
        eIdle = eScanIdle,
        eScanFree = eScanIdle,
        eScanLive = eScanContinuous,
        eLive = eScanContinuous,
        eScanProgressRunning = eScanContinuous,
        eScanProgressSingle = eScanSingle,
        eScanTimelaps = eScanSeries,
        // Spellings of the other applications, named after the EScanState branch that sets them.
        Stop = eScanIdle,
        RESET = eScanIdle,
        STANDBY = eScanIdle,
        NotScanned = eScanIdle,
        NOT_STARTED = eScanIdle,
        Ready = eScanIdle,
        SCANSTATE_IDLE = eScanIdle,
        SCAN_NOT_ACTIV = eScanIdle,
        /// <summary>
        /// ESCAN_SCAN resolves to 0, idle, not to a running state.
        /// </summary>
        ESCAN_SCAN = eScanIdle,
        ESCANSTATE_STOP = eScanIdle,
        eSCANSTATE_IDLE = eScanIdle,
        eESCANSTATE_IDLE = eScanIdle,
        eSCAN_STOP = eScanIdle,
        eSTOP = eScanIdle,
        eScanReady = eScanIdle,
        eScanStopped = eScanIdle,
        eControlReady = eScanIdle,
        ESCANSTATE_LIVE = eScanContinuous,
        eSCANSTATE_LIVE = eScanContinuous,
        eESCANSTATE_LIVE = eScanContinuous,
        eSCAN_CONTINUOUS = eScanContinuous,
        eSTART_LIVE = eScanContinuous,
        /// <summary>
        /// The three running spellings split by suffix: eScanRunning is continuous 1, eScanRunningL
        /// single 2 and eScanRunningS series 3.
        /// </summary>
        eScanRunning = eScanContinuous,
        eScanlive = eScanContinuous,
        ESCANSTATE_AS = eScanSingle,
        eSCANSTATE_SINGLE = eScanSingle,
        eESCANSTATE_SINGLE = eScanSingle,
        eSCAN_SINGLE = eScanSingle,
        eSTART_MOSAIC = eScanSingle,
        eScanRunningL = eScanSingle,
        ESCANSTATE_RUN = eScanSeries,
        eSCANSTATE_SERIES = eScanSeries,
        eESCANSTATE_SERIES = eScanSeries,
        eSCAN_SERIES = eScanSeries,
        eSTART_SCAN = eScanSeries,
        eScanRunningS = eScanSeries,
        eScanSeriesLive = eScanSeries,
    };
}
