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
    };
}
