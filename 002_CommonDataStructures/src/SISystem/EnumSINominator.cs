/*
 * One value per SI prefix from yotta to yocto, with eNoneCh for no prefix. The values do not rise
 * with prefix size, so comparing them by order gives no sense of scale.
 */
namespace CommonDataStructures.SISystem
{
    // ISO 8000 Nominators (decimal)
    public enum EnumSINominator
    { 
        eYottaCh = 89,
        eZetaCh = 90,
        eExaCh = 69,
        ePetaCh = 80,
        eTeraCh = 84,
        eGigaCh = 71,
        eMegaCh = 77,
        eKiloCh = 75,
        eNoneCh = 32,
        eMilliCh = 109,
        eMikroCh = 181,
        eNanoCh = 110,
        ePikoCh = 112,
        eFemtoCh = 102,
        eAttoCh = 97,
        eZeptoCh = 122,
        eYoctoCh = 121
    }
}
