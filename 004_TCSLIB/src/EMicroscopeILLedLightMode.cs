/*
 * LED, mixed or lamp incident light. No member is 0.
 */
namespace TCSLIB
{

    public enum EMicroscopeILLedLightMode
    {
        eILLedLightModeUnknown = -1,
        eILLedLightModeLED = 1,
        eILLedLightModeMixed = 2,
        eILLedLightModeLamp = 3
    };
}
