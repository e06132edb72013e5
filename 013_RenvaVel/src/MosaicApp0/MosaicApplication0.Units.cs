namespace RenvaVel.MosaicApp0
{
    public partial class MosaicApplication0
    {
        /// <summary>
        /// Factors between the micrometres the panel shows and the metres the template and the
        /// stage use.
        /// </summary>
        private const double MicronsToMeter = 0.000001;
        private const double MeterToMicrons = 1000000.0;
    }
}
