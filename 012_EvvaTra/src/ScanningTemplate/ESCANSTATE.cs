namespace EvvaTra.ScanningTemplate
{
    public enum ESCANSTATE
    {
        /// <summary>
        /// Idle is 0, so a default-initialised state reads as idle.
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
    };
}
