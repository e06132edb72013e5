using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// Defines a FRETSECorrectionSubject/
    /// </summary>
    public class FRETSECorrectionSubjectNode : SubjectNode
    {
        /// <summary>
        /// Gets the last fret image id.
        /// </summary>
        public ITSubjectEntry<int> LastImageId { get; private set; }
        /// <summary>
        /// Gets the mean value of channel 1.
        /// </summary>
        public ITSubjectEntry<double> MeanValueChannel1 { get; private set; }
        /// <summary>
        /// Gets the mean value of channel 2.
        /// </summary>
        public ITSubjectEntry<double> MeanValueChannel2 { get; private set; }
        /// <summary>
        /// Gets the mean value of channel 3.
        /// </summary>
        public ITSubjectEntry<double> MeanValueChannel3 { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FRETSECorrectionSubjectNode"/> class.
        /// </summary>
        public FRETSECorrectionSubjectNode()
            : base("FRETSECorrectionSubjectNode")
        {
            // The entry is named "LastFRETImageID" while the property is LastImageId; lookups by
            // name must use the entry string.
            LastImageId = m_Subject.CreateEntry<int>("LastFRETImageID", 0);
            // The three channel means start at 0.0 and keep whatever was last written until the
            // next assignment.
            MeanValueChannel1 = m_Subject.CreateEntry<double>("MeanValueChannel1", 0.0);
            MeanValueChannel2 = m_Subject.CreateEntry<double>("MeanValueChannel2", 0.0);
            MeanValueChannel3 = m_Subject.CreateEntry<double>("MeanValueChannel3", 0.0);
        }
    }
}
