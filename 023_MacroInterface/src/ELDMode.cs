namespace MacroInterface
{
    /// <summary>
    /// ATL modes of the live data mode, as the ATLMode node holds them.
    /// </summary>
    public enum ELDMode
    {
        /// <summary>
        /// The ATL runs in the live data mode.
        /// </summary>
        DALNELIO_AT_USED_FOR_DALNELIO = (int)TCSLIB.EATLMode.eLiveDataMode
    }
}
