/*
 * Microscope light modes stepped by 100. The incident light variants are 210 to 230, and undefined
 * is -1.
 */
namespace TCSLIB
{
    public enum EMicroscopeLightModes
    {
        eLightUndefined = -1,
        eTL = 100,
        eIL = 200,
        eIL_FIM = 210,
        eIL_IFW = 220,
        eIL_XMAN = 230,
        eCombi = 300,
        eScan = 400,
        eTIRF = 500,
        eSD = 600,
        eFREE = 700
    };
}
