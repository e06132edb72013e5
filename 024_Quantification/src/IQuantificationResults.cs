using System;
using SoftwarePatterns;

namespace Quantification
{
    /// <summary>
    /// A set of quantification results as the charts see it: its identity, the entry that changes
    /// with its content, and the value range of each calculator's results.
    /// </summary>
    public interface IQuantificationResults
    {
        UInt64 ID { get; }

        ISubjectEntryReadOnly SubjectEntry { get; }

        double GetMaximalPossibleValue(string calculatorName);

        double GetMinimalPossibleValue(string calculatorName);
    }
}
