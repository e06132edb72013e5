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
        Vertical
    }
}
