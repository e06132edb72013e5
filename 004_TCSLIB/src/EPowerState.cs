/*
 * Power state: off 0, on 1, standby 2, undefined -1.
 */
namespace TCSLIB
{

    public enum EPowerState
    {
        eNotDefined = -1,
        eOff = 0,
        eOn = 1,
        eStandby = 2
    };
}
