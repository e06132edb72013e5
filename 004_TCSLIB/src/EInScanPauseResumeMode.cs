namespace TCSLIB
{

    /// <summary>
    /// Zero means manual resume, which is the default.
    /// </summary>
    public enum EInScanPauseResumeMode
    {
        eInScanPauseModeResumeManualResume = 0,
        eInScanPauseModeResumeAutomaticResume = 1,
        // Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
        ERUNMODE_UNDEFINED = 200,
    }
}
