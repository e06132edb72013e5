namespace RenvaVel.MosaicApp2
{
    public partial class MosaicApplication2
    {
        /// <summary>
        /// Factors between the micrometres the panel shows and the metres the template and the
        /// stage use.
        /// </summary>
        private readonly double MicronsToMeter = 0.000001;
        private readonly double MeterToMicrons = 1000000.0;
    }
}
