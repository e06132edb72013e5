/*
 * Six quantification tool kinds, each pinned to an explicit integer from 0 to 5.
 */
namespace Quantification
{
    public enum EQuantifyQuantifyToolType
    {
        eLineProfile = 0,

        eStackProfile = 1,

        eHistogram = 2,

        ePSF = 3,

        eObject = 4,

        eVector = 5
    }
}
