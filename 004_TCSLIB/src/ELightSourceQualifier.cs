/*
 * Classifies light sources by kind. Tens mark a family, and units mark variants within it, such as
 * STED 80 to 83 and CARS, pump and Stokes at 90 to 92.
 */
namespace TCSLIB
{

    public enum ELightSourceQualifier
    {
        eLightSourceUnknown = 0,
        eLightSourceVisible = 10,
        eLightSourcePulsedVis = 11,
        eLightSourceUV = 20,
        eLightSourceIR = 30,
        eLightSourceMP = 40,
        eLightSourceMP2 = 41,
        eLightSourceChaserVis = 50,
        eLightSourceChaserUV = 60,
        eLightSourceWLL = 70,
        eLightSourceSTED1 = 80,
        eLightSourceSTED2 = 81,
        eLightSourceSTED3 = 82,
        eLightSourceSTED4 = 83,
        eLightSourceCARS = 90,
        eLightSourcePump = 91,
        eLightSourceStokes = 92,
        eLightSourceFSOPO = 100,
        // Spellings the callers use
        eNone = eLightSourceUnknown,
        /// <summary>
        /// Laser_ARGON equals eLightSourceVisible (10), and eNone equals eLightSourceUnknown (0). A
        /// switch cannot list both names of a pair.
        /// </summary>
        Laser_ARGON = eLightSourceVisible,
    };
}
