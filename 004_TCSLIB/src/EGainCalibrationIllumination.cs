/*
 * Gain calibration illumination check: OK is 0, Unknown is -1, and positive values name failures.
 */
namespace TCSLIB
{

    public enum EGainCalibrationIllumination
    {
        eIllumination_Unknown = -1,
        eIllumination_OK = 0,
        eIllumination_Fail_Dark = 1,
        eIllumination_Fail_Bright = 2,
        eIllumination_Fail_Inhomogeneous = 3
    }
}
