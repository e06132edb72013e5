/*
 * Enums that describe SI prefixes, units and number display styles. EnumSIPotentials gives each
 * prefix its power of ten, and EnumSINominator lists the same prefixes in the same order as symbol
 * characters. EnumSIBaseUnits numbers quantities from 0 to 17, and EnumDataFormat picks one of
 * three formats.
 */
namespace LifFileBrowser
{
    #region ENUMS

    // New enum SI format
    public enum EnumSIPotentials : int
    {
        /// <summary>
        /// Values are decimal exponents in steps of three, so eKilo = 3 stands for a factor of 10^3
        /// and eMilli = -3 for 10^-3.
        /// </summary>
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

    public enum EnumSINominator : int
    {
        /// <summary>
        /// Each value is the character's code, so eYottaCh is 89, the code of 'Y', and a cast to
        /// char gives back the symbol.
        /// </summary>
        eYottaCh = 'Y',
        eZetaCh = 'Z',
        eExaCh = 'E',
        ePetaCh = 'P',
        eTeraCh = 'T',
        eGigaCh = 'G',
        eMegaCh = 'M',
        eKiloCh = 'K',
        /// <summary>
        /// A space marks no prefix, so a unit without a prefix still yields a character.
        /// </summary>
        eNoneCh = ' ',
        eMilliCh = 'm',
        /// <summary>
        /// U+00B5 is the micro sign, used here because it is not a plain ASCII letter.
        /// </summary>
        eMikroCh = '\u00B5',
        eNanoCh = 'n',
        ePikoCh = 'p',
        eFemtoCh = 'f',
        eAttoCh = 'a',
        eZeptoCh = 'z',
        eYoctoCh = 'y'
    }

    public enum EnumSIBaseUnits : int
    {
        eLength = 0,
        eMass = 1,
        eTime = 2,
        eCurrent = 3,
        eTemperature = 4,
        eMolarMass = 5,
        eLightStrength = 6,
        eByte = 7,
        eDegree = 8,
        eSteradiant = 9,
        eFrequency = 10,
        eForce = 11,
        ePressure = 12,
        eEnergy = 13,
        ePower = 14,
        ePotential = 15,
        eLightcurrent = 16,
        eLightningStrength = 17
    }

    public enum EnumDataFormat : int
    {
        eNice = 0,
        eSI = 1,
        eScientific = 2
    }

    #endregion
}
