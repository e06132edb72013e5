/*
 * The power of ten for each SI prefix, from 24 for yotta down to -24 for yocto in steps of three.
 * Casting gives the exponent; for example, eKilo is 3, which means 10^3.
 */
namespace CommonDataStructures.SISystem
{
   // defining the Potents of the Nominators
    public enum EnumSIPotentials
    { 
        eYotta = 24,
        eZeta = 21,
        eExa = 18,
        ePeta = 15,
        eTera = 12, 
        eGiga = 9, 
        eMega = 6,
        eKilo = 3,
        eNone = 0,
        eMilli = -3,
        eMikro = -6,
        eNano = -9,
        ePiko = -12,
        eFemto = -15,
        eAtto = -18,
        eZepto = -21,
        eYocto = -24
    }
}
