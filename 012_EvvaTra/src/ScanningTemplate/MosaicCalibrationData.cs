namespace EvvaTra.ScanningTemplate
{
    /// <summary>
    /// Result of a mosaic calibration: how many fields the mosaic needs in x and y.
    /// </summary>
    public class MosaicCalibrationData
    {
        public int CountOfFieldsNeedInX { get; set; }

        public int CountOfFieldsNeedInY { get; set; }
    }
}
