using System;
using System.Collections;
using SoftwarePatterns;

namespace Quantification
{
    /// <summary>
    /// The result sets of one quantification. The first set created is the main one. SubjectEntry
    /// counts the sets created; the event markers and the position marker are shown by the charts
    /// of all sets.
    /// </summary>
    public class QuantificationResultsCollection : IDisposable
    {
        private readonly ArrayList m_Results = new ArrayList();
        private readonly ISubject m_Subject;
        private readonly ITSubjectEntry<int> m_ChangeEntry;
        private readonly EventMarkers m_EventMarkers = new EventMarkers();

        public ITSubjectEntry<double> PositionMarkerAxisValue;
        public ITSubjectEntry<bool> PositionMarkerEnabled;

        public QuantificationResultsCollection()
        {
            m_Subject = SubjectManager.CreateSubject("QuantificationResultsCollection");
            m_ChangeEntry = m_Subject.CreateEntry<int>("Changes", 0);
            PositionMarkerAxisValue = m_Subject.CreateEntry<double>("PositionMarkerAxisValue", 0.0);
            PositionMarkerEnabled = m_Subject.CreateEntry<bool>("PositionMarkerEnabled", false);
        }

        public ISubjectEntryReadOnly SubjectEntry
        {
            get { return m_ChangeEntry; }
        }

        public EventMarkers EventMarkers
        {
            get { return m_EventMarkers; }
        }

        /// <summary>
        /// A new, empty result set whose results are filed under the given selectors.
        /// </summary>
        public QuantificationResults CreateQuantificationResults(IList selectors)
        {
            QuantificationResults results = new QuantificationResults(selectors);
            m_Results.Add(results);
            m_ChangeEntry.Set(m_ChangeEntry.Value + 1);
            return results;
        }

        /// <summary>
        /// ID of the first result set; 0 while there is none.
        /// </summary>
        public UInt64 MainQuantResultID
        {
            get { return (m_Results.Count > 0) ? ((QuantificationResults)m_Results[0]).ID : 0; }
        }

        /// <summary>
        /// The result set with the ID, or null.
        /// </summary>
        public QuantificationResults GetResults(UInt64 id)
        {
            foreach (QuantificationResults results in m_Results)
            {
                if (results.ID == id)
                    return results;
            }
            return null;
        }

        public ArrayList GetExistingQuantificationResults()
        {
            return (ArrayList)m_Results.Clone();
        }

        public void Dispose()
        {
            foreach (QuantificationResults results in m_Results)
            {
                results.Dispose();
            }
            m_Results.Clear();
            m_Subject.Dispose();
        }
    }
}
