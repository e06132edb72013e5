using System;
using System.Collections;

namespace Quantification
{
    /// <summary>
    /// Settings of the ratio image: numerator and denominator (selector maps naming the channel,
    /// e.g. Channels = "Channel2"), their backgrounds, the optional calcium conversion after
    /// Grynkiewicz (Kd, Rmin, Rmax, Fo/Fs) and the scaling range of the ratio.
    /// </summary>
    public class ParamsImageRatioCalculator : ICloneable
    {
        public Hashtable NumeratorGraphMap = null;
        public Hashtable NominatorGraphMap = null;
        public double NumeratorBackground = 0.0;
        public double NominatorBackground = 0.0;
        public bool bCalculateAfterGrynkiewiz = false;
        public double KD = 0.0;
        public double Rmin = 0.0;
        public double Rmax = 0.0;
        public double Fo = 1.0;
        public double Fs = 1.0;
        /// <summary>
        /// Takes the scaling range from the next ratio image once.
        /// </summary>
        public bool AutoScale = false;
        public double ImageScalingMin = 0.0;
        public double ImageScalingMax = 1.0;

        public ParamsImageRatioCalculator()
        {
        }

        public virtual object Clone()
        {
            ParamsImageRatioCalculator clone = (ParamsImageRatioCalculator)MemberwiseClone();
            clone.NumeratorGraphMap = (NumeratorGraphMap != null) ? (Hashtable)NumeratorGraphMap.Clone() : null;
            clone.NominatorGraphMap = (NominatorGraphMap != null) ? (Hashtable)NominatorGraphMap.Clone() : null;
            return clone;
        }
    }
}
