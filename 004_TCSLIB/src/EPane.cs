/*
 * Panes numbered so that ePaneN equals N. 0 is unknown.
 */
namespace TCSLIB
{

    public enum EPane
    {
        ePaneUnknown = 0,
        ePane1 = 1,
        ePane2 = 2,
        ePane3 = 3,
        ePane4 = 4,
        ePane5 = 5,
        ePane6 = 6,
        ePane7 = 7,
        ePane8 = 8,
        ePane9 = 9,
    }
}
