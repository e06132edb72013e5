using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// Subject node of one display of a viewer (one side of the double viewer,
    /// one element of ViewerDisplaySubjectNodeArray).
    /// </summary>
    public class ViewerDisplaySubjectNode : SubjectNode
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ViewerDisplaySubjectNode() : base("ViewerDisplay")
        {
        }
    }
}
