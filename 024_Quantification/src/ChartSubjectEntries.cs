using System;
using System.Collections;
using SoftwarePatterns;
using ChartControl;

namespace Quantification
{
    /// <summary>
    /// The entries that a quantification chart and the code around it share: the range selected
    /// on the x axis, the scaling of the axes, the common x range and what the chart may do.
    /// </summary>
    public class ChartSubjectEntries : SubjectNode
    {
        /// <summary>
        /// The selected x ranges, as a list of the range bounds.
        /// </summary>
        public ITSubjectEntry<ArrayList> ChartRangeSelection;
        public ITSubjectEntry<EAutoScalingType> XAutoScalingTypeEntry;
        public ITSubjectEntry<EAutoScalingType> YAutoScalingTypeEntry;
        public ITSubjectEntry<GlobalChartDimensions> GlobalChartDimensionEntry;
        public ITSubjectEntry<bool> CanDoRangeSelectionEntry;
        public ITSubjectEntry<bool> CanDoRangeMarkerEntry;
        public ITSubjectEntry<bool> AutomaticDataFitEntry;

        public ChartSubjectEntries(string name)
            : base(name)
        {
            ChartRangeSelection = m_Subject.CreateEntry<ArrayList>("ChartRangeSelection", new ArrayList());
            XAutoScalingTypeEntry = m_Subject.CreateEntry<EAutoScalingType>("XAutoScalingType", EAutoScalingType.eNone);
            YAutoScalingTypeEntry = m_Subject.CreateEntry<EAutoScalingType>("YAutoScalingType", EAutoScalingType.eNone);
            GlobalChartDimensionEntry = m_Subject.CreateEntry<GlobalChartDimensions>("GlobalChartDimension", new GlobalChartDimensions());
            CanDoRangeSelectionEntry = m_Subject.CreateEntry<bool>("CanDoRangeSelection", false);
            CanDoRangeMarkerEntry = m_Subject.CreateEntry<bool>("CanDoRangeMarker", false);
            AutomaticDataFitEntry = m_Subject.CreateEntry<bool>("AutomaticDataFit", false);
        }
    }
}
