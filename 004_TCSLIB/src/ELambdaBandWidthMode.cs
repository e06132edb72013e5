/*
 * Six rules for how a lambda band's width and edges may change.
 */
namespace TCSLIB
{

    public enum ELambdaBandWidthMode
    {
        eLambdaBandWidthModeConstantBandWidth = 0,
        eLambdaBandWidthModeLeftFixed = 1,
        eLambdaBandWidthModeRightFixed = 2,
        eLambdaBandWidthModeVariable = 3,
        /// <summary>
        /// Values 4 and 5 are the excitation variants, ordered opposite to their detection
        /// counterparts 2 and 0.
        /// </summary>
        eLambdaExitationBandWidthModeRightFixed = 4,
        eLambdaExitationBandWidthModeConstantBandWidth = 5
    }
}
