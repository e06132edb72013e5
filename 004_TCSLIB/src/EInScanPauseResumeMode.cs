namespace TCSLIB
{

    /// <summary>
    /// Zero means manual resume, which is the default.
    /// </summary>
    public enum EInScanPauseResumeMode
    {
        eInScanPauseModeResumeManualResume = 0,
        eInScanPauseModeResumeAutomaticResume = 1,
        // States, modes and steps the client code tests for that this server never reports
        ERUNMODE_UNDEFINED = 200,
    }
}
