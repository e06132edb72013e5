/*
 * Status codes for GDD fine tuning: OK is 0, limits are 2 and 3, and ERROR is 4.
 */
namespace TCSLIB
{

    public enum ELaserGDDFineTuningStatus
    {
        eLaserGDDFineTuningStatus_OK = 0,
        eLaserGDDFineTuningStatus_TUNING = 1,
        eLaserGDDFineTuningStatus_UPPERLIMIT = 2,
        eLaserGDDFineTuningStatus_LOWERLIMIT = 3,
        eLaserGDDFineTuningStatus_ERROR = 4
    };
}
