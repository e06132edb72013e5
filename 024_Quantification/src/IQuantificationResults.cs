using System;
using System.Collections;
using SoftwarePatterns;

namespace Quantification
{
    /// <summary>
    /// A set of quantification results as the charts see it: its identity, the entry that changes
    /// with its content, its results, and the value range of each calculator's results.
    /// </summary>
    public interface IQuantificationResults
    {
        UInt64 ID { get; }

        ISubjectEntryReadOnly SubjectEntry { get; }

        double GetMaximalPossibleValue(string calculatorName);

        double GetMinimalPossibleValue(string calculatorName);

        /// <summary>
        /// The value range over the calculators that set one.
        /// </summary>
        double GetMaximalPossibleValue();

        double GetMinimalPossibleValue();

        string Name { get; }

        ArrayList Selectors { get; }

        ArrayList GetAllResultObjects();

        ArrayList Select(Hashtable selectorMap, string calculatorName);

        ArrayList GetSelectorPossibilities(string selector);

        /// <summary>
        /// A marker on the x axis of the charts (e.g. the current time), shown while enabled.
        /// </summary>
        ITSubjectEntry<double> PositionMarkerAxisValue { get; }

        ITSubjectEntry<bool> PositionMarkerEnabled { get; }
    }
}
