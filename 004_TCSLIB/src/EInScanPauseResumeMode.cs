namespace TCSLIB
{

    /// <summary>
    /// Zero means manual resume, which is the default.
    /// </summary>
    public enum EInScanPauseResumeMode
    {
        eInScanPauseModeResumeManualResume = 0,
        eInScanPauseModeResumeAutomaticResume = 1
    }
}
