using System;

namespace Quantification
{
    /// <summary>
    /// The x range shared by coupled charts: the whole range of the data (GlobalXMin..GlobalXMax),
    /// the part on view (ViewXMin..ViewXMax) and the unit of the axis.
    /// </summary>
    public class GlobalChartDimensions : ICloneable
    {
        public double GlobalXMin = 0.0;
        public double GlobalXMax = 0.0;
        public double ViewXMin = 0.0;
        public double ViewXMax = 0.0;
        public string XUnit = "";

        public GlobalChartDimensions()
        {
        }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            GlobalChartDimensions other = obj as GlobalChartDimensions;
            return other != null && other.GlobalXMin == GlobalXMin && other.GlobalXMax == GlobalXMax
                && other.ViewXMin == ViewXMin && other.ViewXMax == ViewXMax && other.XUnit == XUnit;
        }

        public override int GetHashCode()
        {
            return GlobalXMin.GetHashCode() ^ GlobalXMax.GetHashCode() ^ ViewXMin.GetHashCode() ^ ViewXMax.GetHashCode();
        }
    }
}
