using System.Drawing;

namespace EvvaTra.ScanningTemplate
{
    using EvvaTra.Common;

    /// <summary>
    /// One well of a scanning template: its place in the slide/well matrix, its field count and
    /// field start coordinates, its mosaic geometry and its drawing rectangle on the control.
    /// FSXMLSerializer.Well stores the same values in a template file.
    /// </summary>
    public class ScanWell
    {
        public ScanWell()
        {
        }

        public Rectangle ScanWellRectAngle { get; set; }

        public bool Selected { get; set; }

        public int Item { get; set; }

        public int SlideNo { get; set; }

        public int WellX { get; set; }

        public int WellY { get; set; }

        public int WellXOffset { get; set; }

        public int WellYOffset { get; set; }

        public int XCountOfFields { get; set; }

        public int YCountOfFields { get; set; }

        public int ScanFieldDiameter { get; set; }

        public double FieldXStartCoordinate { get; set; }

        public double FieldYStartCoordinate { get; set; }

        public double FieldZCoordinate { get; set; }

        public ScanWellIndicator Indicator { get; set; }

        public double MosaicSingleImageHeight { get; set; }

        public double MosaicSingleImageWidth { get; set; }

        public double MosaicTileImageOverlapX { get; set; }

        public double MosaicTileImageOverlapY { get; set; }

        public double MosaicScanImageRotation { get; set; }

        public double MosaicImageStartX { get; set; }

        public double MosaicImageStartY { get; set; }

        public double MosaicImageEndX { get; set; }

        public double MosaicImageEndY { get; set; }

        public double MosaicImageHeight { get; set; }

        public double MosaicImageWidth { get; set; }

        public bool MosaicFlipImage { get; set; }
    }
}
