/*
 * Holds two observable quantification settings under the subject node "QuantifyEntries": the
 * current intensity tool, which starts as the ROI tool, and the quantification type, which starts
 * as profile. Both are created through m_Subject when the node is built.
 */
using System;
using SoftwarePatterns;

namespace Quantification
{
    /// <summary>
    /// The tool settings of the quantification.
    /// </summary>
    public class QuantifyEntries : SubjectNode
    {
        public ITSubjectEntry<EQuantifyIntensityToolType> CurrentIntensityTool;
        public ITSubjectEntry<TCSLIB.EQuantification> QuantificationType;

        public QuantifyEntries()
            : base("QuantifyEntries")
        {
            CurrentIntensityTool = m_Subject.CreateEntry<EQuantifyIntensityToolType>("CurrentIntensityTool", EQuantifyIntensityToolType.EQUANTIFY_INTENSITY_TOOL_ROI);
            QuantificationType = m_Subject.CreateEntry<TCSLIB.EQuantification>("QuantificationType", TCSLIB.EQuantification.e_QUANTIFY_PROFILE);
        }
    }
}
