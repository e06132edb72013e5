namespace Quantification
{
    /// <summary>
    /// The intensity tool of the quantification: a region (ROI) or a point profile.
    /// </summary>
    public enum EQuantifyIntensityToolType
    {
        EQUANTIFY_INTENSITY_TOOL_ROI = 0,
        DENSITYREGION = EQUANTIFY_INTENSITY_TOOL_ROI,
        PointProfile = 1
    }
}
