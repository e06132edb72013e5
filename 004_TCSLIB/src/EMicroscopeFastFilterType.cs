/*
 * Fast filter slots step by 100. Unknown is -1, so a default 0 matches no slot.
 */
namespace TCSLIB
{

    public enum EMicroscopeFastFilterType
    {
        eFastFilterUnknown = -1,
        eFastFilterExc1 = 100,
        eFastFilterExc2 = 200,
        eFastFilterEmi1 = 300,
        eFastFilterEmi2 = 400,
        eFastFilterInt = 500
    };
}
