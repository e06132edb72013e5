/*
 * Heat map kinds: focus map 0 and feature map 1.
 */
namespace EvvaTra.ScanningTemplate
{
    public enum HeatMapType
    {
        IsFocusMap = 0,
        IsFeatureMap = 1
    };

}
