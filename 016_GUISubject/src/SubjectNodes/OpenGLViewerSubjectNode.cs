/*
 * Holds the viewer subject entries for the OpenGL preview input: the image ID and its channel
 * count. The constructor creates both entries with a default of 0, adding to what the
 * single-viewer base node provides.
 */
using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
    /// *********************************************************************************
    /// <summary>
    /// Defines an OpenGLViewerSubject.
    /// All informations about an OpenGLViewer will be stored in the subject
    /// </summary>
    /// *********************************************************************************
    public class OpenGLViewerSubjectNode : SingleViewerSubjectNode
    {
        #region Entries
        /// <summary>
        /// Assigned only in InitializeEntries. The field stays null until the constructor has run.
        /// </summary>
        public ITSubjectEntry<int> OpenGLPreviewInputImageID;
        public ITSubjectEntry<int> OpenGLPreviewInputChannelCount;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public OpenGLViewerSubjectNode()
        {
            InitializeEntries();
        }

        private void InitializeEntries()
        {
            // Entries are registered on the base node's subject under these keys, with 0 as the
            // initial value.
            OpenGLPreviewInputImageID = m_Subject.CreateEntry<int>("OpenGLPreviewInputImageID", 0);
            OpenGLPreviewInputChannelCount = m_Subject.CreateEntry<int>("OpenGLPreviewInputChannelCount", 0);
        }

        #endregion Constructors
    }
}
