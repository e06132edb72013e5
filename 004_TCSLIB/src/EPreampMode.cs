/*
 * Preamp modes 0 to 4, with unknown -1 listed last.
 */
namespace TCSLIB
{

    public enum EPreampMode
    {
        eLowPreamp = 0,
        eMediumPreamp = 1,
        eStandardPreamp = 2,
        eExtendedPreamp = 3,
        eQuantifyPreamp = 4,
        eUnknownPreamp = -1
    }
}
