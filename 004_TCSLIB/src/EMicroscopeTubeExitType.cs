/*
 * Tube exit ports numbered 1 to 5. Unknown is 100, and 0 has no name.
 */
namespace TCSLIB
{

    public enum EMicroscopeTubeExitType
    {
        eScanPort = 1,
        eVisualPort = 2,
        eCameraPort = 3,
        eMPScanPort = 4,
        eUserDefPort = 5,
        eUnknownPort = 100
    }
}
