namespace EvvaTra.ScanningTemplate
{
    public enum ScanFieldGradient
    {
        /// <summary>
        /// None is 0, so the default value draws no gradient.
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
    }
}
