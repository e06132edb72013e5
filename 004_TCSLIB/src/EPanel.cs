/*
 * Panels 1 to 7 equal their number, and 0 is unknown.
 */
namespace TCSLIB
{

    public enum EPanel
    {
        eUnknownPanel = 0,
        ePanel1 = 1,
        ePanel2 = 2,
        ePanel3 = 3,
        ePanel4 = 4,
        ePanel5 = 5,
        ePanel6 = 6,
        ePanel7 = 7
    }
}
