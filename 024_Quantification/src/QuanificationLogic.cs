using System;
using SoftwarePatterns;

namespace Quantification
{
    /// <summary>
    /// The quantification of the main program: where its data comes from (SourceData, set by the
    /// part that hosts the viewer), its switches and entries, and the results of the stack
    /// profile that the wizards build on. One instance, made on first use.
    /// </summary>
    public class QuanificationLogic : SubjectNode
    {
        private static QuanificationLogic s_Instance = null;

        private QuantifySourceData m_SourceData;
        private readonly QuantifyEntries m_QuantifyEntries = new QuantifyEntries();
        private readonly QuantificationResultsCollection m_StackProfileResults = new QuantificationResultsCollection();
        private bool m_bLiveUpdateEnabled = false;
        private CalculatorStackProfile m_StackProfileCalculator = null;

        public ITSubjectEntry<int> ImageDataCangendEntry;
        public ITSubjectEntry<bool> CalculationEnabledEntry;
        public ITSubjectEntry<int> ShadingMatrixIDEntry;

        private QuanificationLogic()
            : base("QuanificationLogic")
        {
            ImageDataCangendEntry = m_Subject.CreateEntry<int>("ImageDataCangend", 0);
            CalculationEnabledEntry = m_Subject.CreateEntry<bool>("CalculationEnabled", true);
            ShadingMatrixIDEntry = m_Subject.CreateEntry<int>("ShadingMatrixID", 0);
            // The stack profile results file their profiles by ROI and channel.
            m_StackProfileResults.CreateQuantificationResults(new System.Collections.ArrayList { "ROIs", "Channels" });
        }

        public static QuanificationLogic Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new QuanificationLogic();
                }
                return s_Instance;
            }
        }

        public QuantifySourceData SourceData
        {
            get { return m_SourceData; }
            set
            {
                m_SourceData = value;
                // The stack profile follows the viewer's image and ROI set of the new source.
                if (m_StackProfileCalculator != null)
                    m_StackProfileCalculator.Dispose();
                m_StackProfileCalculator = new CalculatorStackProfile(m_SourceData,
                    m_StackProfileResults.GetResults(m_StackProfileResults.MainQuantResultID),
                    CalculationEnabledEntry, ImageDataCangendEntry);
            }
        }

        public QuantifyEntries QuantifyEntries
        {
            get { return m_QuantifyEntries; }
        }

        public QuantificationResultsCollection StackProfileResults
        {
            get { return m_StackProfileResults; }
        }

        /// <summary>
        /// Whether the quantification follows the live acquisition; the application switches it
        /// with the quantify workflow.
        /// </summary>
        public bool LiveUpdateEnabled
        {
            get { return m_bLiveUpdateEnabled; }
            set { m_bLiveUpdateEnabled = value; }
        }
    }
}
