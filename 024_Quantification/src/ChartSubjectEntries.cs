using System;
using System.Collections;
using SoftwarePatterns;
using CommonDataStructures;
using ChartControl;

namespace Quantification
{
    /// <summary>
    /// The entries that a quantification chart and the code around it share: the range selected
    /// on the x axis, the scaling of the axes, the common x range and what the chart may do, and
    /// what the charts show: the selected ROIs, channels and other graphs (lists of
    /// ROIChannelInfo) and how they are sorted into charts.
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
        /// <summary>
        /// At most this many ranges can be selected.
        /// </summary>
        public ITSubjectEntry<uint> ChartMaxRangeSelections;
        /// <summary>
        /// The two range markers on the common x axis (x1, x2).
        /// </summary>
        public ITSubjectEntry<TwoValues> ChartCommonRangeData;

        public ITSubjectEntry<EQuantifyDisplaySort> Sorting;
        /// <summary>
        /// Each graph of the other results in a chart of its own, instead of one chart per result.
        /// </summary>
        public ITSubjectEntry<bool> Sorting_SplitOtherCharts;
        /// <summary>
        /// The user's choice to show the image gallery; Show_ShowImageGallery says whether it may
        /// be shown at all.
        /// </summary>
        public ITSubjectEntry<bool> Sorting_ShowImageGallery;
        public ITSubjectEntry<bool> Show_ShowImageGallery;
        public ITSubjectEntry<ArrayList> ROISelection;
        public ITSubjectEntry<ArrayList> ChannelSelection;
        public ITSubjectEntry<ArrayList> OtherGraphSelection;
        public ITSubjectEntry<ArrayList> CalculatorSelection;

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
            ChartMaxRangeSelections = m_Subject.CreateEntry<uint>("ChartMaxRangeSelections", 1);
            ChartCommonRangeData = m_Subject.CreateEntry<TwoValues>("ChartCommonRangeData", new TwoValues());
            Sorting = m_Subject.CreateEntry<EQuantifyDisplaySort>("Sorting", EQuantifyDisplaySort.eChannnels);
            Sorting_SplitOtherCharts = m_Subject.CreateEntry<bool>("Sorting_SplitOtherCharts", false);
            Sorting_ShowImageGallery = m_Subject.CreateEntry<bool>("Sorting_ShowImageGallery", false);
            Show_ShowImageGallery = m_Subject.CreateEntry<bool>("Show_ShowImageGallery", true);
            ROISelection = m_Subject.CreateEntry<ArrayList>("ROISelection", new ArrayList());
            ChannelSelection = m_Subject.CreateEntry<ArrayList>("ChannelSelection", new ArrayList());
            OtherGraphSelection = m_Subject.CreateEntry<ArrayList>("OtherGraphSelection", new ArrayList());
            CalculatorSelection = m_Subject.CreateEntry<ArrayList>("CalculatorSelection", new ArrayList());
        }

        /// <summary>
        /// The name the entries were made under.
        /// </summary>
        public string SubjectName
        {
            get { return m_Subject.Name; }
        }
    }
}
