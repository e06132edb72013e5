using System.Drawing;

namespace ImageConversion.Markers
{
    /// <summary>
    /// Defines an interface for marker docking locations.
    /// </summary>
    public interface IExportMarkerLocation
    {
        /// <summary>
        /// Returns the top-left point that places an item of stringSize inside ClientArea.
        /// </summary>
        Point Calculate(SizeF stringSize, SizeF ClientArea);
    }
}
