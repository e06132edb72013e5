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
        /// <summary>
        /// Values that stand in for a selection's result, and the constants of the calculation;
        /// stored with the selections in the ROI channel results file.
        /// </summary>
        public double Default_ZA_Val = 0.0;
        public double Default_ZB_Val = 0.0;
        public double Default_NA_Val = 0.0;
        public double Default_NB_Val = 0.0;
        public double Const_V = 0.0;
        public double Const_ZA = 0.0;
        public double Const_ZB = 0.0;
        public double Const_NA = 0.0;
        public double Const_NB = 0.0;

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
            clone.Default_ZA_Val = Default_ZA_Val;
            clone.Default_ZB_Val = Default_ZB_Val;
            clone.Default_NA_Val = Default_NA_Val;
            clone.Default_NB_Val = Default_NB_Val;
            clone.Const_V = Const_V;
            clone.Const_ZA = Const_ZA;
            clone.Const_ZB = Const_ZB;
            clone.Const_NA = Const_NA;
            clone.Const_NB = Const_NB;
            return clone;
        }
    }
}
