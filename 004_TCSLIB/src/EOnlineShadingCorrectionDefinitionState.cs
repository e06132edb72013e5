/*
 * Whether an online shading correction definition is valid, not valid or excluded. Unknown is -1.
 */
namespace TCSLIB
{
    public enum EOnlineShadingCorrectionDefinitionState
    {
        eOnlineShadingCorrectionDefinitionState_Unknown = -1,
        eOnlineShadingCorrectionDefinitionState_NotValid = 0,
        eOnlineShadingCorrectionDefinitionState_Valid = 1,
        eOnlineShadingCorrectionDefinitionState_Excluded = 2
    };
}
