using System;
using System.Collections;

namespace Quantification
{
    /// <summary>
    /// Selections of a calculation between ROI/channel results: two for the numerator
    /// (Selection_ZA, Selection_ZB) and two for the denominator (Selection_NA, Selection_NB), each
    /// a selector map such as ROIs = "ROI 1", Channels = "Channel 2". Null selects nothing.
    /// </summary>
    public class ROIChannelCalcParams : ICloneable
    {
        public Hashtable Selection_ZA = null;
        public Hashtable Selection_ZB = null;
        public Hashtable Selection_NA = null;
        public Hashtable Selection_NB = null;

        public ROIChannelCalcParams()
        {
        }

        public virtual object Clone()
        {
            ROIChannelCalcParams clone = new ROIChannelCalcParams();
            clone.Selection_ZA = (Selection_ZA != null) ? (Hashtable)Selection_ZA.Clone() : null;
            clone.Selection_ZB = (Selection_ZB != null) ? (Hashtable)Selection_ZB.Clone() : null;
            clone.Selection_NA = (Selection_NA != null) ? (Hashtable)Selection_NA.Clone() : null;
            clone.Selection_NB = (Selection_NB != null) ? (Hashtable)Selection_NB.Clone() : null;
            return clone;
        }
    }
}
