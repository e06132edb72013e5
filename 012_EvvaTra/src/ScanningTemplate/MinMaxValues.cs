/*
 * Stores a minimum and a maximum as two doubles, set by the constructor in that argument order.
 */
namespace EvvaTra.ScanningTemplate
{
    public class MinMaxValues
    {
        public MinMaxValues(double minValue, double maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
    }
}
