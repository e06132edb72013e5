using System;
using System.Collections;

namespace Quantification
{
    /// <summary>
    /// The result sets of one quantification. The first set created is the main one.
    /// </summary>
    public class QuantificationResultsCollection : IDisposable
    {
        private readonly ArrayList m_Results = new ArrayList();

        public QuantificationResultsCollection()
        {
        }

        /// <summary>
        /// A new, empty result set whose results are filed under the given selectors.
        /// </summary>
        public QuantificationResults CreateQuantificationResults(IList selectors)
        {
            QuantificationResults results = new QuantificationResults(selectors);
            m_Results.Add(results);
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
        }
    }
}
