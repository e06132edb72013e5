/*
 * Fill gradient of a drawn scan field, from None 0 to Vertical 4, with aliases folded onto those
 * values.
 */
namespace EvvaTra.ScanningTemplate
{
    public enum ScanFieldGradient
    {
        /// <summary>
        /// None is 0 and default(ScanFieldGradient); Flat, PLAIN and eWellComputed also resolve to
        /// it.
        /// </summary>
        None,
        ForwardDiagonal,
        BackwardDiagonal,
        Horizontal,
        Vertical,

        // Spellings of the members above used by the callers.
        eGradient = ForwardDiagonal,
        eNone = None,
        NONE = None,
        eNoGradient = None,
        eWellComputed = None,
        sfgVertical = Vertical,
        eGradientLinear = Vertical,
        FULLY = ForwardDiagonal,
        Flat = None,
        FlatColor = None,
        GRADIENT_DESIGN_NONE = None,
        PLAIN = None,
        SFG_NONE = None,
        eBright = ForwardDiagonal,
        eNoEffect = None,
        none = None
    }
}
