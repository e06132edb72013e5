using System;
using SoftwarePatterns;

namespace Quantification
{
    /// <summary>
    /// Posted while a quantification report is made, so that other modules add their own rows to
    /// the report's extra results.
    /// </summary>
    public class PostMessage_QuantifyReport : TPostMessage<PostMessage_QuantifyReport>
    {
        public QuantifyReportData command;

        public PostMessage_QuantifyReport(QuantifyReportData report)
        {
            command = report;
        }
    }

    /// <summary>
    /// The report being made: ExtraResultCollection takes the results that other modules add.
    /// </summary>
    public class QuantifyReportData
    {
        public QuantificationResultsCollection ExtraResultCollection = new QuantificationResultsCollection();

        public QuantifyReportData()
        {
        }
    }
}
