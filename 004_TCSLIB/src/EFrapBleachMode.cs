namespace TCSLIB
{

    /// <summary>
    /// Bleach region shape; zero, the ROI mode, is the default.
    /// </summary>
    public enum EFrapBleachMode
    {
        EFrapBleachModeROI = 0,
        EFrapBleachModePoint = 1,
        EFrapBleachModeCurve = 2
    }
}
