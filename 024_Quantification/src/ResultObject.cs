using System;
using System.Collections;
using System.Drawing;
using SoftwarePatterns;

namespace Quantification
{
    /// <summary>
    /// One result of a calculator: a graph, table or image (Object), filed under one value per
    /// selector of its QuantificationResults (e.g. ROIs = "ROI 1", Channels = "Channel 2"). Setting
    /// Object changes SubjectEntry and the entry of the owning results. Dispose takes it out of
    /// the results.
    /// </summary>
    public class ResultObject : IDisposable
    {
        private readonly QuantificationResults m_Owner;
        private readonly Hashtable m_SelectorMap;
        private readonly Hashtable m_SelectorColors = new Hashtable();
        private readonly string m_CalculatorName;
        private readonly ITSubjectEntry<int> m_SubjectEntry;
        private object m_Object = null;
        private bool m_bDisposed = false;

        internal ResultObject(QuantificationResults owner, ISubject subject, Hashtable selectorMap, string calculatorName)
        {
            m_Owner = owner;
            m_SelectorMap = (Hashtable)selectorMap.Clone();
            m_CalculatorName = calculatorName;
            // The entry counts the changes of Object.
            m_SubjectEntry = subject.CreateEntry<int>(calculatorName, 0);
        }

        /// <summary>
        /// Selector name to selector value.
        /// </summary>
        public Hashtable SelectorMap
        {
            get { return m_SelectorMap; }
        }

        public string CalculatorName
        {
            get { return m_CalculatorName; }
        }

        /// <summary>
        /// The value of the first selector of its results, e.g. "ROI 1" under "ROIs".
        /// </summary>
        public string Name
        {
            get
            {
                ArrayList selectors = m_Owner.Selectors;
                object value = (selectors.Count > 0) ? m_SelectorMap[selectors[0]] : null;
                return (value != null) ? value.ToString() : "";
            }
        }

        /// <summary>
        /// The value range of this result in a chart of the selector: the range its calculator
        /// set for its results.
        /// </summary>
        public double GetSelectorMinPossVal(string selector)
        {
            return m_Owner.GetMinimalPossibleValue(m_CalculatorName);
        }

        public double GetSelectorMaxPossVal(string selector)
        {
            return m_Owner.GetMaximalPossibleValue(m_CalculatorName);
        }

        public ISubjectEntryReadOnly SubjectEntry
        {
            get { return m_SubjectEntry; }
        }

        public object Object
        {
            get { return m_Object; }
            set
            {
                m_Object = value;
                m_SubjectEntry.Set(m_SubjectEntry.Value + 1);
                m_Owner.OnResultChanged();
            }
        }

        public void SetSelectorColor(string selector, Color color)
        {
            m_SelectorColors[selector] = color;
        }

        /// <summary>
        /// The colour set for the selector; black if none was set.
        /// </summary>
        public Color GetSelectorColor(string selector)
        {
            object color = m_SelectorColors[selector];
            return (color != null) ? (Color)color : Color.Black;
        }

        /// <summary>
        /// True if every selector of the map has the same value here.
        /// </summary>
        internal bool Matches(Hashtable selectorMap)
        {
            foreach (DictionaryEntry entry in selectorMap)
            {
                if (!object.Equals(m_SelectorMap[entry.Key], entry.Value))
                    return false;
            }
            return true;
        }

        public void Dispose()
        {
            if (m_bDisposed)
                return;
            m_bDisposed = true;
            m_Owner.RemoveResultObject(this);
        }
    }
}
