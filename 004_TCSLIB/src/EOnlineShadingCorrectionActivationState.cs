/*
 * Online shading correction activation: Unknown is -1, NotActive is 0, then active for series,
 * live, or all at 1 to 3.
 */
namespace TCSLIB
{

    public enum EOnlineShadingCorrectionActivationState
    {
        eOnlineShadingCorrectionActivationState_Unknown = -1,
        eOnlineShadingCorrectionActivationState_NotActive = 0,
        eOnlineShadingCorrectionActivationState_ActiveSeries = 1,
        eOnlineShadingCorrectionActivationState_ActiveLive = 2,
        eOnlineShadingCorrectionActivationState_ActiveAll = 3
    };
}
