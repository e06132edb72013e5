using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
    /// <summary>
    /// Base of the subject nodes of viewers that show one image (OpenGL, Topo3D):
    /// the viewer entries of ViewerSubjectNode under the default name.
    /// </summary>
    public class SingleViewerSubjectNode : ViewerSubjectNode
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public SingleViewerSubjectNode()
        {
        }
    }
}
