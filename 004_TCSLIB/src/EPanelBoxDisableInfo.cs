/*
 * Reasons a panel box is disabled. 0 is unknown.
 */
namespace TCSLIB
{

    public enum EPanelBoxDisableInfo
    {
        ePanelBoxUnknown = 0,
        ePanelBoxNotInitialized = 1,
        ePanelBoxNotDispatching = 2,
        ePanelBoxTemporallyDisabled = 3,
        ePanelBoxPanelNotDefine = 4
    }
}
