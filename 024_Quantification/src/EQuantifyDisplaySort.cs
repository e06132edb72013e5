namespace Quantification
{
    /// <summary>
    /// How the quantification charts are sorted: one chart per channel (the ROIs as its
    /// curves), one chart per ROI (the channels as its curves), or all in one chart.
    /// </summary>
    public enum EQuantifyDisplaySort
    {
        eChannnels = 0,
        eROIs = 1,
        eAll = 2
    }
}
