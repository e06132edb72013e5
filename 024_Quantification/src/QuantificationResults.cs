using System;
using System.Collections;
using SoftwarePatterns;

namespace Quantification
{
    /// <summary>
    /// The results of one kind of quantification, each filed under one value per selector (the
    /// level of detail, e.g. "ROIs" and "Channels"). SubjectEntry counts every change, so
    /// observers registered on it recompute when results come, change or go.
    /// </summary>
    public class QuantificationResults : IQuantificationResults, IDisposable
    {
        private readonly ISubject m_Subject;
        private readonly ITSubjectEntry<int> m_ChangeEntry;
        private readonly ArrayList m_Selectors;
        private readonly ArrayList m_ResultObjects = new ArrayList();
        private readonly Hashtable m_MaximalValues = new Hashtable();
        private readonly Hashtable m_MinimalValues = new Hashtable();
        private string m_Name = "";
        private readonly ITSubjectEntry<double> m_PositionMarkerAxisValue;
        private readonly ITSubjectEntry<bool> m_PositionMarkerEnabled;

        internal QuantificationResults(IList selectors)
        {
            m_Selectors = new ArrayList(selectors);
            m_Subject = SubjectManager.CreateSubject("QuantificationResults");
            m_ChangeEntry = m_Subject.CreateEntry<int>("Changes", 0);
            m_PositionMarkerAxisValue = m_Subject.CreateEntry<double>("PositionMarkerAxisValue", 0.0);
            m_PositionMarkerEnabled = m_Subject.CreateEntry<bool>("PositionMarkerEnabled", false);
        }

        public UInt64 ID
        {
            get { return m_Subject.ID; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// The selector names, in the order of the level of detail.
        /// </summary>
        public ArrayList Selectors
        {
            get { return (ArrayList)m_Selectors.Clone(); }
        }

        public ISubjectEntryReadOnly SubjectEntry
        {
            get { return m_ChangeEntry; }
        }

        public ResultObject CreateResultObject(Hashtable selectorMap, string calculatorName)
        {
            ResultObject result = new ResultObject(this, m_Subject, selectorMap, calculatorName);
            m_ResultObjects.Add(result);
            OnResultChanged();
            return result;
        }

        public ArrayList GetAllResultObjects()
        {
            return (ArrayList)m_ResultObjects.Clone();
        }

        /// <summary>
        /// The results of the calculator whose selectors have the given values; selectors not in
        /// the map may have any value. An empty calculator name takes every calculator.
        /// </summary>
        public ArrayList Select(Hashtable selectorMap, string calculatorName)
        {
            ArrayList selection = new ArrayList();
            foreach (ResultObject result in m_ResultObjects)
            {
                if ((calculatorName == "" || result.CalculatorName == calculatorName) && result.Matches(selectorMap))
                    selection.Add(result);
            }
            return selection;
        }

        /// <summary>
        /// Every value the selector has among the results, each once, in the order of appearance.
        /// </summary>
        public ArrayList GetSelectorPossibilities(string selector)
        {
            ArrayList values = new ArrayList();
            foreach (ResultObject result in m_ResultObjects)
            {
                object value = result.SelectorMap[selector];
                if (value != null && !values.Contains(value))
                    values.Add(value);
            }
            return values;
        }

        public void SetMaximalPossibleValue(string calculatorName, double value)
        {
            m_MaximalValues[calculatorName] = value;
        }

        /// <summary>
        /// 0 for a calculator that set none.
        /// </summary>
        public double GetMaximalPossibleValue(string calculatorName)
        {
            object value = m_MaximalValues[calculatorName];
            return (value != null) ? (double)value : 0.0;
        }

        public void SetMinimalPossibleValue(string calculatorName, double value)
        {
            m_MinimalValues[calculatorName] = value;
        }

        public double GetMinimalPossibleValue(string calculatorName)
        {
            object value = m_MinimalValues[calculatorName];
            return (value != null) ? (double)value : 0.0;
        }

        /// <summary>
        /// The largest maximum a calculator set; 0 if none set one.
        /// </summary>
        public double GetMaximalPossibleValue()
        {
            double max = 0.0;
            bool bFirst = true;
            foreach (double value in m_MaximalValues.Values)
            {
                max = bFirst ? value : Math.Max(max, value);
                bFirst = false;
            }
            return max;
        }

        /// <summary>
        /// The smallest minimum a calculator set; 0 if none set one.
        /// </summary>
        public double GetMinimalPossibleValue()
        {
            double min = 0.0;
            bool bFirst = true;
            foreach (double value in m_MinimalValues.Values)
            {
                min = bFirst ? value : Math.Min(min, value);
                bFirst = false;
            }
            return min;
        }

        public ITSubjectEntry<double> PositionMarkerAxisValue
        {
            get { return m_PositionMarkerAxisValue; }
        }

        public ITSubjectEntry<bool> PositionMarkerEnabled
        {
            get { return m_PositionMarkerEnabled; }
        }

        internal void OnResultChanged()
        {
            m_ChangeEntry.Set(m_ChangeEntry.Value + 1);
        }

        internal void RemoveResultObject(ResultObject result)
        {
            if (m_ResultObjects.Contains(result))
            {
                m_ResultObjects.Remove(result);
                OnResultChanged();
            }
        }

        public void Dispose()
        {
            foreach (ResultObject result in GetAllResultObjects())
            {
                result.Dispose();
            }
        }
    }
}
