using System;
using SoftwarePatterns;

namespace Quantification
{
    /// <summary>
    /// The quantification's own switches that the charts follow. One instance, made on first use.
    /// </summary>
    public class QuantificationSubjectNode : SubjectNode
    {
        private static QuantificationSubjectNode s_Instance = null;

        /// <summary>
        /// True while the two range markers are on; the common x axis then shows their positions.
        /// </summary>
        public ITSubjectEntry<bool> RangeMarkerActiveState;

        private QuantificationSubjectNode()
            : base("QuantificationSubjectNode")
        {
            RangeMarkerActiveState = m_Subject.CreateEntry<bool>("RangeMarkerActiveState", false);
        }

        public static QuantificationSubjectNode Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new QuantificationSubjectNode();
                }
                return s_Instance;
            }
        }
    }
}
