/*
 * Overlay methods, each with a comp variant following its base value.
 */
namespace TCSLIB
{

    public enum EOverlayMethod
    {
        eBlackWhite = 0,
        eBlackWhiteComp = 1,
        eTrueColor = 2,
        eTrueColorComp = 3,
        eTrueColorOred = 4,
    }
}
