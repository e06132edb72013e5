using System;

namespace CommonDataStructures
{
    /// <summary>
    /// Holds axis ranges and scaling modes for a chart; Clone copies every field.
    /// </summary>
    public class ChartScalingParams : System.ICloneable 
    {
        public object Clone()
        {
            ChartScalingParams csp = new ChartScalingParams();

            csp.GlobalXMin = this.GlobalXMin;
            csp.GlobalXMax = this.GlobalXMax;

            csp.ymin = this.ymin;
            csp.ymax = this.ymax;

            csp.XScalingType = this.XScalingType;
            csp.YScalingType = this.YScalingType;
            csp.ZScalingType = this.ZScalingType;

            csp.XAutoScalingType = this.XAutoScalingType;
            csp.YAutoScalingType = this.YAutoScalingType;
            csp.ZAutoScalingType = this.ZAutoScalingType;
            
            csp.ViewXMin = this.ViewXMin;
            csp.ViewXMax = this.ViewXMax;

            return csp;
        }
        public double GlobalXMin = 0;
        /// <summary>
        /// Nonzero default keeps the global x range from having zero width.
        /// </summary>
        public double GlobalXMax = 0.0001;

        /// <summary>
        /// The y range defaults to an empty range at zero.
        /// </summary>
        public double ymin = 0;
        public double ymax = 0;

        public EAutoScalingType XAutoScalingType;
        public EAutoScalingType YAutoScalingType;
        public EAutoScalingType ZAutoScalingType;


        /// <summary>
        /// how to display the data axis linlinear, log, lsqrt - not fully implemented!!!
        /// </summary>
        public EScalingType YScalingType;
        /// <summary>
        /// how to display the data axis linlinear, log, lsqrt - not fully implemented!!!
        /// </summary>
        public EScalingType XScalingType;
        /// <summary>
        /// how to display the data axis linlinear, log, lsqrt - not fully implemented!!!
        /// </summary>
        public EScalingType ZScalingType;


        /// <summary>
        /// the minimum value of the current x-axis scale ( fixed or areashow scaling )
        /// </summary>
        public double ViewXMin = 1.0;
        /// <summary>
        /// the maximum value of the current x-axis scale ( fixed or areashow scaling )
        /// </summary>
        public double ViewXMax = 10.0f;
    }
}
