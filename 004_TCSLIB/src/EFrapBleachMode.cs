namespace TCSLIB
{

    /// <summary>
    /// Bleach region shape; zero, the ROI mode, is the default.
    /// </summary>
    public enum EFrapBleachMode
    {
        EFrapBleachModeROI = 0,
        EFrapBleachModePoint = 1,
        EFrapBleachModeCurve = 2,
        // Spellings the client code uses; values from 200 on are states, modes and steps this server never reports
        eFrapBleachMode_none = 200,
        EFRAP_BLEACH_MODE_FIX_ROI,
        EFRAP_BLEACH_MODE_MANUAL,
        EFRAP_BLEACH_MODE_MANUAL_AND_AUTO,
    }
}
