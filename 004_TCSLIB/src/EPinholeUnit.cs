/*
 * Pinhole size unit, meter or AU. 0 is undefined.
 */
namespace TCSLIB
{

    public enum EPinholeUnit
    {
        ePinholeUnitUndefined = 0,
        ePinholeUnitMeter = 1,
        ePinholeUnitAU = 2
    }
}
